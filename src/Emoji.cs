/*
 * Unity component whose Start, DoShowEmoji, AnimateEmoji and HideEmoji bodies contain no
 * statements.
 */
using UnityEngine;

public class Emoji : MonoBehaviour
{
	private void Start()
	{
	}

	public void DoShowEmoji()
	{
	}

	private void AnimateEmoji()
	{
	}

	private void HideEmoji()
	{
	}
}
