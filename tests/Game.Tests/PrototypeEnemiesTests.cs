// The enemies and effects prototypes, played in the scene "Enemies" the start builds.
using System.Linq;
using UnityEngine;
using TMPro;
using Xunit;

public class PrototypeEnemiesTests
{
    /// <summary>
    /// Each test starts the host and loads "Enemies" again, then returns the named object, so no
    /// state carries over between tests.
    /// </summary>
    static GameObject Load(string name)
    {
        TestHost.Start();
        Host.LoadScene("Enemies");
        return GameObject.Find(name);
    }

    /// <summary>
    /// Counts scene objects by exact name, which for instantiated copies carries the "(Clone)"
    /// suffix.
    /// </summary>
    static int Count(string name) => Host.SceneObjects.Count(o => o.name == name);

    /// <summary>
    /// A 2D distance, so any difference in z is ignored.
    /// </summary>
    static float Distance(GameObject a, GameObject b) => Vector2.Distance(a.transform.position, b.transform.position);

    [Fact]
    public void MonsterTurnsToThePlayerClosesInAndFiresItsBullet()
    {
        var monster = Load("Monster");
        var player = GameObject.Find("Player");
        // CreateEnemys is removed so that no spawned monsters add their own bullets to the
        // "projetil" check.
        Object.Destroy(GameObject.Find("CreateEnemys"));
        Host.Run(0.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("projetil")); // 22 apart: out of its range of 16
        Host.Run(0.4f);
        Vector2 toPlayer = (player.transform.position - monster.transform.position).normalized;
        // A dot product of the unit direction to the player with the monster's up axis above 0.9
        // means the monster faces within about 26 degrees of the player.
        Assert.True(toPlayer.x * monster.transform.up.x + toPlayer.y * monster.transform.up.y > 0.9f);
        // The two start 22 units apart, so this shows the monster has moved closer.
        Assert.True(Distance(monster, player) < 21f);
        Host.Run(1f);
        var bullet = GameObject.FindGameObjectWithTag("projetil");
        // The bullet's right axis must point almost straight down, with a y component below -0.99.
        Assert.True(bullet.transform.right.y < -0.99f);
    }

    [Fact]
    public void CatFollowsTheFingerAndLosesHealthToProjetilHits()
    {
        var cat = Load("Player").GetComponent<Cat>();
        Host.Press(new Vector2(360, 1000));
        Host.Run(1);
        Assert.True(cat.transform.position.y > 10f);
        // The press at (360, 1000) must move the cat straight up, leaving x at exactly 0.
        Assert.Equal(0f, cat.transform.position.x);
        Assert.True(cat.healthAmount < 0.95f);
    }

    [Fact]
    public void Cria_inimigosSpawnsACrystalEvery1Point5SecondsFrom1()
    {
        var spawner = Load("Cria_inimigos");
        // No crystal by 0.9 s, one by 1.1 s, and a second by 2.6 s, which fits a first spawn at 1
        // s and a second at 2.5 s.
        Host.Run(0.9f);
        Assert.Equal(0, Count("inimigo(Clone)"));
        Host.Run(0.2f);
        var crystal = GameObject.Find("inimigo(Clone)");
        Assert.InRange(crystal.transform.localScale.x, 0.56f, 2f);
        Assert.InRange(crystal.transform.position.y - spawner.transform.position.y, -50f, 50f);
        Host.Run(1.5f);
        Assert.Equal(2, Count("inimigo(Clone)"));
    }

