using Data;
using UnityEngine;


/// <summary>
/// Holds an id and a sprite renderer; Start hands the billboard to GamePlayController, which picks its sprite.
/// </summary>
public class Billboard : MonoBehaviour
{
    public int id;
    public SpriteRenderer spriteRenderer;
    
    private void Awake()
    {
        
    }

    private void Start()
    {
        GamePlayController.instance.GetBillBoard(this);
    }

    public void BillBoardSpriteIndex(int index)
    {
        spriteRenderer.sprite = GamePlayController.instance._listSprite[index];
    }
}
