using TMPro;
using UnityEngine;

public class LevelName : MonoBehaviour
{
    [SerializeField] private TMP_Text TextLevelName;

    [SerializeField] private bool isMainMenu;
    // Start is called before the first frame update

    void Start()
    {
        // Runs once at Start; nothing here refreshes the name later.
        LevelNameConfig();
    }

    private void LevelNameConfig()
    {
    }
}
