using Data;
using UnityEngine;


/// <summary>
/// Holds an id and a sprite renderer; both lifecycle methods are empty.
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
    }
}
