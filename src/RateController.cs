using CalvaTro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RateController : MonoBehaviour
{
    public Button[] starButton; //contains the raters buttons
    public Button btnRate; //sumbit button
    public Button btnRateAnim; //create a little anim on btnRate button
    [SerializeField] private Animator animRate; //animator for displaying raters
    [SerializeField] private GameObject RatePanel; //panel object
    [SerializeField] private GameObject Content; //the main content of RatePanel
    public static RateController instance;

    private int rateValue; //rate value

    #region Unity Native Methods

    /// <summary>
    /// Singleton during Awake
    /// </summary>
    void Awake()
    {
        if (instance == null)
            instance = this;
    }

    /// <summary>
    /// Initiations during Start
    /// </summary>
    void Start()
    {
        CheckRate();
    }

    #endregion

    #region Set-ups

    /// <summary>
    /// Initiate value of rate and prompt if user already rated the app
    /// </summary>
    void CheckRate()
    {
        // GetInt returns 0 for a missing key, so the panel stays visible until RateInApp has
        // stored 1.
        if (PlayerPrefs.GetInt("Rate") > 0)
        {
            //prompt that user already voted
            RatePanel.SetActive(false);
            return;
        }
        // Default choice of one star, used until RateApplication overwrites it.
        rateValue = 1;
    }

    #endregion

    #region Actions

    /// <summary>
    /// Display user's latest rate after pressing rate button and diable previous rates
    /// </summary>
    /// <param name="rates"></param>
    private void DisplayRating(int rates)
    {
        // This reads rateValue, not the rates argument. For example, a rate of 3 keeps only
        // starButton[2] interactable. A value outside 1..starButton.Length disables every star.
        for (int r = 0; r < starButton.Length; r++)
        {
            // Stars disabled here stay disabled until CloseRatePanel enables them all again.
            if (r != rateValue - 1)
            {
                starButton[r].interactable = false;
            }
        }
        // This is the only place in this class that unlocks the submit button, so a star must be
        // picked before submitting.
        btnRate.interactable = true;
    }

    /// <summary>
    /// Open Rate Panel
    /// </summary>
    public void OpenRatePanel()
    {
        RatePanel.SetActive(true); //activate RatePanel object
        Content.SetActive(true); //activate RatePanel content

        //disable All Buttons
        AdManager.instance.btnClapCounter.interactable = false;
        MenuUI.instance.btnCloseActions.interactable = false;
        MenuUI.instance.btnSettings.interactable = false;
        MenuUI.instance.btnAudibleFilipino.interactable = false;

        //disable sticker list buttons if not in loading state
        if (!Packager.instance._isStickerListDone)
        {
            foreach (Button r in AdManager.instance.btnStickerImage)
            {
                r.interactable = false;
                // Each sticker button's parent must carry an Animator, or this line throws.
                r.transform.parent.gameObject.GetComponent<Animator>().enabled = false;
            }
        }

        //rate stuffs
        animRate.enabled = true;
        rateValue = 1;

        //disable shop buttons if not in loading state
        if (!ShopManager.instance._isShopDone)
        {
            if (ShopManager.instance.ShopAssign.transform.Find("Packs") != null)
            {
                // Every child under Packs must have a Button component, or the assignment throws
                // on a null reference.
                for (int i = 0; i < ShopManager.instance.ShopAssign.transform.Find("Packs").gameObject.transform.childCount; i++)
                {
                    //disable shop button
                    ShopManager.instance.ShopAssign.transform.Find("Packs").gameObject.transform.GetChild(i).gameObject.GetComponent<Button>().interactable = false;
                }
            }

            if (ShopManager.instance.ShopAssign.transform.Find("Favorites") != null)
            {
                for (int j = 0; j < ShopManager.instance.ShopAssign.transform.Find("Favorites").gameObject.transform.childCount; j++)
                {
                    //disable home buttons
                    ShopManager.instance.ShopAssign.transform.Find("Favorites").gameObject.transform.GetChild(j).gameObject.GetComponent<Button>().interactable = false;
                }
            }

            if (ShopManager.instance.ShopAssign.transform.Find("Popular") != null)
            {
                // Popular is two levels deep: its children are groups, and the buttons are the
                // children of each group.
                for (int k = 0; k < ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.childCount; k++)
                {
                    for (int l = 0; l < ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.GetChild(k).gameObject.transform.childCount; l++)
                    {
                        ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.GetChild(k).gameObject.transform.GetChild(l).gameObject.GetComponent<Button>().interactable = false;
                    }
                }
            }
        }

        //rate stuffs
        rateValue = 1;
        // Submit stays locked until a star is picked. Together with rateValue = 1, this resets any
        // choice from an earlier opening.
        btnRate.interactable = false;
    }

    /// <summary>
    /// Close Rate Panel
    /// </summary>
    public void CloseRatePanel()
    {
        //enable the rates buttons
        for (int r = 0; r < starButton.Length; r++)
        {
            starButton[r].interactable = true;
        }
        //enable back all the button that has been disabled during rate
        if (AdManager.instance._isClapMainDone)
        {
            // When _isClapMainDone is set, the clap counter stays locked after closing.
            AdManager.instance.btnClapCounter.interactable = false;
        }
        else
        {
            AdManager.instance.btnClapCounter.interactable = true;
        }
        MenuUI.instance.btnCloseActions.interactable = true;
        MenuUI.instance.btnSettings.interactable = true;
        MenuUI.instance.btnAudibleFilipino.interactable = true;

        // These conditions are checked again at close, not remembered from OpenRatePanel. If a
        // flag changes while the panel is open, the matching buttons keep their locked state.
        if (!Packager.instance._isStickerListDone)
        {
            foreach (Button r in AdManager.instance.btnStickerImage)
            {
                r.interactable = true;
                r.transform.parent.gameObject.GetComponent<Animator>().enabled = true;
            }
        }

        // This mirrors the locking in OpenRatePanel. Any group added there must also be re-enabled
        // here.
        if (!ShopManager.instance._isShopDone)
        {
            if (ShopManager.instance.ShopAssign.transform.Find("Packs") != null)
            {
                for (int i = 0; i < ShopManager.instance.ShopAssign.transform.Find("Packs").gameObject.transform.childCount; i++)
                {
                    ShopManager.instance.ShopAssign.transform.Find("Packs").gameObject.transform.GetChild(i).gameObject.GetComponent<Button>().interactable = true;
                }
            }

            if (ShopManager.instance.ShopAssign.transform.Find("Favorites") != null)
            {
                for (int j = 0; j < ShopManager.instance.ShopAssign.transform.Find("Favorites").gameObject.transform.childCount; j++)
                {
                    ShopManager.instance.ShopAssign.transform.Find("Favorites").gameObject.transform.GetChild(j).gameObject.GetComponent<Button>().interactable = true;
                }
            }

            if (ShopManager.instance.ShopAssign.transform.Find("Popular") != null)
            {
                for (int k = 0; k < ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.childCount; k++)
                {
                    for (int l = 0; l < ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.GetChild(k).gameObject.transform.childCount; l++)
                    {
                        ShopManager.instance.ShopAssign.transform.Find("Popular").gameObject.transform.GetChild(k).gameObject.transform.GetChild(l).gameObject.GetComponent<Button>().interactable = true;
                    }
                }
            }
        }

        RatePanel.SetActive(false); //deactivate rate panel
        Content.SetActive(false); //deactivate content of rate panel
    }

    #endregion

    #region Implementations

    /// <summary>
    /// Set the chosen rate and display it
    /// 
    /// Value Description
    /// 
    /// 1 = Very Bad
    /// 2 = Bad
    /// 3 = Maybe
    /// 4 = Good
    /// 5 = Excellent
    /// </summary>
    /// <param name="rate"></param>
    public void RateApplication(int rate)
    {
        rateValue = rate;
        DisplayRating(rateValue);

        if (btnRateAnim != null)
        {
            // Brings the button back to scale one over 0.35 s after each star pick.
            btnRateAnim.transform.DOScale(Vector3.one, .35f);
        }
    }

    /// <summary>
    /// InApp rate the application and submit the review
    /// </summary>
    public void RateInApp()
    {
        // Ratings of 4 or 5 return without storing anything, so only ratings of 1 to 3 hide the
        // panel on the next start.
        if (rateValue >= 4)
        {
            return;
        }
        //user reviewed the app
        PlayerPrefs.SetInt("Rate", 1);
    }

    #endregion
}
