/*
 * Turns on-screen button events into public boolean flags for other code to poll. Each press
 * handler sets a single flag, and each release handler clears a whole group.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Boo.Lang.Runtime;

[System.Serializable]
public class UIListener : MonoBehaviour
{
    public bool fwBtnPressed;

    public bool bwBtnPressed;

    public bool leftBtnPressed;

    public bool rightBtnPressed;

    public bool handbrakePressed;

    public new void OnLeftButtonPressed()
    {
        leftBtnPressed = true;
    }

    public new void OnRightButtonPressed()
    {
        rightBtnPressed = true;
    }

    public new void OnSteeringButtonReleased()
    {
        // One release clears both directions, so letting go of either steering button stops
        // steering even while the other is held.
        leftBtnPressed = rightBtnPressed = false;
    }

    public new void OnForwardMotorButtonPressed()
    {
        fwBtnPressed = true;
    }

    public new void OnBackwardMotorButtonPressed()
    {
        bwBtnPressed = true;
    }

    public new void OnMotorButtonReleased()
    {
        // Like steering, one release clears forward and backward together, and both can be true at
        // once before it.
        fwBtnPressed = bwBtnPressed = false;
    }

    public new void OnHandBrakePressed()
    {
        handbrakePressed = true;
    }

    public new void OnHandbrakeReleased()
    {
        handbrakePressed = false;
    }
}
