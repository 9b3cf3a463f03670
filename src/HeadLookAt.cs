/*
 * Turns this object toward a character from the level data that shares its tag. Start picks the
 * first character whose tag matches, and each FixedUpdate eases the rotation 10% of the remaining
 * way toward facing it. With no match the object never rotates.
 */
using DG.Tweening;
using UnityEngine;

public class HeadLookAt : MonoBehaviour
{
    private Transform target;
    private float speed;
    private bool isGetTargetSuccess;

    /// <summary>
    /// kiem tra co nhan vat dai dien
    /// </summary>
    void Start()
    {
        foreach (var t in Level.instance.LevelData.characters)
        {
            if (t.tag == gameObject.tag)
            {
                target = t;
                speed = 0.1f;
                isGetTargetSuccess = true;
                break;
            }
        }
    }

    /// <summary>
    /// nhin theo
    /// </summary>
    void FixedUpdate()
    {
        if (isGetTargetSuccess)
        {
            var heading = target.position - transform.position;

            var rotation = Quaternion.LookRotation(heading);
            transform.rotation = Quaternion.Lerp(transform.rotation, rotation, speed);
        }
    }
}
