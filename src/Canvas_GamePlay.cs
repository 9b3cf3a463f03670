using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The gameplay canvas; CashEffect destroys its coin clones as the cash arrives.
/// </summary>
public class Canvas_GamePlay : MonoBehaviour
{
    public static Canvas_GamePlay _instance;

    public List<GameObject> ListCoinClone;

    private void Awake()
    {
        _instance = this;
    }
}
