/*
 * Holds inspector lists of sprites, platform sprites and materials; Awake is empty, so the static
 * instance is not assigned here.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils = Data.Utils;

public class MapController : MonoBehaviour
{
    public List<Sprite> listSprite = new List<Sprite>();
    public List<Sprite> listSpritePlatform = new List<Sprite>();
    public List<Material> ListFlatform = new List<Material>();

    public static MapController instance { get; private set; }

    private void Awake()
    {
    }
}
