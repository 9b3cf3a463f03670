/*
 * Unity component that serves a static instance through a property with a private setter. It keeps
 * Inspector-set references to a box collider, a camera transform, a RagdollEnable and two particle
 * systems, and its method bodies are empty.
 */
using TMPro;
using UnityEngine;

public class PlayerCollision : MonoBehaviour
{
	public static PlayerCollision instance
	{
		get
		{
			return instanceValue;
		}
		private set
		{
			instanceValue = value;
		}
	}

	private void Awake()
	{
	}

	private void OnTriggerEnter(Collider info)
	{
	}

	private void GetPraise()
	{
	}

	/// <summary>
	/// Returns default(Vector3), the zero vector, because the body performs no conversion.
	/// </summary>
	public Vector3 ConvertToScreen()
	{
		return default(Vector3);
	}

	/// <summary>
	/// Always false, because the getter returns default(bool).
	/// </summary>
	private bool isCanShowPraise
	{
		get
		{
			return default(bool);
		}
	}

	private void ConvertSound(int countDown)
	{
	}

	[SerializeField]
	private BoxCollider BodyCollider;

	[SerializeField]
	private Transform TargetCamera;

	[SerializeField]
	private RagdollEnable ragdollEnable;

	[SerializeField]
	private ParticleSystem ImpactEnemy;

	[SerializeField]
	private ParticleSystem BloodShed;

	public Transform EmojiKick;

	public bool isDead;

	private static PlayerCollision instanceValue;
}
