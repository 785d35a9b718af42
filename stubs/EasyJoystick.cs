// A plain stand-in for the bought on-screen joystick asset: a named stick pushed or let go raises its events.
using System;
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
    public static event Action<MovingJoystick> On_JoystickMove, On_JoystickMoveEnd;

    public static void Push(string joystickName, Vector2 joystickAxis) =>
        On_JoystickMove?.Invoke(new MovingJoystick { joystickName = joystickName, joystickAxis = joystickAxis });

    public static void Release(string joystickName) =>
        On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = joystickName });
}
