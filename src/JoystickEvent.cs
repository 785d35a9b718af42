/*
 * Drives the player's Animator from EasyJoystick events. While a stick moves, the size of its
 * vertical axis and RobotController.isOnGround choose the clip. When the stick is released, the
 * player goes back to Idle on the ground or fly_landing in the air. The handlers are attached to
 * static events in OnEnable and detached in OnDisable and OnDestroy, so this component reacts only
 * while enabled.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour
{
    /// <summary>
    /// These references are not read here; events are told apart by joystickName instead.
    /// </summary>
    public EasyJoystick playerJoyStick, playerJoyStick2;
    /// <summary>
    /// Must carry an Animator, which each handler looks up on every call.
    /// </summary>
    public Transform playerTransform;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnEnable()
    {
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    public void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    void OnDestroy()
    {
        // Detaching again after OnDisable does nothing harmful, because removing a handler that is
        // not attached has no effect.
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    public void On_JoystickMoveEnd(MovingJoystick move)
    {
        // Both branches give the same result: Idle when grounded and fly_landing when airborne.
        if (move.joystickName == "Move_Turn_JoyStick")
        {
            if (RobotController.isOnGround)
            {
                playerTransform.GetComponent<Animator>().Play("Idle");
            }
            else if (!RobotController.isOnGround)
            {
                playerTransform.GetComponent<Animator>().Play("fly_landing");
            }
        }
        else
        {
            if (RobotController.isOnGround)
            {
                playerTransform.GetComponent<Animator>().Play("Idle");
            }
            else if (!RobotController.isOnGround)
            {
                playerTransform.GetComponent<Animator>().Play("fly_landing");

                if (RobotController.isOnGround)
                {
                    playerTransform.GetComponent<Animator>().Play("Idle");
                }
            }
        }
    }

    //如果摇杆一直按住
    void On_JoystickMove(MovingJoystick move)
    {
        if (move.joystickName == "Move_Turn_JoyStick")
        {

            // For example, an axis y of 0.3 plays Walk on the ground and 0.8 plays Run; in the air
            // both play fly_dive. A y of exactly 0 matches neither branch, so the current clip
            // keeps playing.
            if (Mathf.Abs(move.joystickAxis.y) > 0 && Mathf.Abs(move.joystickAxis.y) < 0.5f)
            {
                if (RobotController.isOnGround)
                {
                    playerTransform.GetComponent<Animator>().Play("Walk");
                }
                else
                {
                    playerTransform.GetComponent<Animator>().Play("fly_dive");
                }
            }
            else if (Mathf.Abs(move.joystickAxis.y) >= 0.5f)
            {
                if (RobotController.isOnGround)
                {
                    playerTransform.GetComponent<Animator>().Play("Run");
                }
                else
                {
                    playerTransform.GetComponent<Animator>().Play("fly_dive");
                }
            }

        }
        else if (move.joystickName == "Move_Turn_JoyStick1")
        {
            // Any vertical input plays fly_idle whatever the ground state, and zero input plays
            // fly_landing.
            if (Mathf.Abs(move.joystickAxis.y) > 0f)
            {
                playerTransform.GetComponent<Animator>().Play("fly_idle");
            }
            else
            {
                playerTransform.GetComponent<Animator>().Play("fly_landing");
            }
        }
    }
}
