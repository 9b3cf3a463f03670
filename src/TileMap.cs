using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class TileMap : MonoBehaviour
{
    public int id;
    public int originId;
    public SpriteRenderer spRenderer;
    public Rigidbody rigidBody;
    public BoxCollider collider;
    private Vector3 oriPos;
    private Vector3 secondPos;
    private string newTag;
    private string originTag;

    private void Awake()
    {
    }

    public void Fall()
    {
        // Hands the tile to physics and makes its collider a trigger, so it falls through solid
        // colliders.
        rigidBody.isKinematic = false;
        collider.isTrigger = true;
        StartCoroutine(waitChangeTag());
    }

    /// <summary>
    /// Retags only after one physics step has run with the body non-kinematic.
    /// </summary>
    IEnumerator waitChangeTag()
    {
        yield return new WaitForFixedUpdate();
        gameObject.tag = GameData.NAMETAG_TARGET;
    }

    public void ResetNewTurn()
    {
    }
}
