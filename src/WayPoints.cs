using System.Collections.Generic;
using UnityEngine;

public class WayPoints : MonoBehaviour
{
	private void Awake()
	{
		GamePlayController.instance.GetWayPoints(ListWayPoints);
	}

	/// <summary>
	/// Filled in the Inspector; private, so Awake hands it to GamePlayController.
	/// </summary>
	[SerializeField]
	private List<Transform> ListWayPoints;
}
