/*
 * Runs the shop panel. Opening a tab through ItemsShopActive resets the random-unlock buttons,
 * fills up to four slots of a random tab from that tab's pool, shows the panel and reveals every
 * slot with a staggered scale tween. The button handlers run their action at once when
 * EventManager.GetButton() returns true, and otherwise hand it to a rewarded-ad callback. They all
 * act on shopItem, which is set through ConvertShopItem, and on the ShopTab that is its parent, so
 * a tab has to be opened first. isOnRandom chooses between counting a video on every item of that
 * tab and the 3000-coin cash path.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class ShopController : MonoBehaviour
{
    
    public Sprite ActiveTab;
    [SerializeField]
    GameObject ShopPanel;
    [SerializeField]
    GameObject MainScreen;
    [SerializeField]
    GameObject LightShop;

    /// <summary>
    /// ActiveButtons sets this from EventManager.GetButton(). It is cleared when a random tab
    /// opens, and by ShopTab.ActiveConfigButtons after a watched video.
    /// </summary>
    public bool isOnRandom;

    public float timeRandom;
    
    public int currentId;

    [Header("BUTTONS")]
    public GameObject UnlockRandomButtonVideo;
    public Sprite spUnlockRandomButtonVideo;
    public GameObject UnlockCashRandomButton;
    public Sprite spUnlockCashRandomButton;
    public GameObject CashButtonVideo;
    public Sprite spCashButtonVideo;
    public GameObject UnlockButtonVideo;
    public Sprite spUnlockButtonVideo;
    public Sprite spButtonGrey;

    public TMP_Text textUnlockCashRandomValue;

    /// <summary>
    /// Target of the unlock handlers. Its transform parent is used both as its ShopTab and as the
    /// list of its sibling items.
    /// </summary>
    ShopItem shopItem;

    [HideInInspector]
    public ShopTab currentTab;

    /// <summary>
    /// Holds the running waitActive reveal so the next opening can stop it.
    /// </summary>
    Coroutine co;

    [Header("CASH EFFECT")]
    [SerializeField]
    Transform StartPos;
    [SerializeField]
    Transform parentCash;
    [SerializeField]
    TotalCash totalCash;

    private void Awake()
    {
    }
    void OnEnable()
    {
    }
    public void ItemsShopActive(List<ShopItem> ListItem, Image imgTab, GameObject ItemsParent, ShopTab shopTab)
    {
        // Resets both random-unlock buttons and isOnRandom from EventManager.GetButton(). The
        // checks below then override that state.
        ActiveButtons(false,false,false,true);
        currentTab = shopTab;

        if (co != null)
            StopCoroutine(co);

        // A random tab clears isOnRandom, so its unlock handlers take the cash path.
        if (shopTab.isRandomTab)
        {
            UnlockRandomButtonVideo.GetComponent<MMScaleShake>().Shake();
            CheckUnlockButtonInteracteable(shopTab);
            isOnRandom = false;

            // Example: with six slots and a pool of ten, slots 0 to 3 each get a random pool item
            // and the pool drops to six. With a pool of two, only slots 0 and 1 are filled.
            for (int i = 0; i < ListItem.Count; i++)
            {
                // The integer Random.Range excludes its upper bound, so id is a valid index while
                // the pool has entries.
                int id = UnityEngine.Random.Range(0, shopTab.ListCashUnLockRandom.Count);
                Debug.Log("gemid random: " + id);
                // The loop breaks at i == 4, or once the pool is empty, before RemoveAt, so each
                // opening takes at most four entries from the pool.
                if (i < 4 && shopTab.ListCashUnLockRandom.Count > 0)
                {
                    // The pool item moves under the slot, at its origin and at full scale, so it
                    // grows with the slot during the reveal.
                    shopTab.ListCashUnLockRandom[id].transform.SetParent(ListItem[i].transform);
                    shopTab.ListCashUnLockRandom[id].transform.localPosition = Vector3.zero;
                    shopTab.ListCashUnLockRandom[id].gameObject.SetActive(true);
                    shopTab.ListCashUnLockRandom[id].transform.localScale = Vector3.one;
                }
                else
                {
                    break;
                }
                // Removing the used entry keeps one pool item out of two slots and out of later
                // openings.
                shopTab.ListCashUnLockRandom.RemoveAt(id);
            }
        }

        // CloseShopPanel switches this back on.
        GameManager.Instance.ShopBoardActive(false);

        if (!shopTab.isRandomTab)
        {
            CheckUnlockButtonInteracteable(shopTab);
        }

        ConvertShopItem(shopTab.shopItem);

        ShopPanel.SetActive(true);

        // Slots start hidden and at zero scale so waitActive can bring them in one by one.
        for (int i = 0; i < ListItem.Count; i++)
        {
            ListItem[i].gameObject.SetActive(false);

            ListItem[i].transform.localScale = Vector3.zero;
        }

        co = StartCoroutine(waitActive(ListItem));
    }

    /// <summary>
    /// Enables the random-unlock buttons while countItemsUnlocked differs from AmountItems, and
    /// greys them once the two are equal.
    /// </summary>
    private void CheckUnlockButtonInteracteable(ShopTab shopTab)
    {
        if (shopTab.countItemsUnlocked == shopTab.AmountItems)
            InteractableButton(false);
        else
            InteractableButton(true);
    }
    /// <summary>
    /// When EventManager.GetButton() is false the argument has no effect: the video button is
    /// always greyed and the cash button always enabled.
    /// </summary>
    private void InteractableButton(bool interactable)
    {
        if (EventManager.GetButton())
        {
            UnlockRandomButtonVideo.GetComponent<Button>().interactable = interactable;
            UnlockCashRandomButton.GetComponent<Button>().interactable = interactable;
            if (!interactable)
            {
                UnlockRandomButtonVideo.GetComponent<Image>().sprite = spButtonGrey;
                UnlockCashRandomButton.GetComponent<Image>().sprite = spButtonGrey;
            }
            else
            {
                UnlockRandomButtonVideo.GetComponent<Image>().sprite = spUnlockRandomButtonVideo;
                UnlockCashRandomButton.GetComponent<Image>().sprite = spUnlockCashRandomButton;
            }
        }
        else
        {
            UnlockRandomButtonVideo.GetComponent<Button>().interactable = false;
            UnlockRandomButtonVideo.GetComponent<Image>().sprite = spButtonGrey;
            UnlockCashRandomButton.GetComponent<Button>().interactable = true;
            UnlockCashRandomButton.GetComponent<Image>().sprite = spUnlockCashRandomButton;
        }
    }

    /// <summary>
    /// Each slot is switched on at zero scale and tweened up after EventManager.GetItemAnimDelay()
    /// seconds. With a 0.1 s delay and four slots, the last one starts growing 0.4 s after opening.
    /// </summary>
    IEnumerator waitActive(List<ShopItem> ListItem)
    {
        ChangeButton(true);

        for (int i = 0; i < ListItem.Count; i++)
        {
            ListItem[i].gameObject.SetActive(false);
            ListItem[i].gameObject.SetActive(true);
            yield return new WaitForSeconds(EventManager.GetItemAnimDelay());
            ScaleAnimButton(ListItem[i].transform);
        }
    }
    /// <summary>
    /// Overshoots to 1.05 over 0.3 s with OutBack, then settles to 1 over 0.4 s, taking 0.7 s in
    /// all.
    /// </summary>
    public void ScaleAnimButton(Transform transform)
    {
        transform.DOScale(1.05f, 0.3f).SetEase(Ease.OutBack).OnComplete(()=> 
        {
            transform.DOScale(1, 0.4f);
        });
    }
    /// <summary>
    /// Grows from zero to full size in 0.2 s with OutBack.
    /// </summary>
    public void ItemsAnim(Transform transform)
    {
        transform.localScale = Vector3.zero;
        transform.DOScale(1, 0.2f).SetEase(Ease.OutBack).OnComplete(()=> 
        {
            transform.DOScale(1, 0);
        });
    }

    public void CloseShopPanel()
    {
        ShopPanel.SetActive(false);
        GameManager.Instance.ShopBoardActive(true);
    }
    public void ActiveButtons(bool button1, bool button2, bool button3, bool button4)
    {
        if (EventManager.GetButton())
        {
            isOnRandom = true;
            UnlockRandomButtonVideo.GetComponent<Button>().interactable = true;
            UnlockRandomButtonVideo.GetComponent<Image>().sprite = spUnlockRandomButtonVideo;
            UnlockCashRandomButton.GetComponent<Button>().interactable = true;
            UnlockCashRandomButton.GetComponent<Image>().sprite = spUnlockCashRandomButton;
        }
        else
        {
            isOnRandom = false;
            UnlockRandomButtonVideo.GetComponent<Button>().interactable = false;
            UnlockRandomButtonVideo.GetComponent<Image>().sprite = spButtonGrey;
            UnlockCashRandomButton.GetComponent<Button>().interactable = false;
            UnlockCashRandomButton.GetComponent<Image>().sprite = spButtonGrey;
        }
    }

    public void SetCashButtonVideoPosition(bool isMiddle)
    {
        if (isMiddle)//ban giua
        {
            CashButtonVideo.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -242);
        }
        else//ban cach tren
        {
            CashButtonVideo.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -242);
        }
    }
    public void ConvertShopItem(ShopItem _shopItem)
    {
        shopItem = _shopItem;
    }

    /// <summary>
    /// Same pattern as the other Button handlers: the action runs at once when
    /// EventManager.GetButton() is true, and is otherwise passed to adsMgr.ShowRewarded as its
    /// callback.
    /// </summary>
    public void ButtonUnlockVideo()
    {
        if (EventManager.GetButton())
        {
            DoUnlockVideo();
        }
        else
            GameManager.Instance.adsMgr.ShowRewarded(()=> {DoUnlockVideo();});
    }
    /// <summary>
    /// Counts a video on shopItem, then resets countPress to 0 on all siblings once each has 3 or
    /// more. With counts 3, 4 and 2 nothing resets; after the third reaches 3, all drop to 0. Every
    /// child of the parent must carry a ShopItem.
    /// </summary>
    private void DoUnlockVideo()
    {
        shopItem.isWatchVideo = true;
        shopItem.WatchVideo();

        //reset times

        int count=0;
        for (int i = 0; i < shopItem.transform.parent.childCount; i++)
        {
            if (shopItem.transform.parent.GetChild(i).GetComponent<ShopItem>().countPress >= 3)
            {
                count++;
            }
        }
        if (count==shopItem.transform.parent.childCount)
        {
            for (int i = 0; i < shopItem.transform.parent.childCount; i++)
            {
                shopItem.transform.parent.GetChild(i).GetComponent<ShopItem>().countPress=0; 
            }
        }
    }

    public void ButtonCashUnLockRandom()
    {
        if (EventManager.GetButton())
        {
            DoCashUnlockRandom();
        }
        else
            GameManager.Instance.adsMgr.ShowRewarded(() => { DoCashUnlockRandom(); });
    }

    public void ButtonVideoUnlockRandom()
    {
        if (EventManager.GetButton())
        {
            DoVideoUnlockRandom();
        }
        else
            GameManager.Instance.adsMgr.ShowRewarded(() => { DoVideoUnlockRandom(); });
    }

    /// <summary>
    /// With isOnRandom set, countItemsUnlocked is set to AmountItems at once while the coroutine
    /// keeps adding videos 0.1 s apart. Otherwise the cash effect runs, which needs 3000 coins and
    /// deducts none here.
    /// </summary>
    private void DoVideoUnlockRandom()
    {
        if (isOnRandom)
        {
            StartCoroutine(WaitCashUnLockRandom(shopItem.transform.parent.GetComponent<ShopTab>(),true));
            shopItem.transform.parent.GetComponent<ShopTab>().countItemsUnlocked = shopItem.transform.parent.GetComponent<ShopTab>().AmountItems;
        }
        else
        {
            ButtonCashVideo();
        }
    }

    private void DoCashUnlockRandom()
    {
        // Same whole-tab unlock as DoVideoUnlockRandom, except that isWatchVideo is set false on
        // the items.
        if (isOnRandom)
        {
            StartCoroutine(WaitCashUnLockRandom(shopItem.transform.parent.GetComponent<ShopTab>(),false));
            shopItem.transform.parent.GetComponent<ShopTab>().countItemsUnlocked = shopItem.transform.parent.GetComponent<ShopTab>().AmountItems;
        }
        else if (GameData.Coin() >= 3000)
        {
            // The fixed price of 3000 is recorded on the tab and taken from the wallet once
            // ButtonCashVideo has started the cash effect.
            currentTab.unlockCashRandomValue = 3000;
            ButtonCashVideo();
            
            GameData.AddCoin(-3000);
        }
    }

    /// <summary>
    /// Items with fewer than 3 presses get the flag and one WatchVideo call. The rest are skipped
    /// but still take a 0.1 s step, so eight children take about 0.8 s. The first child is handled
    /// before StartCoroutine returns.
    /// </summary>
    IEnumerator WaitCashUnLockRandom(ShopTab shopTab, bool isWatchVideo)
    {
        for (int i = 0; i < shopTab.transform.childCount; i++)
        {
            if (shopTab.transform.GetChild(i).GetComponent<ShopItem>().countPress < 3)
            {
                shopTab.transform.GetChild(i).GetComponent<ShopItem>().isWatchVideo = isWatchVideo;
                shopTab.transform.GetChild(i).GetComponent<ShopItem>().WatchVideo();
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Checks the balance but takes no coins. DoCashUnlockRandom deducts after this call returns.
    /// </summary>
    public void ButtonCashVideo()
    {
        if (GameData.Coin() >= 3000)
        {
            StartCoroutine(IE_ShowCash());
        }
        
    }

    void DoRewardCash()
    {
        totalCash.CalculatorCash();
    }

}
