/*
 * Keeps two toggles in step with stored flags: Start shows the saved flags, and isToggleOn saves a
 * toggle's state as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewChange : MonoBehaviour
{
    public Toggle Toggle1;
    public Toggle Toggle2;
    public Toggle Toggle3;
    public Toggle Toggle4;
    public Toggle Toggle5;

    void Start()
    {

        // A flag shows as on only when its stored value equals exactly 1.
        Toggle1.isOn = (double)GlobalData.GetValue("isLHScreen") == 1;
        Toggle2.isOn = (double)GlobalData.GetValue("lowFPS") == 1;
    }

    public void isToggleOn(string toggleName)
    {
        // Only "Toggle1" and "Toggle2" are handled; any other name does nothing.
        switch (toggleName)
        {
            case "Toggle1":
                GlobalData.SetValue("isLHScreen", Toggle1.isOn ? 1 : 0);
                break;
            case "Toggle2":
                GlobalData.SetValue("lowFPS", Toggle2.isOn ? 1 : 0);
                // The frame rate is set to 15 when the low-frame-rate toggle is on, otherwise 60.
                Application.targetFrameRate = Toggle2.isOn ? 15 : 60;
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
