using UnityEngine;

/// <summary>
/// Holds the ads manager, the level chosen in the developer panel and the shop board.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }

    public AdsManager adsMgr;
    public int levelNow;

    [SerializeField] private GameObject ShopBoard;

    private void Awake()
    {
        Instance = this;
    }

    public void ShopBoardActive(bool isActive)
    {
        ShopBoard.SetActive(isActive);
    }
}
