/*
 * Unlocks every shop item, loads a level typed into an input field and forwards an environment
 * choice. It also keeps the enemy prefab list that EnemyPicker toggles add to or remove from, and
 * ConfigEnemy passes that list to GameController. Only the first instance survives and is exposed
 * through the static instance property.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ToolTest : MonoBehaviour
{
    [SerializeField]
    LevelRewardData levelRewardData;
    [SerializeField]
    List<ShopItem> ListShopItem;
    public ShopController shopController;
    public EviromentController enviromentController;
    public List<GameObject> ListPrefabEnemy;
    public List<EnemyPicker> ListEnemyPicker;
    public InputField inputLevel;
    public static ToolTest instance { get; private set; }
    static ToolTest firstPanel = null;

    private void Awake()
    {
        // Any later copy destroys itself before setting instance, so instance stays on the first
        // panel.
        if (firstPanel != null)
        {
            Destroy(gameObject);
            return;
        }

        firstPanel = this;
        instance = this;
    }

    public void UnlockAllShop()
    {
        for (int i = 0; i < shopController.ListShopItem.Count; i++)
        {
            shopController.ListShopItem[i].SetUnlocked();
        }
    }

    public void LoadLevel()
    {
        // int.Parse throws FormatException on empty or non-numeric text, so no scene load happens
        // then.
        GameManager.Instance.levelNow = int.Parse(inputLevel.text);
        SceneController.instance.LoadScene(GameManager.Instance.levelNow);
    }

    public void RemoveAds()
    {
    }

    public void GetEnemy(GameObject prefabEnemy)
    {
        ListPrefabEnemy.Add(prefabEnemy);
    }

    /// <summary>
    /// Returns the count just after an add, which is a 1-based position: adding a second prefab
    /// gives 2, and RemoveIndex(2) then removes element 1.
    /// </summary>
    public int GetIndex()
    {
        return ListPrefabEnemy.Count;
    }

    public void RemoveIndex(int index)
    {
        ListPrefabEnemy.RemoveAt(index - 1);
    }

    public void GetEnviroment(int newEnviroment)
    {
        enviromentController.GetCurrentEnviroment(newEnviroment);
    }

    public void ConfigEnemy()
    {
        GameController.instance.ConfigEnemy(ListPrefabEnemy);
    }
}
