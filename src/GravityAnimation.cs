/*
 * Unity component whose only method, Start, has an empty body.
 */
using UnityEngine;

public class GravityAnimation : MonoBehaviour
{
	private void Start()
	{
	}
}
