/*
 * Drives the robot, joystick and camera scripts from text commands on standard input, and prints
 * one line for each input line: the robot's animation state and the camera's facing. Each command
 * changes input or scene state first, and then every object in the scene array gets Update, so the
 * printed line shows that frame's result.
 */
using System;
using UnityEngine;

// Does the engine's part: builds the scene, sends OnEnable and Start, then runs one frame a line of input.
public static class Program
{
    static System.Numerics.Vector3 Read(string[] words) =>
        new System.Numerics.Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));

    static GameObject Spawn(System.Numerics.Vector3 position)
    {
        // Each new GameObject joins the stub's global object list, so robots made here can be
        // found by FindWithTag even when they are not in the scene array.
        var robot = new GameObject { tag = "Player" };
        robot.transform.position = position;
        robot.AddComponent<Animator>();
        robot.AddComponent<RobotController>();
        return robot;
    }

    public static void Main()
    {
        var robot = Spawn(new System.Numerics.Vector3(0, 0, 5));
        var joystick = new GameObject();
        joystick.AddComponent<JoystickEvent>().playerTransform = robot.transform;
        var camera = new GameObject();
        var look = camera.AddComponent<LookAtTarget>();
        // Only these three objects get messages. Robots added later by spawn get no OnEnable,
        // Start or Update, and only the first robot's animator is printed.
        GameObject[] scene = { robot, joystick, camera };
        // Each message reaches all objects before the next message is sent, so every OnEnable runs
        // before any Start.
        foreach (var message in new[] { "OnEnable", "Start" })
        {
            foreach (var gameObject in scene) gameObject.SendMessage(message);
        }
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            // An unknown command changes nothing but still runs a frame. Missing or non-numeric
            // arguments throw out of Main.
            switch (words[0])
            {
                case "push": EasyJoystick.Push(words[1], new Vector2(float.Parse(words[2]), float.Parse(words[3]))); break;
                case "release": EasyJoystick.Release(words[1]); break;
                case "air": RobotController.isOnGround = false; break;
                case "ground": RobotController.isOnGround = true; break;
                // While look.player is null, move and hide are skipped.
                case "move": look.player?.position = Read(words); break;
                case "spawn": Spawn(Read(words)); break;
                case "hide": look.player?.gameObject.activeSelf = false; break;
                case "disable": joystick.SendMessage("OnDisable"); break;
            }
            foreach (var gameObject in scene) gameObject.SendMessage("Update");
            // Before anything plays, state is null and concatenates as nothing, giving a line such
            // as " looks <0, 0, 1>".
            Console.WriteLine(robot.GetComponent<Animator>().state + " looks " + camera.transform.forward);
        }
    }
}
