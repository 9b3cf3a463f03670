/*
 * Unity component for a character driven by a CharacterController and an Animator. It serves a
 * static instance through a property with a private setter. Every method body is empty, so Move,
 * FixedUpdate, the dance methods and CharacterWinAction change nothing.
 */
using DG.Tweening;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public static PlayerController instance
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

	private void Start()
	{
	}

	public void PlayDanceState()
	{
	}

	public void StopDanceState()
	{
	}

	private void FixedUpdate()
	{
	}

	private void Gravity()
	{
	}

	public void Move(Vector3 move)
	{
	}

	private void ApplyExtraTurnRotation()
	{
	}

	public void CharacterWinAction()
	{
	}

	[SerializeField]
	private CharacterController characterController;

	[SerializeField]
	private Animator animator;

	private ManagerJoystick managerJoystick;

	private bool isStartState = true;

	/// <summary>
	/// Both turn speeds are set in the Inspector; m_TurnAmount and m_ForwardAmount below have no
	/// initializer and start at 0.
	/// </summary>
	[SerializeField]
	private float m_MovingTurnSpeed;

	[SerializeField]
	private float m_StationaryTurnSpeed;

	private float m_TurnAmount;

	private float m_ForwardAmount;

	private float inputX;

	private float inputZ;

	private Vector3 posMove;

	private Vector3 v_movement;

	private Vector3 v_velocity;

	private float moveSpeed = 0.2f;

	/// <summary>
	/// Field initializers such as this -7 and moveSpeed's 0.2 are applied when the component is
	/// created, before Awake runs.
	/// </summary>
	private float gravity = -7f;

	private float poseValue;

	private static PlayerController instanceValue;
}
