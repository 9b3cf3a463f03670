using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance { get; private set; }

    /// <summary>
    /// The saved current level.
    /// </summary>
    public int CurrentLevelIndex => ManagerData.Level;

    private void Awake()
    {
        instance = this;
    }
}
