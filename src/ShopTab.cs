/*
 * Holds one shop tab's data for ShopController: its item slots, the pool a random unlock draws
 * from, its unlock counters and the price recorded for a cash random unlock. ActiveConfigButtons
 * picks which ShopController buttons show, based on that price and whether a video was watched.
 * ResetPress clears the press counts of the tab's slots.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class ShopTab : MonoBehaviour
{
    public List<ShopItem> ListCashUnLockRandom;

    [SerializeField]
    List<ShopItem> ListItem;
    [SerializeField]
    ShopController shopController;
    public Color textColor;
    [SerializeField]
    TMP_Text textNameTab;

    public Sprite DeActiveTab;
    public ShopItem shopItem;
    public GameObject ItemsParent;
    public Image imgTab;
    public float unlockCashRandomValue;

    /// <summary>
    /// ShopController compares this with AmountItems to grey the random-unlock buttons, and sets it
    /// equal to AmountItems after a whole-tab random unlock.
    /// </summary>
    public int countItemsUnlocked;
    public int AmountItems;
    /// <summary>
    /// A random tab draws from ListCashUnLockRandom and shakes the video button when opened.
    /// </summary>
    public bool isRandomTab;

    private void Awake()
    {
    }
    void OnEnable()
    {
    }
    public void ChangeColorNameTab(Color textColor)
    {
        textNameTab.color = textColor;
    }
    void ActiveTab()
    {
        if (shopItem.gameObject.Equals(null))
            return;
        
        ItemsParent.SetActive(false);
        imgTab.sprite = DeActiveTab;

        if (shopController.currentTab != null)
            shopController.currentTab.textNameTab.color = shopController.currentTab.textColor;
    }
    public void ResetPress()
    {
        for(int i = 0; i < ListItem.Count;i++)
        {
            ListItem[i].countPress = 0;
        }
    }

    /// <summary>
    /// With no recorded price, every call resets the buttons. Once DoCashUnlockRandom has recorded
    /// 3000, a watched video hides the cash button, shows CashButtonVideo and clears isOnRandom, so
    /// the next unlock takes the cash path.
    /// </summary>
    public void ActiveConfigButtons(bool isWatchVideo)
    {
        if (unlockCashRandomValue <= 0)
            shopController.ActiveButtons(true, false, false, true);
        else
        {
            if (isWatchVideo)
            {
                shopController.ActiveButtons(false, false, false, true);
                shopController.UnlockCashRandomButton.SetActive(false);
                shopController.CashButtonVideo.SetActive(true);
                shopController.SetCashButtonVideoPosition(false);
                shopController.isOnRandom = false;
            }
            else
            {
                shopController.ActiveButtons(true, false, false, true);

            }

        }
    }

}
