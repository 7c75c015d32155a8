// The rocket prototypes, flown in the scene "Rockets" the start builds.
using UnityEngine;
using Xunit;

public class PrototypeRocketsTests
{
    static GameObject Load(string name)
    {
        TestHost.Start();
        Host.LoadScene("Rockets");
        return GameObject.Find(name);
    }

    /// <summary>
    /// Press and release each get their own step, so the scene sees them in separate frames.
    /// </summary>
    static void Tap(Vector2 screenPixel)
    {
        Host.Press(screenPixel);
        Host.Step();
        Host.Release();
        Host.Step();
    }

    [Fact]
    public void LauncherClimbsAsItsGravityWeakensAndAPressOnItBoostsWhileChancesRemain()
    {
        var launcher = Load("Launcher").GetComponent<Launcher>();
        Host.Run(1);
        float height = launcher.transform.position.y;
        // After 1 s the launcher is above -13 and its gravityScale has fallen below 1, but not
        // below 0.6.
        Assert.True(height > -13f && launcher.rb.gravityScale < 1f && launcher.rb.gravityScale > 0.6f);

        Host.Press(Camera.main.WorldToScreenPoint(launcher.transform.position));
        Host.Step();
        // A press on the launcher gives extra_thrust 30 while held and 0 after release, and leaves
        // 1 chance.
        Assert.Equal(30f, launcher.extra_thrust);
        Host.Release();
        Host.Step();
        Assert.Equal(0f, launcher.extra_thrust);
        Assert.Equal(1, launcher.chances);
        // The tap uses the last chance, so the next press gives no extra thrust.
        Tap(Camera.main.WorldToScreenPoint(launcher.transform.position));
        Host.Press(Camera.main.WorldToScreenPoint(launcher.transform.position));
        Host.Step();
        Assert.Equal(0f, launcher.extra_thrust);

        Host.Run(2);
        // By 3 s gravityScale has reached its floor of 0.6 and the launcher has climbed more than
        // 5 units.
        Assert.Equal(0.6f, launcher.rb.gravityScale);
        Assert.True(launcher.transform.position.y > height + 5f);
    }

    [Fact]
    public void LaunchPushesItsRocketUpOncePerPress()
    {
        var body = Load("rocket").GetComponent<Rigidbody2D>();
        Host.Press(new Vector2(600, 1200));
        Host.Run(0.2f);
        // Holding the press for 0.2 s adds only 1 to the velocity; the tap after the release adds
        // 1 more, for 2.
        Assert.Equal(1f, body.velocity.y, 3);
        Host.Release();
        Host.Step();
        Tap(new Vector2(600, 1200));
        Assert.Equal(2f, body.velocity.y, 3);

        // A release in a frame with no physics step (time stopped) still frees the next press.
        Host.Press(new Vector2(600, 1200));
        Host.Step();
        // The release happens while timeScale is 0. The press before it added 1 (3 in all), and
        // the tap must still add 1, reaching 4.
        Time.timeScale = 0;
        Host.Release();
        Host.Step();
        Time.timeScale = 1;
        Host.Step();
        Tap(new Vector2(600, 1200));
        Assert.Equal(4f, body.velocity.y, 3);
    }

    [Fact]
    public void Launcher3DClimbsTurningWithCam2AlongAndMovesTheMainCameraBelowItPast200()
    {
        var rocket = Load("Launcher3D");
        var cam2 = GameObject.Find("cam2").transform;
        Host.Run(1);
        Assert.True(rocket.transform.position.y > 0f);
        // After 1 s the rocket has turned to 10 degrees of yaw, cam2 follows 25 below it at z -50,
        // and the main camera has not moved.
        Assert.Equal(10f, rocket.transform.eulerAngles.y, 1);
        Assert.Equal(rocket.transform.position.y - 25, cam2.position.y, 1);
        Assert.Equal(-50f, cam2.position.z);
        Assert.Equal(new Vector3(0, 0, -10), Camera.main.transform.position);

        Host.Run(11);
        Assert.True(rocket.transform.position.y > 201f);
        Assert.Equal(-500f, cam2.position.z);
        // After 12 s, past a height of 200, cam2 is at z -500 and the main camera sits at (-3.5,
        // 100, 0) facing straight up, and "feito" has been logged.
        Assert.Equal(new Vector3(-3.5f, 100, 0), Camera.main.transform.position);
        Assert.True(Camera.main.transform.forward.y > 0.999f);
        Assert.Contains("log: feito", TestHost.Output);
    }

    [Fact]
    public void Launcher3DMovesTheMainCameraBelowARocketPassing200InOneStep()
    {
        var rocket = Load("Launcher3D");
        // With thrust 100 the rocket crosses 200 within a single step, and the main camera must
        // still be moved to (-3.5, 100, 0).
        rocket.GetComponent<Launcher3D>().thrust = 100; // passes 200 at over 3 units a step
        Host.Run(3);
        Assert.True(rocket.transform.position.y > 201f);
        Assert.Equal(new Vector3(-3.5f, 100, 0), Camera.main.transform.position);
    }
}
