using UnityEngine;

public class RagdollEnable : MonoBehaviour
{
}
