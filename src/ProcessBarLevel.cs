/*
 * Level progress bar with completed and current sprites for a list of bar images; Awake calls
 * LevelProcess, which is empty.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ProcessBarLevel : MonoBehaviour
{
    [SerializeField] private Sprite barComplete;
    [SerializeField] private Sprite barCurrent;

    [SerializeField] private List<Image> ListLevelBar;


    private void Awake()
    {
        LevelProcess();
    }

    private void LevelProcess()
    {
    }
}
