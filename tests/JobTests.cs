/*
 * Runs the example on scripted input through redirected console streams and checks the printed
 * lines.
 */
using System;
using System.IO;
using Xunit;

public class JobTests
{
    static string[] Run(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().TrimEnd().Split('\n');
    }

    [Theory]
    [InlineData("ground\npush Move_Turn_JoyStick 0 0.3", "Walk")]
    [InlineData("ground\npush Move_Turn_JoyStick 0 -0.5", "Run")]
    [InlineData("air\npush Move_Turn_JoyStick 0 0.8", "fly_dive")]
    [InlineData("ground\npush Move_Turn_JoyStick 0 0.3\npush Move_Turn_JoyStick 0 0", "Walk")]
    [InlineData("push Move_Turn_JoyStick1 0 -0.2", "fly_idle")]
    [InlineData("push Move_Turn_JoyStick1 0 0", "fly_landing")]
    [InlineData("ground\nrelease Move_Turn_JoyStick", "Idle")]
    [InlineData("air\nrelease Move_Turn_JoyStick1", "fly_landing")]
    [InlineData("ground\npush Move_Turn_JoyStick 0 0.3\ndisable\npush Move_Turn_JoyStick 0 0.8\nrelease Move_Turn_JoyStick", "Walk")]
    public void SticksPlayAnimations(string input, string animation)
    {
        // [^1] takes the final frame's line, so only the animation after the last command is
        // checked.
        Assert.StartsWith(animation + " looks", Run(input)[^1]);
    }

    [Fact]
    public void CameraFindsAndFollowsPlayer()
    {
        // Earlier runs leave active Player objects in the stub's static list. Deactivating them
        // all means FindWithTag sees only this run's robots.
        for (UnityEngine.GameObject found; (found = UnityEngine.GameObject.FindWithTag("Player")) != null;) found.activeSelf = false;
        // The camera stays at the origin, so each expected facing is a normalized robot position:
        // (0,0,5) gives <0, 0, 1>, (5,0,0) gives <1, 0, 0>, and (0,0,-5) gives <0, 0, -1>.
        Assert.Equal(new[] { " looks <0, 0, 1>", " looks <1, 0, 0>", " looks <1, 0, 0>", " looks <0, 0, -1>", " looks <0, 0, -1>", " looks <1, 0, 0>" },
            Run("ground\nmove 5 0 0\nspawn 0 0 -5\nhide\nhide\nspawn 5 0 0"));
    }
}
