/*
 * Unity component that keeps vibration on and off indicator objects and a flag, linked to a
 * SettingsMenuItems component.
 */
using UnityEngine;

public class ButtonVibration : MonoBehaviour
{
    [SerializeField] private GameObject VibrateOn;
    [SerializeField] private GameObject VibrateOff;
    [SerializeField] private SettingsMenuItems settingsMenuItems;
    /// <summary>
    /// Not serialized, so it starts false on each load.
    /// </summary>
    private bool isVibrateOn;

    private void Awake()
    {
    }
    /// <summary>
    /// Public, so a UI button can call it from the Inspector.
    /// </summary>
    public void ActionVibrate()
    {
    }

    private void SetActive()
    {
    }

    private void ActiveVibrate(bool actv)
    {
    }

}
