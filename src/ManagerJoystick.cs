using UnityEngine;

public class ManagerJoystick : MonoBehaviour
{
}
