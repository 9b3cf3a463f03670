using System.Collections.Generic;
using UnityEngine;

public class WayPoints : MonoBehaviour
{
	private void Awake()
	{
	}

	/// <summary>
	/// Filled in the Inspector; private, so other scripts cannot read the list directly.
	/// </summary>
	[SerializeField]
	private List<Transform> ListWayPoints;
}
