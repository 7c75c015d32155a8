// The Osmos prototype, played in the scene the start builds.
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeOsmosTests
{
    [Fact]
    public void PressPushesTheCellWhichTradesSizeWithTheCellsDrawnToItAsTheCameraEasesOut()
    {
        TestHost.Start();
        Host.LoadScene("Osmos");
        var osmos = GameObject.Find("osmos");
        var body = osmos.GetComponent<Rigidbody2D>();
        var small = GameObject.Find("cell1");
        var large = GameObject.Find("cell4");
        var zoom = Camera.main.GetComponent<PinchZoom_Pan>();

        // in_zoom is set before the press.
        zoom.in_zoom = true;
        Host.Press(new Vector2(232, 640)); // one unit left of the cell
        Host.Step();
        // The first step after the press leaves the cell still; the push shows only after the
        // second step.
        Assert.Equal(Vector2.zero, body.velocity);
        Host.Step();
        Host.Release();
        // The small cell's velocity has a positive component toward the cell, so it is being drawn
        // in; the cell itself moves right, away from the press, with no vertical motion.
        Assert.True(Vector2.Dot(small.GetComponent<Rigidbody2D>().velocity, osmos.transform.position - small.transform.position) > 0);
        Assert.True(body.velocity.x > 0 && body.velocity.y == 0);

        var cells = GameObject.FindGameObjectsWithTag("cell");
        // The camera's orthographicSize of 5 is the baseline: the view must widen past 5 and never
        // drop below it.
        float grown = 1f, smallestView = 5f, widestView = 5f;
        for (int frame = 0; frame < 500; frame++)
        {
            Host.Step();
            // The cell may be used up during the run, so its scale is read only while it exists.
            if (osmos != null) grown = System.Math.Max(grown, osmos.transform.localScale.x);
            smallestView = System.Math.Min(smallestView, Camera.main.orthographicSize);
            widestView = System.Math.Max(widestView, Camera.main.orthographicSize);
        }
        Assert.True(grown > 1f && large.transform.localScale.x > 1.8f); // each grew on a smaller one
        Assert.True(osmos == null || cells.Any(cell => cell == null));   // and a smaller one was used up
        Assert.True(widestView > 5f && smallestView == 5f);

        // The on-screen sticks give their axes while dragged and nothing once released.
        var joy = Object.FindObjectOfType<JoyControl>();
        var stick = GameObject.Find("VirtualJoystick").GetComponent<VirtualJoystick>();
        // A drag of 50 pixels right and 50 down on the first stick reads as axes 0.5 and -0.5.
        Host.Press(new Vector2(120, 120)); Host.Press(new Vector2(170, 70));
        Host.Run(0.04f);
        Assert.True(joy.Hori() == 0.5f && joy.Verti() == -0.5f);
        // The second stick is dragged 200 pixels straight up and reads as Vector3.up, while the
        // first stick's axis stays at 0.
        Host.Release(); Host.Press(new Vector2(600, 120)); Host.Press(new Vector2(600, 320));
        Host.Run(0.06f);
        Assert.True(joy.Hori() == 0 && stick.InputVector == Vector3.up);
        Host.Release();
        Host.Step();
        Assert.True(stick.InputVector == Vector3.zero);
        Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));
    }

    [Fact]
    public void ALargerCellStillWinsWhenASmallerOneAlsoEnters()
    {
        TestHost.Start();
        Host.LoadScene("Osmos");
        var large = GameObject.Find("cell4");
        // The large cell is put right in front of the cell moving right at 2; one step later the
        // small cell is put just behind it, and the large one must still grow past 1.8.
        GameObject.Find("osmos").GetComponent<Rigidbody2D>().velocity = new Vector2(2, 0);
        large.transform.position = new Vector3(1, 0);
        Host.Step();
        GameObject.Find("cell1").transform.position = new Vector3(-0.5f, 0);
        Host.Run(0.1f);
        Assert.True(large.transform.localScale.x > 1.8f);
    }
}
