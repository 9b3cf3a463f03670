/*
 * Enemy body controller that switches between animated and ragdoll handling. Touching a
 * Finish-tagged trigger marks the enemy dead, calls DisableRagdoll and stops the Animator; leaving
 * it clears the flag and restores both. Each physics step, GravityCustom reads these flags to
 * choose ragdoll handling or grounded handling.
 */
using UnityEngine;

public class EnemyAIController : MonoBehaviour
{
    [SerializeField] private Animator animator;
    [SerializeField] private Rigidbody rigidBody;
    [SerializeField] private Rigidbody[] ragdollRigidBody;
    [SerializeField] private float timeToResetBones;
    [SerializeField] private ParticleSystem BloodShed;
    private float elapsedResetBonesTime;
    private Transform _transform;
    public Transform _hipsBone;
    public TargetAI targetAI;

    public bool isGround = false;
    private bool isOnGroud = false;
    public bool isDie = false;
    private bool isLockDie = false;
    public bool isOnCollision = false;

    private float timeToWalkUp;
    private float timeToAddDownForce;

    private void Awake()
    {

    }
    public TargetAI GetTarget()
    {
        return targetAI;
    }
    public Transform GetTransform()
    {
        return _transform;
    }
    private void OnTriggerEnter(Collider info)
    {
        // The isDie guard ignores repeat entries while the enemy is already dead, so a second
        // Finish collider does not rerun the switch.
        if (!isDie)
        {
            if (info.tag == "Finish")
            {
                isDie = true;
                DisableRagdoll();
                animator.enabled = false;
            }
        }
    }
    private void OnTriggerExit(Collider info)
    {
        // There is no isDie check here, so leaving any Finish collider revives the enemy, even
        // while it is still inside another one.
        if (info.tag == "Finish")
        {
            isDie = false;
            EnableRagdoll();
            animator.enabled = true;
        }
    }

    public void CollisionPlayer(Transform transform, ParticleSystem ImpactEnemy)
    {

    }
    void FixedUpdate()
    {
        GravityCustom();
    }

    public void GravityCustom()
    {
        if (isDie)
        {
            RagDollState();
        }
        else
        {
            // Grounded handling needs all three conditions. For example, if isGround and isOnGroud
            // are true but isOnCollision is also true, OnGround is skipped for that step.
            if (isGround && isOnGroud && !isOnCollision)
            {
                OnGround();
            }
        }
    }


    private void DisableRagdoll()
    {

    }

    private void EnableRagdoll()
    {

    }

    private void RagDollState()
    {

    }

    private void AlignRotationToHips()
    {

    }

    public void OnGround()
    {

    }

    public void OnCollision()
    {

    }

    private class BoneTransform
    {
        public Vector3 Position { get; set; }

        public Quaternion Rotation { get; set; }
    }
}
