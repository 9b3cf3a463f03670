/*
 * Empty MonoBehaviour: its Start and Update do nothing.
 */
using UnityEngine;

public class FadingSprite : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
