/*
 * Audio hub with one AudioSource for background music and one for sound effects, plus
 * Inspector-assigned clips, reachable through a static instance field.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    [Header("AudioSource")]
    public AudioSource BGSoundFx;
    public AudioSource SoundFx;

    [Header("AudioClip")]
    public AudioClip BGGamePlay;
    public AudioClip BGMenu;
    public AudioClip sfxCoundDown1;
    public AudioClip sfxCountDown2;
    public AudioClip sfxCountDown3;
    public AudioClip sfxClick;
    public AudioClip sfxImpact1;
    public AudioClip sfxImpact2;
    public AudioClip sfxImpact3;
    public AudioClip sfxImpact4;
    public AudioClip sfxImpact5;
    public AudioClip sfxWin;
    public AudioClip sfxLose;
    public AudioClip sfxUnlockSkin;

    /// <summary>
    /// Static, so other scripts can reach this component through the class without holding their
    /// own reference.
    /// </summary>
    public static SoundManager instance;

    private void Awake() 
    {
    }

    /// <summary>
    /// The duration is in milliseconds, the same unit Vibration.Vibrate takes.
    /// </summary>
    public void PlayVibrate(long milliseconds)
    {
    }

    public void PlayBGSound(AudioClip sfx)
    {
    }

    public void PlaySoundFx(AudioClip sfx)
    {
    }

}
