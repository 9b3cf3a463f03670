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

    /// <summary>
    /// The tile's type object; target markers sit under it.
    /// </summary>
    public Transform Type;
    /// <summary>
    /// The target marker while the tile has round enemies, else null.
    /// </summary>
    public Transform tr;
    private Transform originType;
    private int roundEnemy;

    private void Awake()
    {
        Type = transform.GetChild(0);
        originType = Type;
        oriPos = transform.position;
        originTag = gameObject.tag;
    }

    public void FallingTileMap()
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
        TileMapConfig(id);
    }

    /// <summary>
    /// Puts the tile back as Awake found it: in place, kinematic, solid, with its original tag and
    /// type object, untinted and without a target marker.
    /// </summary>
    public void TileMapConfig(int index)
    {
        Type = originType;
        transform.position = oriPos;
        rigidBody.isKinematic = true;
        collider.isTrigger = false;
        gameObject.tag = originTag;
        Type.GetComponent<SpriteRenderer>().color = Color.white;
        roundEnemy = 0;
        if (tr != null)
            Destroy(tr.gameObject);
        tr = null;
    }

    /// <summary>
    /// Tints the tile as a target.
    /// </summary>
    public void SetColor(Transform type)
    {
        type.GetComponent<SpriteRenderer>().color = Color.red;
    }

    /// <summary>
    /// Keeps the tile's round-enemy count; above 0 the tile gets one TargetAI marker under Type,
    /// 0 clears the count and tr.
    /// </summary>
    public void SetRoundEnemy(int amount)
    {
        roundEnemy = amount;
        if (amount <= 0)
        {
            tr = null;
            return;
        }

        if (tr == null)
        {
            var marker = new GameObject("Target");
            marker.AddComponent<TargetAI>();
            marker.transform.SetParent(Type, false);
            tr = marker.transform;
        }
    }

    public int CheckNot0()
    {
        return roundEnemy;
    }
}