    [Fact]
    public void CreateEnemysSpawnsAMonsterNearThePlayerEvery5SecondsWithArrowAndHealthBar()
    {
        var player = Load("Player");
        Host.Run(0.1f);
        var enemy = GameObject.Find("enemy(Clone)");
        // By 0.1 s one monster exists, with an arrow aimed at it and a health bar that tracks it
        // at an x offset of -0.6; 5 s later there are two of each.
        Assert.NotNull(enemy.GetComponent<Monster>());
        Assert.Equal(enemy.transform, GameObject.FindGameObjectWithTag("arrow").GetComponent<Targetindicator>().target);
        var bar = GameObject.Find("HB(Clone)").transform.GetChild(0);
        Assert.Equal(enemy, bar.GetComponent<HealthBar>().colado);
        Assert.Equal(enemy.transform.position.x - 0.6f, bar.position.x, 3);
        Host.Run(5);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("arrow").Length);
        Assert.Equal(2, Count("enemy(Clone)"));
    }

    [Fact]
    public void MeteorShowerDrops40MeteorsThatFallEverFaster()
    {
        var shower = Load("MeteorShower").transform.position;
        Host.Run(1.02f);
        var meteors = Host.SceneObjects.Where(o => o.name == "meteor_small(Clone)").ToList();
        // All 40 meteors exist by 1.02 s, each 10 to 30 above the shower and within 14 either side
        // of it.
        Assert.Equal(40, meteors.Count);
        Assert.All(meteors, m => Assert.InRange(m.transform.position.y - shower.y, 10f, 30f));
        Assert.All(meteors, m => Assert.InRange(m.transform.position.x - shower.x, -14f, 14f));
        var body = meteors[0].GetComponent<Rigidbody2D>();
        float speed = body.velocity.y;
        Host.Step();
        // One step lowers the vertical velocity by exactly 1, so the fall speeds up every step.
        Assert.Equal(speed - 1f, body.velocity.y, 3);
    }

    [Fact]
    public void BlackHoleDestroysTheMeteorsThatHitItAndThePlayerInItsField()
    {
        var hole = Load("BlackHoleController");
        Host.Run(2.5f);
        // After 2.5 s some of the 40 meteors are gone but not all of them, and none remains within
        // 3 units of the hole.
        Assert.InRange(Count("meteor_small(Clone)"), 1, 39);
        Assert.DoesNotContain(Host.SceneObjects, o => o.name == "meteor_small(Clone)" && Distance(o, hole) < 3f);
        var player = GameObject.Find("Player");
        // Placed 6 units from the hole, the player must be destroyed within one step, leaving an
        // explosion.
        player.transform.position = hole.transform.position + new Vector3(6, 0);
        Host.Step();
        Assert.True(player == null);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
    }

    [Fact]
    public void Raio_explosionDestroysWhatItTouchesButThePlayerAndThenItself()
    {
        var explosion = Load("BlackHoleController").GetComponent<BlackHoleController>().explosion;
        var crystal = GameObject.Find("cristal");
        var player = GameObject.Find("Player");
        // One blast on the crystal and one on the player: after a step the crystal and both blasts
        // are gone, but the player remains.
        var blast = Object.Instantiate(explosion, crystal.transform.position, Quaternion.identity);
        var playerBlast = Object.Instantiate(explosion, player.transform.position, Quaternion.identity);
        Host.Step();
        Assert.True(crystal == null && blast == null && playerBlast == null);
        Assert.True(player != null);
    }

    [Fact]
    public void Satelite_rotateCirclesItsParent()
    {
        var satellite = Load("Satelite_rotate");
        var pai = GameObject.Find("pai");
        Host.Run(1);
        Assert.Equal(2.4f, Distance(satellite, pai), 3);
        // The distance stays 2.4, and the height above the parent matches an angle of 1 radian
        // after 1 s: 2.4 × sin 1 ≈ 2.02.
        Assert.Equal(2.4f * Mathf.Sin(1f), satellite.transform.position.y - pai.transform.position.y, 2);
    }

    [Fact]
    public void FollowThePathWalksItsWaypointsAndStopsAtTheLast()
    {
        var ship = Load("FollowThePath");
        Host.Run(0.5f);
        Assert.Equal(0f, ship.transform.position.y);
        // At 0.5 s the ship is still on y = 0 between x -38 and -36. By 3.5 s it sits on
        // waypoints3, and it is still there a second later.
        Assert.InRange(ship.transform.position.x, -38f, -36f);
        Host.Run(3);
        Assert.Equal(GameObject.Find("waypoints3").transform.position, ship.transform.position);
        Host.Run(1);
        Assert.Equal(GameObject.Find("waypoints3").transform.position, ship.transform.position);
    }

    [Fact]
    public void Move_meteoroHuntsTheSpaceship()
    {
        var meteor = Load("move_meteoro");
        var ship = GameObject.Find("FollowThePath");
        Host.Run(0.5f);
        Assert.True(Distance(meteor, ship) < 8f);
        // Within 0.5 s the meteor must be closer than 8 units to the ship, with its speed between
        // 4 and 15.
        Assert.InRange(meteor.GetComponent<move_meteoro>().speed, 4f, 15f);
    }

    [Fact]
    public void LimitesRingClosesInAndDestroysWhatEntersIt()
    {
        var ring = Load("Limites");
        var crystal = GameObject.Find("cristal");
        // A small crystal where the ring's last and first points meet.
        var gap = Object.Instantiate(crystal, ring.transform.position + Quaternion.Euler(0, 0, -1.8f) * new Vector3(10.9f, 0), Quaternion.identity);
        gap.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        Host.Run(0.6f);
        // 0.6 s is 30 steps, at the 50 steps per second that the Angulos test also counts; a
        // shrink of 0.002 per step gives a scale of 1 - 0.06 = 0.94.
        Assert.Equal(1f - 0.002f * 30, ring.transform.localScale.x, 3);
        Assert.True(crystal != null && gap != null);
        Host.Run(0.4f);
        // Both crystals survive the first 0.6 s and are gone by 1.0 s, leaving an explosion.
        Assert.True(crystal == null && gap == null);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
    }

    [Fact]
    public void Segue_playerFollowsThePlayerAndLoadsMainOnceItIsGone()
    {
        var camera = Load("Main Camera");
        var cat = GameObject.Find("Player").GetComponent<Cat>();
        Host.Press(new Vector2(600, 640));
        Host.Run(0.5f);
        // The camera copies the cat's x and y and keeps z at -10.
        Assert.Equal(new Vector3(cat.transform.position.x, cat.transform.position.y, -10), camera.transform.position);
        Host.Release();
        // With health at 0 the scene is still "Enemies" after 1.4 s and has switched to "Main" by
        // 1.6 s.
        cat.healthAmount = 0;
        Host.Run(1.4f);
        Assert.Equal("Enemies", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Host.Run(0.2f);
        Assert.Equal("Main", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EffectsRemoveThemselvesAfterTheirTimesAndThePointsRiseAndFade()
    {
        var points = Load("Controle_texto_pontos").GetComponent<TextMeshProUGUI>();
        float y = points.transform.position.y;
        // Each effect is checked just before and just after it disappears: font_control between
        // 0.38 and 0.48 s, explosion_control between 0.68 and 0.78 s.
        Host.Run(0.38f);
        Assert.NotNull(GameObject.Find("font_control"));
        Host.Run(0.1f);
        Assert.Null(GameObject.Find("font_control"));
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("explosion_control"));
        Host.Run(0.1f);
        Assert.Null(GameObject.Find("explosion_control"));
        // At 0.78 s, which is 39 steps, the points text has risen 0.3 × 39 = 11.7 units and faded
        // to an alpha of about 1 - 0.77 / 1.5 ≈ 0.49.
        Assert.Equal(y + 0.3f * 39, points.transform.position.y, 2);
        Assert.Equal(1 - 0.77f / 1.5f, points.color.a, 0.03f);
        Host.Run(0.8f);
        // The points text is gone by 1.58 s, the coin particles by 2.18 s, and Particula_controls
        // between 3.98 and 4.08 s.
        Assert.Null(GameObject.Find("Controle_texto_pontos"));
        Assert.NotNull(GameObject.Find("moeda_particula_control"));
        Host.Run(0.6f);
        Assert.Null(GameObject.Find("moeda_particula_control"));
        Host.Run(1.8f);
        Assert.NotNull(GameObject.Find("Particula_controls"));
        Host.Run(0.1f);
        Assert.Null(GameObject.Find("Particula_controls"));
    }

    [Fact]
    public void LayerControlTextShowsItsAsteroidsHealth()
    {
        var text = Load("vida");
        Host.Step();
        Assert.Equal("2.5K", text.GetComponent<TextMesh>().text);
        Assert.Equal("Enemys", text.GetComponent<MeshRenderer>().sortingLayerName);
        // The health shows as "740" for 740.4, with no fraction and no "K" suffix.
        text.GetComponentInParent<Asteroide>().healthAmount = 740.4f;
        Host.Step();
        Assert.Equal("740", text.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void BringToFrontMovesItsObjectLastAmongItsSiblingsWhenEnabled()
    {
        var front = Load("BringToFront");
        var canvas = front.transform.parent;
        Assert.Equal(front.transform, canvas.GetChild(canvas.childCount - 1));
        // The object is hidden, a sibling is added after it, and the object is shown again; it
        // must come back as the canvas's last child.
        front.SetActive(false);
        new GameObject("sibling").transform.SetParent(canvas);
        front.SetActive(true);
        Assert.Equal(front.transform, canvas.GetChild(canvas.childCount - 1));
    }

    [Fact]
    public void Controle_botoesFollowsPointerDownAndUp()
    {
        var button = Load("Controle_botoes").GetComponent<Controle_botoes>();
        Host.Press(new Vector2(300, 640));
        Host.Step();
        // A press at (300, 640), off the button, leaves clicado false. A press at (650, 150) sets
        // it within two steps, and a release clears it.
        Assert.False(button.clicado);
        Host.Release();
        Host.Press(new Vector2(650, 150));
        Host.Step();
        Host.Step();
        Assert.True(button.clicado);
        Host.Release();
        Host.Step();
        Assert.False(button.clicado);
    }

    [Fact]
    public void AngulosLogsTheAngleEveryFrameAndTheIdleScriptsRunWithoutErrors()
    {
        Load("Angulos");
        Host.Run(1);
        // 50 log lines in 1 s means one log per step.
        Assert.Equal(50, TestHost.Output.Count(line => line.StartsWith("log: Angle of PointA to PointB is 89.4")));
        Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));
    }
}
