/*
 * The two control modes, Point and Joystick.
 */
using UnityEngine;

public enum ControlType
{
    Point,
    Joystick
}
