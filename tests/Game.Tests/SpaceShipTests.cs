// The free-mode round (scene "SpaceShip"), reached from the menu's freeGame and played as a player would.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SpaceShipTests
{
    /// <summary>
    /// Each accessor looks its object up again on every call, so it follows scene reloads. Once the
    /// ship is destroyed Player is null and Ship throws, so tests keep a Spaceship reference when
    /// they need it after death.
    /// </summary>
    internal static GameObject Player => GameObject.FindGameObjectWithTag("Player");
    internal static Spaceship Ship => Player.GetComponent<Spaceship>();
    internal static LevelManager Level => GameObject.Find("LevelManager").GetComponent<LevelManager>();
    internal static GeneralManager General => GameObject.Find("GeneralManager").GetComponent<GeneralManager>();
    internal static UIManager UI => GameObject.Find("UIManager").GetComponent<UIManager>();
    /// <summary>
    /// GameObject.Find only returns active objects, so Tmp fails on a hidden text and suits only
    /// shown ones.
    /// </summary>
    internal static string Tmp(string name) => GameObject.Find(name).GetComponent<TextMeshProUGUI>().text;
    internal static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);
    /// <summary>
    /// Filters Host.SceneObjects by exact name, so prefab copies are counted by their "(Clone)"
    /// names.
    /// </summary>
    internal static GameObject[] Named(string name) => Host.SceneObjects.Where(o => o.name == name).ToArray();
    internal static GameObject Spawn(GameObject prefab, Vector3 position) => Object.Instantiate(prefab, position, Quaternion.identity);
    /// <summary>
    /// TestHost.Output holds every line the engine printed since the last start; any line beginning
    /// "error:" fails the test.
    /// </summary>
    internal static void NoErrors() => Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));

    // From the start to the menu's freeGame; with `tap` the first tap (at world (0, -6)) starts the round.
    internal static string EnterRound(bool tap = true)
    {
        // Each call starts on a new, empty save, so tests share no coins, level or adaptive data.
        // The folder is returned so TestHost.Restart can reopen the same save.
        string folder = TestHost.Start();
        // Three seconds bring up the menu before freeGame is clicked, and two more let the round's
        // scene load.
        Host.Run(3);
        TestHost.Click("freeGame");
        Host.Run(2);
        Assert.Equal("SpaceShip", SceneManager.GetActiveScene().name);
        if (tap) Tap();
        return folder;
    }

    internal static void Tap()
    {
        // Press and release each get their own step, so the finger goes down and comes up in
        // separate frames.
        Host.Press(new Vector2(360, 400));
        Host.Step();
        Host.Release();
        Host.Step();
    }

    // Steps until `done` holds, at most `seconds`.
    internal static void RunUntil(System.Func<bool> done, float seconds)
    {
        // Takes 50 steps per second. The last assert turns a timeout into a failure instead of a
        // silent pass.
        for (int frame = 0; frame < seconds * 50 && !done(); frame++) Host.Step();
        Assert.True(done());
    }

    // An asteroid of LevelManager's prefabs at `position` with `health`.
    internal static Asteroide Rock(GameObject prefab, Vector3 position, float health)
    {
        var rock = Spawn(prefab, position).GetComponent<Asteroide>();
        // Set before any step runs, so the asteroid starts from this health rather than the
        // prefab's.
        rock.healthStart = health;
        return rock;
    }

    // A pick-up of LevelManager's, dropped on the ship.
    internal static void Pick(GameObject powerup)
    {
        // Dropped at the ship's position so it touches the ship at once; the two steps cover the
        // contact and the effect it starts.
        Spawn(powerup, Player.transform.position);
        Host.Step();
        Host.Step();
    }

    /// <summary>
    /// Stands for the visible play area: spawns are expected outside it and arrows inside it.
    /// </summary>
    static bool InView(GameObject o) => Mathf.Abs(o.transform.position.x) < 9 && Mathf.Abs(o.transform.position.y) < 16;

    [Fact]
    public void RoundStartsWithTheSavedShipAndSpawnsAfterTheFirstTap()
    {
        EnterRound(tap: false);
        // The name is the fresh save's current ship, nave1_1.
        Assert.Equal("nave1_1(Clone)", Player.name);
        Assert.Equal(new Vector3(0, -11, 1), Player.transform.position);
        // Exactly one of the five background quads and one of the eight planets is active.
        Assert.Single(Enumerable.Range(1, 5), i => GameObject.Find("Quad" + i) != null);
        Assert.Single(Enumerable.Range(1, 8), i => GameObject.Find("PlanetaFundo" + i) != null);
        Assert.Equal("Tap to start", Tmp("txtTextScreen"));
        // Without a tap nothing spawns and the ship stays where it is for three seconds.
        Host.Run(3);
        Assert.Empty(Tagged("asteroide"));
        Assert.Equal(new Vector3(0, -11, 1), Player.transform.position);

        Tap();
        Ship.healthAmount = 500; // a dead ship pauses the round and its HUD
        Assert.True(UI.libera_jogo);
        Assert.Null(GameObject.Find("txtTextScreen"));
        // Spawning begins after the tap, and each new asteroid appears outside the view box.
        RunUntil(() => Tagged("asteroide").Length > 0, 3);
        Assert.All(Tagged("asteroide"), asteroid => Assert.False(InView(asteroid)));
        Host.Run(3);
        Assert.InRange(UI.total_time, 4, 5);
        Assert.Equal(UI.total_time + "s", Tmp("textoTempo"));
        // Values are read before the step because the HUD texts are written from them on the next
        // frame.
        int created = Level.TotalLevelHealth, hostiles = UI.total_enemys;
        Host.Step();
        Assert.True(created > 0 && hostiles > 0);
        Assert.Equal("Total criado= " + created, Tmp("totalhealthLevel"));
        // 70 is level 1's max health.
        Assert.Equal("Max Health= 70", Tmp("maxHealthLevel"));
        Assert.Equal("Enemys= " + hostiles, Tmp("numberEnemys"));
        NoErrors();
    }

    [Fact]
    public void FingerMovesTheShipByItsOffsetAtMost40UnitsASecond()
    {
        EnterRound();
        // The first press only sets the finger's reference point; the ship moves by later offsets
        // from it.
        Host.Press(new Vector2(360, 640));
        Host.Step();
        Assert.Equal(new Vector3(0, -11, 1), Player.transform.position);
        // An offset of (360, 160) pixels. One step of 1/50 s at the cap of 40 units a second moves
        // the ship 40 / 50 = 0.8 units toward its target.
        Host.Press(new Vector2(720, 800));
        Host.Step();
        Assert.Equal(0.8f, Vector3.Distance(new Vector3(0, -11, 1), Player.transform.position), 3);
        // Half a second gives 25 such steps, more than the roughly 13 needed to cover the 9.85
        // units from (0, -11) to (9, -7), so the ship settles on the target.
        Host.Run(0.5f);
        Assert.Equal(new Vector3(9, -7, 1), Player.transform.position);
        // Lifting the finger stops the ship where it is.
        Host.Release();
        Host.Run(0.2f);
        Assert.Equal(new Vector3(9, -7, 1), Player.transform.position);
    }

    [Fact]
    public void ShotsBreakAsteroidsPayKillsAndDropCoinsToPickUp()
    {
        EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns
        // With health 3 and damage 1 the rock needs three hits.
        var small = Rock(Level.asteroid_level0, new Vector3(0, 0, 1), 3);
        Host.Step();
        // After the first hit its health is 3 - dano = 2.
        RunUntil(() => small.healthAmount < 3, 1);
        Assert.Equal(3 - Level.dano, small.healthAmount);
        // Distinct bullet objects are gathered over 50 steps, one second, to count the shots fired
        // rather than the bullets alive at one moment; the default rate gives three.
        var shots = new HashSet<GameObject>();
        for (int frame = 0; frame < 50; frame++)
        {
            Host.Step();
            shots.UnionWith(Named("bala(Clone)"));
        }
        Assert.Equal(3, shots.Count);
        // The third hit kills the rock. It pays one kill and moedas_enemy_abatido coins to the
        // round, and drops a coin.
        RunUntil(() => small == null, 1);
        Assert.Equal(1, Level.abatidos_modo_livre);
        Assert.Equal(Level.moedas_enemy_abatido, Level.moedas_modo_livre);
        var coin = Assert.Single(Named("moeda(Clone)"));

        // Pressing at the centre and then 11 × 40 = 440 pixels higher flies the ship through the
        // coin. Picking it up raises the save's coins from the starting 5 to 6 and shows a "+1"
        // placed under the canvas.
        Host.Press(new Vector2(360, 640));
        Host.Step();
        Host.Press(new Vector2(360, 640 + 11 * 40));
        Host.Run(0.4f);
        Assert.Equal(6, SaveLoadData.instance.coins);
        var points = Assert.Single(Named("pontos(Clone)"));
        Assert.Equal("+1", points.GetComponent<TextMeshProUGUI>().text);
        Assert.Same(GameObject.FindGameObjectWithTag("canvas").transform, points.transform.parent);

        // A level-1 rock with health 1 dies on the first hit and splits into two level-0 pieces;
        // only the big rock adds a kill.
        var big = Rock(Level.asteroid_level1, new Vector3(0, 8, 1), 1);
        RunUntil(() => big == null, 1);
        Assert.Equal(2, Named("asteroid_level0(Clone)").Length);
        Assert.Equal(2, Level.abatidos_modo_livre);

        // The field is cleared so the only target left is the moving rock.
        foreach (var piece in Tagged("asteroide")) Object.Destroy(piece);
        // It starts at x = -9 and drifts across, so it must be hit on the move within four
        // seconds.
        var crossing = Rock(Level.asteroid_level0, new Vector3(-9, 5, 1), 1);
        crossing.GetComponent<Rigidbody2D>().velocity = Vector2.right; // across the line of fire at 8 units a second
        RunUntil(() => crossing == null, 4);
        Assert.Equal(3, Level.abatidos_modo_livre);
        NoErrors();
    }

    [Fact]
    public void HostilesCarryArrowsAndHealthBarsAndAClearedLevelRises()
    {
        string folder = EnterRound();
        RunUntil(() => Tagged("asteroide").Length > 0, 3);
        // One more step gives the new asteroids their arrows.
        Host.Step();
        var asteroids = Tagged("asteroide");
        var arrows = Tagged("arrow").Select(arrow => arrow.GetComponent<Targetindicator>()).ToArray();
        // There is one arrow per asteroid, each aimed at its own asteroid and shown inside the
        // view.
        Assert.Equal(asteroids.Length, arrows.Length);
        Assert.All(asteroids, a => Assert.Contains(arrows, arrow => arrow.target == a.transform));
        Assert.All(arrows, arrow => Assert.True(arrow.GetComponent<SpriteRenderer>().enabled && InView(arrow.gameObject)));
        var asteroid = asteroids[0].GetComponent<Asteroide>();
        // The health bar is a child of the asteroid and keeps that asteroid in colado.
        var bar = asteroid.GetComponentInChildren<HealthBar>();
        Assert.Same(asteroid.gameObject, bar.colado);
        // The bar's x scale is the share of health left, so half health gives 0.5.
        asteroid.healthAmount = asteroid.healthStart / 2;
        Host.Step();
        Assert.Equal(0.5f, bar.transform.localScale.x, 3);
        // Two steps let the destroy and the clean-up of its bar and arrow go through; no arrow may
        // be left aiming at nothing.
        Object.Destroy(asteroid.gameObject);
        Host.Step();
        Host.Step();
        Assert.True(bar == null);
        Assert.DoesNotContain(Tagged("arrow"), arrow => arrow.GetComponent<Targetindicator>().target == null);

        // With the whole level health spawned and every hostile gone, the level counts as cleared
        // and the saved level becomes 2.
        Level.TotalLevelHealth = Level.maxLevelHealth;
        foreach (var hostile in Tagged("asteroide")) Object.Destroy(hostile);
        Host.Run(0.1f);
        Assert.True(Level.level_complete);
        Assert.Equal(2, SaveLoadData.instance.level);
        // Four seconds later the round waits for a tap again. The two taps start level 2, whose
        // max health is 90, 20 more than level 1's.
        Host.Run(4);
        Assert.Equal("Tap to start", Tmp("txtTextScreen"));
        Tap();
        Host.Step();
        Tap();
        Assert.Equal("Max Health= 90", Tmp("maxHealthLevel"));
        // The reopened save still holds level 2, so the rise was written to disk.
        TestHost.Restart(folder);
        Host.Run(0.5f);
        Assert.Equal(2, SaveLoadData.instance.level);
    }

    [Fact]
    public void MissileAndEnemyBulletTakeHealthAndARammingAsteroidTakes50()
    {
        EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns
        // The reference is kept so the ship can still be read and set after Player no longer finds
        // it.
        var ship = Ship;
        ship.healthAmount = 500;
        // The missile starts six units above the ship and homes in within a second. Its hit takes
        // the armory's level-1 missile damage and leaves an explosion.
        var missile = Spawn(Level.missil, new Vector3(0, -5, 1));
        RunUntil(() => missile == null, 1);
        Assert.Equal(500 - GameObject.Find("ArmoryManager").GetComponent<ArmoryManager>().dano_enemy__missil_level1, ship.healthAmount);
        Assert.NotEmpty(Named("explosion(Clone)"));

        // closest starts above any distance in play, so the first frame sets it.
        float health = ship.healthAmount, closest = 100;
        var enemy = Spawn(Level.Enemy2, new Vector3(0, 5, 1));
        Host.Step();
        enemy.GetComponent<EnemyControl>().healthAmount = 1000; // outlives the ship's fire
        // At most 200 steps (4 s), stopping at the first loss of health. The loss must be exactly
        // 100 while Enemy2 stays more than 3 units away, so the damage came from its shot and not
        // from contact.
        for (int frame = 0; frame < 200 && ship.healthAmount == health; frame++)
        {
            Host.Step();
            closest = Mathf.Min(closest, Vector2.Distance(enemy.transform.position, Player.transform.position));
        }
        Assert.Equal(health - 100, ship.healthAmount);
        Assert.True(closest > 3, "Enemy2 came within " + closest);

        health = ship.healthAmount;
        Object.Destroy(enemy);
        // The rock starts 1.2 units above the ship and touches it within two steps. Despite its
        // health of 10 the rock is destroyed, and the ship loses 50.
        var rock = Rock(Level.asteroid_level0, Player.transform.position + new Vector3(0, 1.2f, 0), 10);
        Host.Step();
        Host.Step();
        Assert.True(rock == null);
        Assert.Equal(health - 50, ship.healthAmount);

        // A laser is left in flight while the ship dies. The extra step with the laser alive and
        // the ship gone must print no error.
        Spawn(Level.Enemy1.GetComponent<EnemyControl>().laser_enemy1, new Vector3(8, 15, 1));
        Host.Step();
        ship.healthAmount = 0;
        Host.Step();
        Host.Step();
        Assert.Null(Player);
        Host.Step();
        NoErrors();
    }

    [Fact]
    public void PowerUpsShieldGunPowerFreezeDestroyAllAndBioHazzard()
    {
        EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth;
        Pick(Level.Escudo);
        Assert.True(Ship.escudo_ativado);
        Assert.True(Ship.escudo_object.activeSelf);
        // A rock placed this close to the shielded ship is destroyed within two steps.
        var rock = Rock(Level.asteroid_level0, Player.transform.position + new Vector3(0, 2.3f, 0), 10);
        Host.Step();
        Host.Step();
        Assert.True(rock == null);
        Assert.Equal(2, Ship.healthAmount);

        Pick(Level.Gun_power);
        Assert.True(Ship.gunpower_ativado);
        Assert.Equal(1f / 6, Player.GetComponent<CriaTiros>().delay, 4);

        Pick(Level.BioHazzard);
        Assert.Equal("1", Tmp("txtBioHazzard"));
        // One press fires 100 automatic bullets in a single step and uses up the only BioHazzard
        // held.
        Host.ButtonDown("BioHazzard");
        Host.Step();
        Assert.Equal(100, Named("bala(Clone)").Count(shot => shot.GetComponent<MoveBala>().auto));
        Assert.Equal(0, Ship.qtd_biohazzard);

        // The rock moves left at one unit a second, with high health, so only the freeze can stop
        // it.
        var moving = Rock(Level.asteroid_level0, new Vector3(5, 0, 1), 1000);
        moving.GetComponent<Rigidbody2D>().velocity = Vector2.left;
        Pick(Level.Freeze);
        // A Freeze pick-up is counted for later use rather than used at once.
        Host.Run(1);
        Assert.Equal(1, Ship.qtd_freeze);
        Host.ButtonDown("Freeze");
        Host.Step();
        Assert.Equal(0, Ship.qtd_freeze);
        Vector3 frozen = moving.transform.position;
        // The rock is still in place after 4.5 s but moving again within one more second, so the
        // freeze lasts between 4.5 and 5.5 s.
        Host.Run(4.5f);
        Assert.Equal(frozen, moving.transform.position);
        Host.Run(1);
        Assert.NotEqual(frozen, moving.transform.position);

        // A level-2 rock with 1000 health inside the view box gives DestroiTudo a target that
        // shots alone would not kill.
        Rock(Level.asteroid_level2, new Vector3(-5, 5, 1), 1000);
        Pick(Level.Destroi_tudo);
        Host.Run(1);
        Assert.Equal(1, Ship.qtd_destroitudo);
        // Only hostiles inside the view box are counted. Each one cleared must pay a kill and
        // moedas_enemy_abatido coins.
        int kills = Level.abatidos_modo_livre, coins = Level.moedas_modo_livre, hostiles = Tagged("asteroide").Count(InView);
        Host.ButtonDown("DestroiTudo");
        Host.Step();
        Assert.Empty(Tagged("asteroide").Where(InView));
        Assert.Equal(kills + hostiles, Level.abatidos_modo_livre);
        Assert.Equal(coins + hostiles * Level.moedas_enemy_abatido, Level.moedas_modo_livre);

        // By now the shield and gun power have run out, and the shield object is hidden again.
        Host.Run(4.5f);
        Assert.False(Ship.escudo_ativado);
        Assert.False(Ship.escudo_object.activeSelf);
        Assert.False(Ship.gunpower_ativado);
        NoErrors();
    }

    [Fact]
    public void SpaceOrPauseButtonPausesOnlyOnceTheRoundHasStarted()
    {
        EnterRound(tap: false);
        var pause = GameObject.Find("PauseButton").GetComponent<Image>();
        // Before the first tap, neither the space key nor the pause button changes the time scale.
        Host.KeyDown(KeyCode.Space);
        Host.Step();
        TestHost.Click("PauseButton");
        Assert.Equal(1, Time.timeScale);

        Tap();
        Host.Run(3);
        Host.KeyDown(KeyCode.Space);
        Host.Step();
        // Positions are taken right after pausing, to compare after three paused seconds.
        var rocks = Tagged("asteroide").ToDictionary(rock => rock, rock => rock.transform.position);
        Vector3 ship = Player.transform.position;
        Assert.Equal(0, Time.timeScale);
        Assert.True(General.GetPauseState());
        Assert.Equal("imgPlay", pause.sprite.name);
        Assert.True(GameObject.Find("Adsmanager").GetComponent<AdsManager>().banner_visivel);
        float time = Time.time;
        // Presses while paused must not move the ship, and Time.time stands still because
        // timeScale is 0.
        Host.Press(new Vector2(100, 100));
        Host.Step();
        Host.Press(new Vector2(600, 600));
        Host.Run(3);
        Assert.Equal(ship, Player.transform.position);
        Assert.Equal(time, Time.time);
        // The same asteroids must be there, in the same order, each at its saved position.
        Assert.Equal(rocks.Keys, Tagged("asteroide"));
        Assert.All(rocks, rock => Assert.Equal(rock.Value, rock.Key.transform.position));

        Host.Release();
        // Clicking the button again resumes: the time scale returns to 1, the pause sprite comes
        // back and the banner hides.
        TestHost.Click("PauseButton");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("imgPause", pause.sprite.name);
        Assert.False(GameObject.Find("Adsmanager").GetComponent<AdsManager>().banner_visivel);
        NoErrors();
    }

    [Fact]
    public void GameOverOffersRestartAndVideoThenRestartBanksTheRound()
    {
        string folder = EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns: all the level's health is spent
        // The ship's fire kills this health-1 rock at the centre within three seconds, for one
        // kill.
        Rock(Level.asteroid_level0, new Vector3(0, 0, 1), 1);
        Host.Run(3);
        Assert.Equal(1, Level.abatidos_modo_livre);
        // A rock placed on the ship kills it within two steps.
        Rock(Level.asteroid_level0, Player.transform.position, 10);
        Host.Step();
        Host.Step();
        Assert.Null(Player);
        // The round time is read at death, before restart banks it.
        int time = UI.total_time;
        // The panel is not up at 2.2 s and is up by 2.4 s after death. With the whole level health
        // spent, the offer is the top one.
        Host.Run(2.2f);
        Assert.Null(GameObject.Find("restart"));
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("restart"));
        Assert.Equal("$1K Free?", Tmp("txtVideoReward"));

        var save = SaveLoadData.instance;
        // Setting three recorded runs to 1 pulls the averaged adaptive level down to 1 once this
        // short round is recorded.
        save.medicao2 = save.medicao3 = save.medicao4 = 1;
        TestHost.Click("restart");
        Host.Step();
        // Restart banks the kill, the round's coins on top of the starting 5, and the round time
        // as the best free-mode time. Reopening the save shows they were written to disk.
        Assert.Equal(1, save.total_destruidos_freemode);
        Assert.Equal(5 + Level.moedas_enemy_abatido, save.coins);
        Assert.Equal(time, save.max_time_free);
        Assert.Equal(1, save.medicao5);
        Assert.Equal(1, save.nivel_adaptativo);
        Assert.Equal("Tap to start", Tmp("txtTextScreen"));
        Assert.Equal(1, General.nivel_adaptativo);
        TestHost.Restart(folder);
        Host.Run(0.5f);
        Assert.Equal(time, SaveLoadData.instance.max_time_free);
        Assert.Equal(1, SaveLoadData.instance.total_destruidos_freemode);
    }

    // The last layout relabels the buttons the Ok layout hid.
    [Fact]
    public void GameOverDialogsShowTheScoreAndRunTheirCallbacks()
    {
        EnterRound();
        // Two seconds of play before pausing; the score dialog later shows them as "2s".
        Host.Run(2);
        Host.KeyDown(KeyCode.Space);
        Host.Step();
        // The dialog test buttons are clicked while paused. Cancel closes the panel and time runs
        // again.
        TestHost.Click("TestYNC");
        Assert.Equal(new[] { "Yes", "No", "Cancel" }, new[] { "Button1", "Button2", "Button3" }.Select(name => GameObject.Find(name).GetComponentInChildren<TextMeshProUGUI>().text));
        TestHost.Click("Button3");
        Assert.Null(GameObject.Find("ModalPanelObject"));
        Assert.Equal(1, Time.timeScale);

        // The yes/no layout hides the third button, and Yes asks the host to quit.
        TestHost.Click("TestYN");
        Assert.Null(GameObject.Find("Button3"));
        TestHost.Click("Button1");
        Assert.True(Host.QuitRequested);

        // The game is paused again for the score dialog.
        Host.KeyDown(KeyCode.Space);
        Host.Step();
        TestHost.Click("TestOk");
        // The labels are English, the start language TestHost uses by default; the coin label is
        // checked against LocalizationManager.
        Assert.Equal("Kills", Tmp("Abatidos"));
        Assert.Equal(LocalizationManager.instance.GetWord("Moedas"), Tmp("MoedasGanhas"));
        Assert.Equal("Total time", Tmp("TempoTotal"));
        Assert.Equal(Level.abatidos_modo_livre.ToString(), Tmp("txtAbatidos"));
        Assert.Equal(Level.moedas_modo_livre.ToString(), Tmp("txtMoedas"));
        Assert.Equal("2s", Tmp("txtTotalTime"));
        // The OK layout hides Button1; Button2 closes the panel and unpauses.
        Assert.Null(GameObject.Find("Button1"));
        TestHost.Click("Button2");
        Assert.Null(GameObject.Find("ModalPanelObject"));
        Assert.False(General.GetPauseState());
        TestHost.Click("TestYNC");
        Assert.Equal("Cancel", GameObject.Find("Button3").GetComponentInChildren<TextMeshProUGUI>().text);
        NoErrors();
    }
}
