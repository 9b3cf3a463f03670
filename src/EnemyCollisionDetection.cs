/*
 * Holds an EnemyAIController and exposes CollisionDetection, which takes a transform and an impact
 * particle effect.
 */
using UnityEngine;
using DG.Tweening;
public class EnemyCollisionDetection : MonoBehaviour
{
    [SerializeField] private EnemyAIController enemyAIController;

    public void CollisionDetection(Transform _transform, ParticleSystem ImpactEnemy)
    {

    }
}
