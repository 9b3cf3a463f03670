/*
 * When a collider tagged Player enters this trigger, starts the linked tutorial once.
 */
using UnityEngine;

public class TutorialTrigger : MonoBehaviour
{
    [SerializeField]
    GameObject Tutorial;

    /// <summary>
    /// Set on first detection so later entries never restart the coroutine.
    /// </summary>
    bool isDetectionPlayer = false;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            if (isDetectionPlayer == false)
            {
                isDetectionPlayer = true;
                Tutorial.GetComponent<Tutorial>().TutorialBegin();
            }
        }
    }
}
