using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the gameplay scene, optionally at a chosen level.
/// </summary>
public class SceneController : MonoBehaviour
{
    /// <summary>
    /// Build index of the gameplay scene.
    /// </summary>
    public const int GamePlayScene = 1;

    public static SceneController instance { get; private set; }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Saves level as the current one, then loads the gameplay scene.
    /// </summary>
    public void LoadScene(int level)
    {
        ManagerData.Level = level;
        LoadGamePlayScene();
    }

    public void LoadGamePlayScene()
    {
        SceneManager.LoadScene(GamePlayScene);
    }
}
