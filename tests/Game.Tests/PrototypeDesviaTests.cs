// The Desvia (deflect) prototype, played in the scene the start builds.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PrototypeDesviaTests
{
    static GameObject meteorPrefab;

    static void Finger(float x, float y) { Host.Press(Camera.main.WorldToScreenPoint(new Vector3(x, y))); Host.Step(); }

    static void Lift() { Host.Release(); Host.Step(); }

    // A meteor of the scene's kind placed at x, y and held there (not flown in from outside the view).
    static GameObject Meteor(float x, float y)
    {
        var meteor = Object.Instantiate(meteorPrefab, new Vector3(x, y), Quaternion.identity);
        meteor.GetComponent<Asteroide>().criado_fora_tela = false;
        return meteor;
    }

    static GameObject Falling(float x, float y)
    {
        var meteor = Meteor(x, y);
        meteor.GetComponent<Rigidbody2D>().velocity = -Vector2.up;
        return meteor;
    }

    static int Count(string name) => Host.SceneObjects.Count(o => o.name == name);

    [Fact]
    public void LinesDeflectMeteorsTapsScoreSwipesLaunchAndHitsEndTheGame()
    {
        TestHost.Start();
        Host.LoadScene("Desvia");
        var spawner = Camera.main.GetComponent<ControleObjetos>();
        meteorPrefab = spawner.asteroid;

        // A line from the press, held to its reach (0.4 x 16 per axis); the swipe launches a projectile.
        Finger(0, 0); Finger(5, 0); Finger(0, 9); Lift();
        var line = GameObject.Find("Line").GetComponent<LineRenderer>();
        var collider = GameObject.Find("Collider");
        Assert.Equal(new Vector3(5, 0, 0), line.GetPosition(1));
        Assert.Equal(5f, collider.GetComponent<BoxCollider2D>().size.x, 3);
        Assert.Equal(new Vector3(2.5f, 0, 0), collider.transform.position);
        Assert.Single(GameObject.FindGameObjectsWithTag("projetil"));
        Host.Run(0.2f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("projetil"));

        // A meteor touching the line is pushed off, red and alterado; the line goes; an alterado meteor destroys what it hits.
        var deflected = Meteor(2.5f, 0.3f);
        Host.Step();
        Assert.True(line == null && deflected.tag == "alterado" && deflected.GetComponent<SpriteRenderer>().color == Color.red);
        Host.Step();
        Assert.True(deflected.GetComponent<Rigidbody2D>().velocity.y > 0);
        var hit = Meteor(deflected.transform.position.x, deflected.transform.position.y);
        Host.Step();
        Assert.True(deflected == null && hit == null && Count("explosion(Clone)") > 0);

        // The next press removes the previous line; a tap on a meteor gives particles, "+100" and 100 points.
        Finger(0, -6); Finger(2, -6); Lift();
        var previous = GameObject.Find("Line");
        var tapped = Meteor(-4, 4);
        Host.Step();
        int particles = Count("particulas(Clone)");
        Finger(-4, 4);
        Assert.True(tapped == null && spawner.score == 100 && Count("particulas(Clone)") == particles + 1);
        Assert.Equal("+100", GameObject.Find("point_inst(Clone)").GetComponent<Text>().text);
        Finger(-3, 4); Lift();
        Assert.True(previous == null);

        // From 1 s on, meteors come from outside the view, each with an arrow pointing at it and a health bar following it.
        while (GameObject.FindGameObjectsWithTag("asteroide").Length == 0) Host.Step();
        var meteors = GameObject.FindGameObjectsWithTag("asteroide");
        Assert.InRange(meteors.Length, 1, 2);
        Assert.All(meteors, meteor => Assert.True(Mathf.Abs(meteor.transform.position.x) >= 9 && Mathf.Abs(meteor.transform.position.y) >= 16));
        var arrows = GameObject.FindGameObjectsWithTag("arrow").Select(arrow => arrow.GetComponent<Targetindicator>().target.gameObject).ToList();
        var bars = Host.SceneObjects.Where(o => o.name == "bar").Select(bar => bar.GetComponent<HealthBar>()).ToList();
        Assert.True(arrows.Count == meteors.Length && bars.Count == meteors.Length && meteors.All(arrows.Contains));
        Host.Step();
        Assert.All(bars, bar => Assert.Equal(bar.colado.transform.position + new Vector3(-0.6f, 1), bar.transform.position));

        // With the spawner gone, a tilted line beside a falling meteor's path leaves it alone (its unturned box would
        // cross the path), and one at 45 degrees across the path turns it along the line.
        Object.Destroy(spawner);
        foreach (var meteor in meteors) Object.Destroy(meteor);
        Finger(0.8f, -1.6f); Finger(4, 1.6f); Lift();
        var passing = Falling(0, 3);
        Host.Run(0.6f);
        Assert.True(GameObject.Find("Line") != null && passing.tag == "asteroide" && passing.GetComponent<Rigidbody2D>().velocity.x == 0);
        Object.Destroy(passing);
        Finger(-1.5f, -1.5f); Finger(1.5f, 1.5f); Lift();
        var turned = Falling(0, 3);
        Host.Run(0.4f);
        Assert.True(turned.tag == "alterado" && Vector2.Angle(-Vector2.up, turned.GetComponent<Rigidbody2D>().velocity) > 30);

        // A meteor blinks red and white from 3 s and explodes at 5 s.
        var timed = Meteor(-7, 12);
        Host.Run(3.02f);
        var colors = new System.Collections.Generic.HashSet<Color>();
        for (int frame = 0; frame < 95; frame++) { Host.Step(); colors.Add(timed.GetComponent<SpriteRenderer>().color); }
        Assert.True(colors.Contains(Color.red) && colors.Contains(Color.white));
        int explosions = Count("explosion(Clone)");
        Host.Run(0.2f);
        Assert.True(timed == null && Count("explosion(Clone)") == explosions + 1);

        // The 100th meteor that hits the planet shows "Game Over" and stops time.
        GameObject.Find("Planeta").GetComponent<DestroiAsteroide>().colisions = 99;
        Meteor(0, -8);
        Host.Step();
        var gameOver = GameObject.Find("GameOver").GetComponent<Text>();
        Assert.True(gameOver.enabled && gameOver.text == "Game Over" && Time.timeScale == 0);
        Assert.DoesNotContain(TestHost.Output, output => output.StartsWith("error:"));
    }

    [Fact]
    public void ATapWithoutADragLeavesAnUnturnedLine()
    {
        TestHost.Start();
        Host.LoadScene("Desvia");
        Finger(3, 3); Lift();
        Assert.True(GameObject.Find("Collider").transform.rotation == Quaternion.identity);
    }

    [Fact]
    public void DeflectedMeteorsCountTheShipsTheyDestroy()
    {
        TestHost.Start();
        Host.LoadScene("Desvia");
        meteorPrefab = Camera.main.GetComponent<ControleObjetos>().asteroid;
        var counts = new Text[2];
        for (int i = 0; i < 2; i++)
        {
            var ship = new GameObject("ship");
            ship.tag = "spaceship";
            ship.AddComponent<CircleCollider2D>().transform.position = new Vector3(4 * i, 5);
            var meteor = Meteor(4 * i, 5.5f);
            meteor.tag = "alterado";
            counts[i] = meteor.GetComponent<AcaoObj>().destruiu;
            Host.Step();
        }
        Assert.Equal(int.Parse(counts[0].text) + 1, int.Parse(counts[1].text));
    }
}
