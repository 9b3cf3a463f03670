/*
 * Trigger component exposing a public isGrounded flag, with handlers for trigger entry and exit.
 */
using UnityEngine;

public class GroundTrigger : MonoBehaviour
{
    public bool isGrounded;

    private void OnTriggerEnter(Collider info)
    {

    }

    private void OnTriggerExit(Collider info)
    {

    }
}
