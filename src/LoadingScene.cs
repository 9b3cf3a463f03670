/*
 * Unity component holding an Inspector-set Image named Process; its method bodies are empty and
 * wait returns null.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour
{
	private void Start()
	{
	}

	public void LoadScene()
	{
	}

	private IEnumerator wait()
	{
		return null;
	}

	[SerializeField]
	private Image Process;
}
