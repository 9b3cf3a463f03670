/*
 * Unity component exposing a static instance property with a private setter, plus public fields
 * for config data, interval values, starting levels and level data.
 */
using System.Threading.Tasks;
using UnityEngine;

public class RemoteConfigController : MonoBehaviour
{
	private void Awake() { }

	private static RemoteConfigController sharedInstance;
	public static RemoteConfigController instance { get; private set; }

	public void InitRemoteConfig() { }

	/// <summary>
	/// Starts null, and every numeric setting below starts at zero until assigned.
	/// </summary>
	public GameConfigData gameConfigData = null;

	public float timeIntervalInter = 0;

	public float timeIntervalVideoInter = 0;

	public int levelStartShowInter = 0;

	public float levelStartShowRate = 0;

	public float levelIntervalRate = 0;

	public string levelData;
	public Task FetchDataAsync() { return null; }

	private void FetchComplete(Task fetchTask) { }

	private void ShowData() { }

	public void ConfigLevelData() { }

	void WriteJsonData() { }
	private void OnFetchActivated(Task<bool> task) { }
}
