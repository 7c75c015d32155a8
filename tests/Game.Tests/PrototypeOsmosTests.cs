// Issue 8 part 1: the Osmos prototype, played in the scene the start builds.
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

        zoom.in_zoom = true;
        Host.Press(new Vector2(232, 640)); // one unit left of the cell
        Host.Step();
        Assert.Equal(Vector2.zero, body.velocity);
        Host.Step();
        Host.Release();
        Assert.True(Vector2.Dot(small.GetComponent<Rigidbody2D>().velocity, osmos.transform.position - small.transform.position) > 0);
        Assert.True(body.velocity.x > 0 && body.velocity.y == 0);

        float grown = 1f, smallestView = 5f;
        for (int frame = 0; frame < 150; frame++)
        {
            Host.Step();
            grown = System.Math.Max(grown, osmos.transform.localScale.x);
            smallestView = System.Math.Min(smallestView, Camera.main.orthographicSize);
        }
        Assert.True(grown > 1f && small == null && large.transform.localScale.x > 1.8f);
        Assert.True(GameObject.FindGameObjectsWithTag("cell").Length < 4);
        Assert.True(Camera.main.orthographicSize > 5f && smallestView == 5f);
        Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));
    }
}
