/*
 * Spawns a cash object at a position and tweens it over 0.7 seconds to a target transform, then
 * credits coins and refreshes the shown total. CashReward instantiates and records the clone, then
 * passes its list index to a coroutine that moves it. On arrival the coin text is rewritten only
 * when it differs from the formatted total, the Canvas_GamePlay coin clone at the same index is
 * destroyed if one exists, and the TotalCash recalculates.
 */
using System.Collections;
using System.Collections.Generic;
using Data;
using DG.Tweening;
using UnityEngine;

public class CashEffect : MonoBehaviour
{
    /// <summary>
    /// Singleton set by the first Awake; any later instance destroys its own GameObject.
    /// </summary>
    public static CashEffect instance;

    [SerializeField] private GameObject PrefabCash;

    public List<GameObject> ListCashClone= new List<GameObject>();


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    public void CashReward(Vector3 originPos,Transform parentCash,Transform targetCash, Vector3 localScale,float amount,TotalCash totalCash)
    {
        GameObject cash = Instantiate(PrefabCash, originPos, Quaternion.identity, parentCash);
        cash.transform.localScale = localScale;

        ListCashClone.Add(cash);

        // The index is the new clone's position, Count - 1, so the first reward gets 0 and the
        // third gets 2.
        StartCoroutine(CashRewardToTarget(targetCash,totalCash,amount,ListCashClone.Count - 1));
    }

    private IEnumerator CashRewardToTarget(Transform targetCash, TotalCash totalCash, float amount, int index)
    {
        yield return new WaitUntil(()=> ListCashClone.Count >0);
        
        
        // Each call tweens only the clone it added; clones are never removed from the list here.
        ListCashClone[index].transform.DOMove(targetCash.position, 0.7f).OnComplete(() =>
        {
            // amount is truncated to int, so 2.9 credits 2 coins.
            GameData.AddCoin((int)amount);
            if (totalCash.textCash.text != Utils.BigNumberFormat(GameData.Coin()))
            {
                totalCash.textCash.text = Utils.BigNumberFormat(GameData.Coin());
            }

            if (Canvas_GamePlay._instance.ListCoinClone.Count > 0 &&
                index < Canvas_GamePlay._instance.ListCoinClone.Count)
            {
                Destroy(Canvas_GamePlay._instance.ListCoinClone[index]);
            }

            totalCash.CalculatorCash();
        });
    }
}
