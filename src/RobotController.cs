/*
 * Keeps one static grounded flag, shared by all robots, initially true.
 */
using UnityEngine;

public class RobotController : MonoBehaviour
{
    public static bool isOnGround = true;
}
