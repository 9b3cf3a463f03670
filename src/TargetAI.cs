using UnityEngine;

/// <summary>
/// Serializable, so it can be shown and saved inline in inspector fields.
/// </summary>
[System.Serializable]
public class TargetAI
{
    public Vector3 target;
    public bool isRightTarget;
    public bool isNewTurnTarget;
}
