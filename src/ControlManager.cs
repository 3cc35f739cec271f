/*
 * Restores the saved control scheme at scene start and lets UI buttons switch it. Each handler
 * stores the choice in PlayerPrefs under "ControlType", saves it at once, and shows the joystick
 * only for the Joystick scheme.
 */
using UnityEngine;

public class ControlManager : MonoBehaviour
{
    public GameObject Joystick;
    public GameObject ControlSettingsPanel;

    private void Start()
    {
        // With nothing stored, Joystick is assumed; a stored value matching neither case changes
        // nothing.
        var control = (ControlType)PlayerPrefs.GetInt("ControlType", (int)ControlType.Joystick);
        switch (control)
        {
            case ControlType.Joystick:
                OnJoystickSelected();
                break;
            case ControlType.Point:
                OnPointSelected();
                break;
        }
    }

    public void OnJoystickSelected()
    {
        PlayerPrefs.SetInt("ControlType", (int)ControlType.Joystick);
        PlayerPrefs.Save();
        Joystick.SetActive(true);
    }

    public void OnPointSelected()
    {
        PlayerPrefs.SetInt("ControlType", (int)ControlType.Point);
        PlayerPrefs.Save();
        Joystick.SetActive(false);
    }

    public void OnSettingsClicked()
    {
        ControlSettingsPanel.SetActive(true);
    }
}
