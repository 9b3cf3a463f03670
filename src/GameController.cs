using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController instance { get; private set; }

    /// <summary>
    /// The enemy prefabs of the level, as the developer panel picked them.
    /// </summary>
    public List<GameObject> ListPrefabEnemy;

    private void Awake()
    {
        instance = this;
    }

    public void ConfigEnemy(List<GameObject> listPrefabEnemy)
    {
        ListPrefabEnemy = listPrefabEnemy;
    }
}
