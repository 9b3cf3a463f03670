/*
 * Holds a TextMeshPro text field, a one-second polling time and counters.
 */
using UnityEngine;
using TMPro;

public class TestFPS : MonoBehaviour
{
    public TMP_Text FpsText;

    float pollingTime = 1f;
    float time;
    int FrameCount;

    void Start()
    {

    }

    void Update()
    {

    }
}
