/*
 * Unity component holding an Inspector-set emoji prefab, a sprite list and a public static
 * instance field; its method bodies are empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmojiEffect : MonoBehaviour
{
	private void Awake()
	{
	}

	public void SpawnEmoji()
	{
	}

	[SerializeField]
	private GameObject PrefabEmoji;

	[SerializeField]
	private List<Sprite> ListEmoji;

	public static EmojiEffect instance;
}
