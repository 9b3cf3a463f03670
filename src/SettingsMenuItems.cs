/*
 * Holds on, off and base Image references and an Inspector-hidden Transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsMenuItems : MonoBehaviour
{
    public Image imgOn;
    public Image imgOff;
    public Image img;
    [HideInInspector] public Transform trans;

    private void Awake() 
    {
    }
}
