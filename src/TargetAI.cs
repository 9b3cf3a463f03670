using UnityEngine;

/// <summary>
/// Marker component on a target tile's type object; found with GetComponent.
/// </summary>
public class TargetAI : MonoBehaviour
{
    public Vector3 target;
    public bool isRightTarget;
    public bool isNewTurnTarget;
}
