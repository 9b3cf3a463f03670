/*
 * Serializable holder for a single enemy amount value.
 */
using UnityEngine;

[System.Serializable]
public class Enemy
{
    public int amount;
}
