// The rules of the free-mode round and its mended slips (the homing missile's is held by SpaceShipTests'
// MissileAndEnemyBulletTakeHealthAndARammingAsteroidTakes50).
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static SpaceShipTests;

public class SpaceShipRuleTests
{
    /// <summary>
    /// Reads a private int instance field by reflection so the test can check values the class does
    /// not expose; the name must match the field exactly, spelling included, and the field must
    /// hold an int for the cast to work.
    /// </summary>
    static int Private(object target, string field) => (int)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    /// <summary>
    /// The rows fit a max health of 50 + 20 × level: 50 + 20 × 1 = 70 and 50 + 20 × 100 = 2050, and
    /// SpaceShipTests sees 90 at level 2. The shot rate of 3 and damage of 1 come out the same at
    /// both levels.
    /// </summary>
    [Theory]
    [InlineData(1, 70, 1, 8, 1, 5)]
    [InlineData(100, 2050, 51, 404, 5, 12)]
    public void LevelSetsHealthStartHealthSizeAndObjectCaps(int level, int maxHealth, int minStart, int maxStart, int maxSize, int maxObjects)
    {
        TestHost.Start();
        Host.Run(3);
        // Set once the menu is up and before freeGame, so the round's LevelManager reads it when
        // the scene starts.
        SaveLoadData.instance.level = level;
        TestHost.Click("freeGame");
        Host.Run(2);
        Assert.Equal(level, Level.level);
        Assert.Equal(maxHealth, Level.maxLevelHealth);
        Assert.Equal(minStart, Private(Level, "minStartHealth"));
        Assert.Equal(maxStart, Private(Level, "maxStartHelth"));
        Assert.Equal(maxSize, Private(Level, "maxSize"));
        Assert.Equal(maxObjects, Private(Level, "maxObjects"));
        Assert.Equal(3, Level.time_shoot);
        Assert.Equal(1, Level.dano);
    }

    // A missile gets the health and damage of the saved adaptive level.
    [Fact]
    public void MissileHealthAndDamageFollowTheSavedAdaptiveLevel()
    {
        TestHost.Start();
        Host.Run(3);
        // Saved before the scene loads, so the armory's level-4 values are the ones the missile
        // must carry.
        SaveLoadData.instance.nivel_adaptativo = 4;
        TestHost.Click("freeGame");
        Host.Run(2);
        Tap();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns
        Ship.healthAmount = 500;
        var armory = GameObject.Find("ArmoryManager").GetComponent<ArmoryManager>();
        var missile = Spawn(Level.missil, new Vector3(0, -5, 1)).GetComponent<HomingMissile>();
        // One step lets the new missile set itself up before its health is read.
        Host.Step();
        Assert.Equal(armory.missil_energy_level4, missile.healthStart);
        RunUntil(() => missile == null, 1);
        Assert.Equal(500 - armory.dano_enemy__missil_level4, Ship.healthAmount);
    }

