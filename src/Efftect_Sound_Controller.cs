using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sound effects by index, while the sound setting is on.
/// </summary>
public class Efftect_Sound_Controller : MonoBehaviour
{
    public static Efftect_Sound_Controller Instance { get; private set; }

    [SerializeField] private AudioSource audioSource;
    [SerializeField] private List<AudioClip> ListClip;

    private void Awake()
    {
        Instance = this;
    }

    public void playClip(int index, AudioType audioType)
    {
        if (ManagerData.SettingSound == 1)
            audioSource.PlayOneShot(ListClip[index]);
    }
}
