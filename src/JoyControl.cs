/*
 * Reads the on-screen joystick for the scripts that steer with it: Hori and Verti return the
 * "Horizontal" and "Vertical" axes, from -1 to 1, that the Standard Assets Joystick in the scene
 * feeds to CrossPlatformInputManager. Spaceship and PinchZoom_Pan find it with FindObjectOfType.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class JoyControl : MonoBehaviour
{
    public float Hori()
    {
        return CrossPlatformInputManager.GetAxis("Horizontal");
    }

    public float Verti()
    {
        return CrossPlatformInputManager.GetAxis("Vertical");
    }
}