    [Fact]
    public void AdaptiveLevelGradesTheTimeAndAveragesTheLastFiveRuns()
    {
        EnterRound(tap: false);
        var adaptive = GameObject.Find("AdaptativeManager").GetComponent<DificuldadeAdaptativa>();
        var save = SaveLoadData.instance;
        // The expectations fit each time being graded 1 to 5 in turn, recorded as the newest of
        // medicao1..5, and answered with the rounded average of those five. For example, the sixth
        // call's 1000 s joins 2, 3, 4, 5 as a 5, and (2 + 3 + 4 + 5 + 5) / 5 = 3.8 rounds to 4,
        // which is also saved.
        Assert.Equal(new[] { 3, 2, 2, 3, 3 }, new[] { 29, 30, 60, 120, 240 }.Select(adaptive.DefineNivelAdapativo));
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { save.medicao1, save.medicao2, save.medicao3, save.medicao4, save.medicao5 });
        Assert.Equal(4, adaptive.DefineNivelAdapativo(1000));
        Assert.Equal(4, save.nivel_adaptativo);
    }

    // The reward must match the "$500 Free?" offer for 70 % to 90 % of the level's health spent.
    // The game over is set up once, so the offer stays as it was made.
    [Fact]
    public void VideoOfferAndRewardFollowTheShareOfTheLevelSpent()
    {
        // Each pass restarts on a fresh save, so no offer carries over. At level 1, 80 % is 70 ×
        // 80 / 100 = 56 in integer arithmetic.
        foreach (var (percent, offer, reward) in new[] { (10, "$100 Free?", 100), (30, "$200 Free?", 200), (60, "$300 Free?", 300), (80, "$500 Free?", 500), (95, "$1K Free?", 1000) })
        {
            EnterRound();
            // The ship dies first and the spent share is set 0.1 s later. The panel comes up about
            // 2.5 s after death and takes the share as it stands then; SpaceShipTests finds it
            // absent at 2.2 s and shown at 2.4 s.
            Ship.healthAmount = 0;
            Host.Run(0.1f);
            Level.TotalLevelHealth = Level.maxLevelHealth * percent / 100;
            Host.Run(2.4f);
            Assert.Equal(offer, Tmp("txtVideoReward"));
            Assert.Equal(reward, GameObject.Find("Adsmanager").GetComponent<AdsManager>().reward);
        }
        // With the share now zero, the text staying at $1K shows the offer is not worked out
        // again.
        Level.TotalLevelHealth = 0;
        Host.Run(2.5f);
        Assert.Equal("$1K Free?", Tmp("txtVideoReward"));
    }

    [Fact]
    public void PickUpsStopAtTheirCapsAndARepeatedPickUpRestartsItsTimer()
    {
        EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns
        // Six picks go past the cap, so the count stops at max_qtd_biohazzard.
        for (int i = 0; i < 6; i++) Pick(Level.BioHazzard);
        Assert.Equal(Ship.max_qtd_biohazzard, Ship.qtd_biohazzard);
        Pick(Level.Escudo);
        Pick(Level.Gun_power);
        Pick(Level.Magnet);
        // Six seconds after the first picks the magnet is still on, and a second shield pick
        // restarts only the shield's timer.
        Host.Run(6);
        Assert.True(Ship.magnet_ativado);
        Pick(Level.Escudo);
        // Twelve seconds after the first picks, gun power and magnet are off and the magnet object
        // is gone. The restarted shield is still on, six seconds into its new run.
        Host.Run(6);
        Assert.True(Ship.escudo_ativado);
        Assert.False(Ship.gunpower_ativado);
        Assert.False(Ship.magnet_ativado);
        Assert.Null(GameObject.Find("MagnetObject(Clone)"));
        // 4.1 s more puts the restarted shield past 10 s, by which time it has ended.
        Host.Run(4.1f);
        Assert.False(Ship.escudo_ativado);
    }

    // An enemy that came into view and flies out of it is removed.
    [Fact]
    public void AnEnemyLeavingTheViewIsRemoved()
    {
        EnterRound();
        Level.TotalLevelHealth = Level.maxLevelHealth; // no more spawns
        Ship.healthAmount = 500;
        var enemy = Spawn(Level.Enemy1, new Vector3(0, 5, 1));
        // The first step is taken inside the view, so the enemy has been seen before it leaves.
        Host.Step();
        // High health keeps the ship's fire from killing it, so only leaving the view can remove
        // it.
        enemy.GetComponent<EnemyControl>().healthAmount = 1000;
        enemy.transform.position = new Vector3(0, 20, 1);
        Host.Step();
        Host.Step();
        Assert.True(enemy == null);
    }

    // EnemyControl.Start picks laser_enemy k+1 for case k, so laser_enemy2 is fired too.
    [Fact]
    public void EnemiesFireEachOfTheirFiveLasers()
    {
        EnterRound();
        // A 10 × 5 grid: x = -8 + (i % 10) × 1.8 runs from -8 to 8.2, and y = 4 + (i / 10) × 2.2
        // runs from 4 to 12.8. All 50 enemies are inside the view box, and the test expects each
        // of the five laser types to appear within 2.1 s.
        for (int i = 0; i < 50; i++) Spawn(Level.Enemy1, new Vector3(-8 + i % 10 * 1.8f, 4 + i / 10 * 2.2f, 1));
        Host.Run(2.1f);
        Assert.All(Enumerable.Range(1, 5), k => Assert.NotEmpty(Named("laser_enemy" + k + "(Clone)")));
    }
}
