using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ShopController
{
    public List<ShopItem> ListShopItem;

    /// <summary>
    /// Flies five cash of 100 from StartPos to the total, one each 0.1 s; each arrival credits its
    /// amount. Once they have landed, TotalCash is refreshed.
    /// </summary>
    IEnumerator IE_ShowCash()
    {
        for (int i = 0; i < 5; i++)
        {
            CashEffect.instance.CashReward(StartPos.position, parentCash, totalCash.transform, Vector3.one, 100, totalCash);
            yield return new WaitForSeconds(0.1f);
        }

        yield return new WaitForSeconds(0.7f);
        DoRewardCash();
    }

    /// <summary>
    /// Shows the cash random-unlock button (true) or the cash video button in its place (false).
    /// </summary>
    void ChangeButton(bool isCashRandom)
    {
        UnlockCashRandomButton.SetActive(isCashRandom);
        CashButtonVideo.SetActive(!isCashRandom);
    }
}
