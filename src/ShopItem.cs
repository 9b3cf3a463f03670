/*
 * Tracks one shop item's video progress and unlock look. Each WatchVideo call adds a press and a
 * video and updates the "videos/amountVideo" label; at amountVideo videos it swaps the avatar to
 * the unlocked sprite through SetUnlocked. ShopController reads and resets countPress to limit how
 * often an item takes part in a random unlock.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.Events;

public class ShopItem : MonoBehaviour
{
    [Header("SHOP CONTROLLER")]
    public int id;
    [SerializeField]
    ShopController shopController;
    [SerializeField]
    ShopTab shopTab;
    public GameObject FrameSelected;

    [SerializeField]
    [Header("AVATAR")]
    Image Avt;
    [SerializeField]
    Sprite UnlockAvt;
    [SerializeField]
    Sprite LockAvt;

    public Image BackGround;

    [SerializeField]
    [Header("VIDEO")]
    GameObject BoxWatchVideo;
    [SerializeField]
    int amountVideo;
    [SerializeField]
    TMP_Text textAmount;
    /// <summary>
    /// Never reset in this class, unlike countPress, which ShopController and ShopTab set back to
    /// 0.
    /// </summary>
    int videoCheck;
    public int countPress;
    public bool isUnlocked,isWatchVideo;

    private void Awake()
    {
    }
    private void OnEnable()
    {
    }

    // CHECK UNLOCK
    public void CheckUnlock()
    {
      
    }

    private void OnDisable()
    {
        
    }

    public void SetSelected()
    {
        FrameSelected.SetActive(true);
    }

    public void SetUnlocked()
    {
        isUnlocked = true;
        Avt.sprite = UnlockAvt;
    }

    void OnClickEvent()
    {
        
    }

    bool isCanPressClose
    {
        get
        {
            return true;
        }
    }

    void CheckPressUnlocked()
    {
        
    }
    void CheckPressLockedOnVideo()
    {
        
    }

    /// <summary>
    /// Counts one press and one video; the item unlocks once it has amountVideo videos.
    /// </summary>
    public void WatchVideo()
    {
        countPress++;
        videoCheck++;
        // Example: with amountVideo 3, the third call shows "3/3" and unlocks. Later calls keep
        // counting past amountVideo.
        textAmount.text = videoCheck + "/" + amountVideo;
        if (videoCheck >= amountVideo)
        {
            SetUnlocked();
        }
    }
}
