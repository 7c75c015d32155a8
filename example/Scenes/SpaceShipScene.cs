/*
 * The free-mode round ("SpaceShip"), built as its scene and prefabs would have been wired in the inspector: the
 * managers the scripts find by name, the 30 player ships, the hostiles and their shots, the pick-ups, effects,
 * backgrounds and the HUD on the canvas. Art is blank; colliders are sized for play in the view of x -9..9, y -16..16.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Builds the "SpaceShip" scene in one call to Build, which Scenes.RegisterAll registers under that
/// name. The private helpers below give each object its renderer, collider, optional body and
/// layer.
/// </summary>
public static class SpaceShipScene
{
    // Layers of the project's physics settings: the scripts name the ship's (14) and the hostiles' (18), which spawn
    // ignoring the pick-ups' (12); the player's shots (13) and the pick-ups pass through the shield (15).
    const int PickupLayer = 12, ShotLayer = 13, ShipLayer = 14, ShieldLayer = 15, HostileLayer = 18;

    /// <summary>
    /// The order of steps matters. Effects and pick-ups come first because hostiles, shots, shields
    /// and power-ups take them as fields. Hostiles come before LevelManager is filled, and ships
    /// before GeneralManager's nave fields are set.
    /// </summary>
    public static void Build()
    {
        Kit.Camera();
        // These two layer pairs are told to ignore each other in the global Physics2D matrix, so
        // they stay ignored after this scene until something sets them again.
        Physics2D.IgnoreLayerCollision(ShotLayer, ShieldLayer, true);
        Physics2D.IgnoreLayerCollision(PickupLayer, ShieldLayer, true);

        // Effects and pick-ups.
        var explosion = Kit.Prefab("explosion");
        // This one explosion object is handed to every asteroid, missile, laser, enemy, power-up,
        // ship, shield and AtivaPowerUps below.
        explosion.AddComponent<explosion_control>();
        var particulas = Kit.Prefab("particulas");
        particulas.AddComponent<Particula_controls>();
        // The points text keeps only its TextMeshProUGUI component in the variable. MoedaControl
        // receives that component, not the GameObject, as texto.
        var points = Kit.Prefab("pontos").AddComponent<TextMeshProUGUI>();
        points.gameObject.AddComponent<Controle_texto_pontos>();
        // The coin is a trigger on the pick-up layer with no Rigidbody2D, because the last
        // argument is false, like the power-ups below.
        var moeda = Body(Kit.Prefab("moeda"), 0.6f, true, PickupLayer, false);
        moeda.AddComponent<AudioSource>();
        moeda.AddComponent<MoedaControl>().texto = points;
        var magnet = Kit.Prefab("MagnetObject");

        // The player's bullet is a floating trigger body on the shot layer. It is handed to every
        // ship's CriaTiros as the object it instantiates.
        var bala = Body(Kit.Prefab("bala"), 0.2f, true, ShotLayer);
        bala.AddComponent<MoveBala>();
        // hb is a standalone health-bar object given to LevelManager. Hostile builds a separate
        // bar as a child of each hostile.
        var hb = HealthBarPrefab(Kit.Prefab("HB"));
        var arrow = Kit.Prefab("targetIndicatorEnemy", "arrow");
        arrow.AddComponent<SpriteRenderer>();
        // The arrow is passed to LevelManager as targetIndicatorEnemy.
        arrow.AddComponent<Targetindicator>();

        // Hostiles.
        var asteroids = new GameObject[4];
        // Collider radius by asteroid size, smallest first. For example, size 2 builds
        // "asteroid_level2" with a radius of 1.2.
        float[] radius = { 0.5f, 0.8f, 1.2f, 1.6f };
        for (int size = 0; size < 4; size++)
        {
            // Each asteroid knows the shared explosion, particles and coin, and its own size index
            // in tamanho.
            var asteroid = Hostile(Kit.Prefab("asteroid_level" + size, "asteroide"), radius[size]);
            asteroid.AddComponent<AudioSource>();
            var asteroide = asteroid.AddComponent<Asteroide>();
            asteroide.explosion = explosion;
            asteroide.particulas = particulas;
            asteroide.moeda = moeda;
            asteroide.tamanho = size;
            // Each asteroid gets a child "vida" carrying a TextMesh with its MeshRenderer, plus
            // LayerControlText.
            var health = Kit.Obj("vida", asteroid.transform);
            health.AddComponent<MeshRenderer>();
            health.AddComponent<TextMesh>();
            health.AddComponent<LayerControlText>();
            asteroids[size] = asteroid;
        }
        // A second pass is needed because each Asteroide refers to asteroid objects that the first
        // loop had not yet built. Only sizes 0 to 2 are assigned here.
        foreach (var asteroid in asteroids)
        {
            var asteroide = asteroid.GetComponent<Asteroide>();
            asteroide.asteroide_level0 = asteroids[0];
            asteroide.asteroide_level1 = asteroids[1];
            asteroide.asteroide_level2 = asteroids[2];
        }

        // The homing missile is a hostile with a 0.4 radius and its own health bar.
        var missil = Hostile(Kit.Prefab("missil", "missil"), 0.4f);
        missil.AddComponent<HomingMissile>().explosion = explosion;

        var lasers = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The enemy lasers "laser_enemy1".."laser_enemy5" are floating triggers on layer 0,
            // Unity's Default layer, not the shot layer. The shot-versus-shield rule above
            // therefore does not cover them.
            lasers[i] = Body(Kit.Prefab("laser_enemy" + (i + 1)), 0.2f, true, 0);
            var bullet = lasers[i].AddComponent<Bullet>();
            bullet.explosion = explosion;
            bullet.particulas = particulas;
        }
        var enemies = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // For example, i = 2 gives the prefab "Enemy3" and an Enemy_type of "Enemy3". Every
            // enemy gets all five lasers and a fireRate of 2.
            enemies[i] = Hostile(Kit.Prefab("Enemy" + (i + 1), "enemy"), 1f);
            var enemy = enemies[i].AddComponent<EnemyControl>();
            enemy.Enemy_type = "Enemy" + (i + 1);
            enemy.fireRate = 2f;
            enemy.explosion = explosion;
            enemy.laser_enemy1 = lasers[0];
            enemy.laser_enemy2 = lasers[1];
            enemy.laser_enemy3 = lasers[2];
            enemy.laser_enemy4 = lasers[3];
            enemy.laser_enemy5 = lasers[4];
        }

        // Power-ups are kept by key so the LevelManager fields below can pick them by name. For
        // example, "freeze" builds "powerup_freeze".
        var powerups = new System.Collections.Generic.Dictionary<string, GameObject>();
        foreach (var name in new[] { "biohazzard", "destroi_tudo", "escudo", "extra_health", "extra_speed", "magnet", "gun_power", "freeze" })
        {
            // A power-up is a trigger with no body on the pick-up layer, so it passes the shield
            // like the coin.
            var powerup = Body(Kit.Prefab("powerup_" + name, "powerup"), 0.8f, true, PickupLayer, false);
            var script = powerup.AddComponent<PowerUps>();
            script.explosion = explosion;
            script.MagnetObject = magnet;
            powerups[name] = powerup;
        }

        // The managers the scripts find by name.
        var general = Kit.Obj("GeneralManager").AddComponent<GeneralManager>();
        var level = Kit.Obj("LevelManager").AddComponent<LevelManager>();
        var ui = Kit.Obj("UIManager").AddComponent<UIManager>();
        Kit.Obj("ArmoryManager").AddComponent<ArmoryManager>();
        Kit.Obj("AdaptativeManager").AddComponent<DificuldadeAdaptativa>();
        // The coin effect prefab goes to AdsManager, which instantiates it when a rewarded video
        // pays out.
        var coinEffect = Kit.Prefab("moeda_particula");
        coinEffect.AddComponent<moeda_particula_control>();
        Kit.Obj("Adsmanager").AddComponent<AdsManager>().moeda_particula = coinEffect;
        Kit.Obj("ToggleControl");
        Kit.Obj("Limite");

        // The ships: nave1_1 .. nave10_3, each with its shield.
        var ships = new GameObject[30];
        // variant encodes the family and member. i / 3 + 1 is the family 1..10 and i % 3 + 1 is
        // the member 1..3. For example, i = 0 gives "1_1", i = 4 gives "2_2" and i = 29 gives
        // "10_3".
        for (int i = 0; i < 30; i++)
        {
            string variant = (i / 3 + 1) + "_" + (i % 3 + 1);
            // A ship is a solid, non-trigger circle of radius 1 with a floating Rigidbody2D on the
            // ship layer. Every ship gets a maxSpeed of 10.
            var ship = Body(Kit.Prefab("nave" + variant, "Player"), 1f, false, ShipLayer);
            var spaceship = ship.AddComponent<Spaceship>();
            spaceship.tipo = "spaceship" + variant;
            spaceship.maxSpeed = 10;
            spaceship.explosion = explosion;
            // The shield is a child of the ship, so it follows it. It is a radius-2 trigger
            // without its own Rigidbody2D on the shield layer, and it starts inactive until
            // Spaceship turns it on.
            var shield = Body(Kit.Obj("escudo_object", ship.transform), 2f, true, ShieldLayer, false);
            shield.AddComponent<Escudo>().explosion = explosion;
            shield.SetActive(false);
            spaceship.escudo_object = shield;
            var tiros = ship.AddComponent<CriaTiros>();
            tiros.bala = bala;
            // 13 is the sound index that CriaTiros hands to AudioManager as laser. It equals
            // ShotLayer only by chance and is not a layer.
            tiros.laser = 13;
            ships[i] = ship;
        }
        // Ship nave n_m sits at ships[3 * (n - 1) + (m - 1)]. For example, nave4_2 is ships[10].
        general.nave1_1 = ships[0]; general.nave1_2 = ships[1]; general.nave1_3 = ships[2];
        general.nave2_1 = ships[3]; general.nave2_2 = ships[4]; general.nave2_3 = ships[5];
        general.nave3_1 = ships[6]; general.nave3_2 = ships[7]; general.nave3_3 = ships[8];
        general.nave4_1 = ships[9]; general.nave4_2 = ships[10]; general.nave4_3 = ships[11];
        general.nave5_1 = ships[12]; general.nave5_2 = ships[13]; general.nave5_3 = ships[14];
        general.nave6_1 = ships[15]; general.nave6_2 = ships[16]; general.nave6_3 = ships[17];
        general.nave7_1 = ships[18]; general.nave7_2 = ships[19]; general.nave7_3 = ships[20];
        general.nave8_1 = ships[21]; general.nave8_2 = ships[22]; general.nave8_3 = ships[23];
        general.nave9_1 = ships[24]; general.nave9_2 = ships[25]; general.nave9_3 = ships[26];
        general.nave10_1 = ships[27]; general.nave10_2 = ships[28]; general.nave10_3 = ships[29];
        general.explosion = explosion;

        // Backgrounds: one quad and one planet of each set is shown.
        general.Quad1 = Background("Quad1", false); general.Quad2 = Background("Quad2", false);
        general.Quad3 = Background("Quad3", false); general.Quad4 = Background("Quad4", false);
        general.Quad5 = Background("Quad5", false);
        general.PlanetaFundo1 = Background("PlanetaFundo1", true); general.PlanetaFundo2 = Background("PlanetaFundo2", true);
        general.PlanetaFundo3 = Background("PlanetaFundo3", true); general.PlanetaFundo4 = Background("PlanetaFundo4", true);
        general.PlanetaFundo5 = Background("PlanetaFundo5", true); general.PlanetaFundo6 = Background("PlanetaFundo6", true);
        general.PlanetaFundo7 = Background("PlanetaFundo7", true); general.PlanetaFundo8 = Background("PlanetaFundo8", true);
        general.Planeta1 = Planet("Planeta1"); general.Planeta2 = Planet("Planeta2"); general.Planeta3 = Planet("Planeta3");
        general.Planeta4 = Planet("Planeta4"); general.Planeta5 = Planet("Planeta5"); general.Planeta6 = Planet("Planeta6");
        general.Planeta7 = Planet("Planeta7");

        // centro is an object placed at the world origin.
        level.centro = Kit.Obj("centro", null, null, Vector3.zero);
        level.moedas_enemy_abatido = 1;
        // asteroid_small and asteroid_big are the same objects as asteroid_level0 and
        // asteroid_level3, not extra prefabs.
        level.asteroid_small = asteroids[0];
        level.asteroid_big = asteroids[3];
        level.asteroid_level0 = asteroids[0];
        level.asteroid_level1 = asteroids[1];
        level.asteroid_level2 = asteroids[2];
        level.asteroid_level3 = asteroids[3];
        level.targetIndicatorEnemy = arrow;
        level.HB = hb;
        level.Enemy1 = enemies[0];
        level.Enemy2 = enemies[1];
        level.Enemy3 = enemies[2];
        level.Enemy4 = enemies[3];
        level.missil = missil;
        level.BioHazzard = powerups["biohazzard"];
        level.Destroi_tudo = powerups["destroi_tudo"];
        level.Escudo = powerups["escudo"];
        level.Extra_health = powerups["extra_health"];
        level.Extra_speed = powerups["extra_speed"];
        level.Freeze = powerups["freeze"];
        level.Gun_power = powerups["gun_power"];
        level.Magnet = powerups["magnet"];

        // The canvas: HUD texts, the power-up charges, the pause, restart, upgrades and video buttons.
        var canvas = Kit.Canvas();
        level.totalhealthLevel = Kit.Tmp("totalhealthLevel", canvas);
        level.maxHealthLevel = Kit.Tmp("maxHealthLevel", canvas);
        level.numberEnemys = Kit.Tmp("numberEnemys", canvas);
        ui.textoTempo = Kit.Tmp("textoTempo", canvas);
        ui.textoTap = Kit.Tmp("txtTextScreen", canvas);
        // TextoGame and UIManager share one TMP text, so both write to the same label.
        Kit.Obj("TextoGame").AddComponent<TextoGame>().txtTextScreen = ui.textoTap;

        var powers = Kit.Obj("AtivaPowerUps").AddComponent<AtivaPowerUps>();
        powers.explosion = explosion;
        powers.moeda = moeda;
        powers.weapom = bala;
        // Each power-up button carries its charge text as a child.
        powers.btn_freeze = Kit.Image("btn_freeze", canvas);
        powers.txtFreeze = Kit.Tmp("txtFreeze", powers.btn_freeze.transform);
        powers.btn_destroi_tudo = Kit.Image("btn_destroi_tudo", canvas);
        powers.txtDestroiTudo = Kit.Tmp("txtDestroiTudo", powers.btn_destroi_tudo.transform);
        powers.btn_biohazzard = Kit.Image("btn_biohazzard", canvas);
        powers.txtBioHazzard = Kit.Tmp("txtBioHazzard", powers.btn_biohazzard.transform);

        general.imgPause = Kit.Sprite("imgPause");
        general.imgPlay = Kit.Sprite("imgPlay");
        // GeneralManager keeps only the pause button's Image, next to the imgPause and imgPlay
        // sprites.
        general.PauseButton = Kit.Button("PauseButton", canvas, general.Pause).GetComponent<Image>();
        // The restart button starts inactive, and its videoReward child with it.
        general.restart = Kit.Button("restart", canvas, general.restart_UI);
        general.restart.gameObject.SetActive(false);
        general.Upgrades = Kit.Button("Upgrades", canvas, general.LoadUpgrades);
        // The video offer rides on the restart button: it shows with it, so DefineBonus can find its text.
        general.videoReward = Kit.Button("videoReward", general.restart.transform, general.VideoReward);
        Kit.Tmp("txtVideoReward", general.videoReward.transform);

        // The game-over dialog and the buttons that open it.
        var modal = Kit.Obj("ModalFimJogoManager", canvas).AddComponent<ModalFimJogoManager>();
        var panel = Kit.Obj("ModalPanelObject", modal.transform);
        modal.ModalPanelObject = panel;
        modal.Title = Kit.Tmp("Title", panel.transform);
        modal.Question = Kit.Tmp("Question", panel.transform);
        modal.Button1 = Kit.Button("Button1", panel.transform);
        modal.Button2 = Kit.Button("Button2", panel.transform);
        modal.Button3 = Kit.Button("Button3", panel.transform);
        foreach (var button in new[] { modal.Button1, modal.Button2, modal.Button3 }) Kit.Tmp("Text", button.transform);
        modal.Abatidos = Kit.Tmp("Abatidos", panel.transform);
        modal.MoedasGanhas = Kit.Tmp("MoedasGanhas", panel.transform);
        modal.TempoTotal = Kit.Tmp("TempoTotal", panel.transform);
        modal.txtAbatidos = Kit.Tmp("txtAbatidos", panel.transform);
        modal.txtTotalTime = Kit.Tmp("txtTotalTime", panel.transform);
        modal.txtMoedas = Kit.Tmp("txtMoedas", panel.transform);
        panel.SetActive(false);

        Kit.Obj("DisplayManager", canvas).AddComponent<DisplayManager>();
        // GeneralManager keeps the ModalFimJogo's GameObject. The six test buttons below call its
        // Test methods.
        var fimJogo = Kit.Obj("modalfimjogo").AddComponent<ModalFimJogo>();
        general.modalfimjogo = fimJogo.gameObject;
        fimJogo.InformationIcon = Kit.Sprite("InformationIcon");
        fimJogo.ProgramIcon = Kit.Sprite("ProgramIcon");
        Kit.Button("TestOk", canvas, fimJogo.TestOk);
        Kit.Button("TestYN", canvas, fimJogo.TestYN);
        Kit.Button("TestOkCancel", canvas, fimJogo.TestOkCancel);
        Kit.Button("TestYNC", canvas, fimJogo.TestYNC);
        Kit.Button("TestYNCI", canvas, fimJogo.TestYNCI);
        Kit.Button("TestOkIcon", canvas, fimJogo.TestOkIcon);
    }

    // A sprite with a 2D body and a circle collider; the body floats (no gravity in space).
    static GameObject Body(GameObject go, float radius, bool trigger, int layer, bool rigidbody = true)
    {
        // The layer is set first, and the object comes back so calls can be chained. When
        // rigidbody is false the collider has no body of its own, as with the coin, the power-ups
        // and the shield.
        go.layer = layer;
        go.AddComponent<SpriteRenderer>();
        if (rigidbody) go.AddComponent<Rigidbody2D>().gravityScale = 0;
        var collider = go.AddComponent<CircleCollider2D>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        return go;
    }

    // A hostile body with its own health bar riding along (child 0 of its bar holds HealthBar).
    static GameObject Hostile(GameObject go, float radius)
    {
        Body(go, radius, false, HostileLayer);
        // The bar is a new child "HB" of the hostile. Its child 0 is the "barra" that
        // HealthBarPrefab adds, and colado links that HealthBar back to its hostile.
        HealthBarPrefab(Kit.Obj("HB", go.transform)).transform.GetChild(0).GetComponent<HealthBar>().colado = go;
        return go;
    }

    /// <summary>
    /// The bar gets one child, "barra", carrying the sprite and HealthBar. The bar itself is
    /// returned, not the child.
    /// </summary>
    static GameObject HealthBarPrefab(GameObject bar)
    {
        var child = Kit.Obj("barra", bar.transform);
        child.AddComponent<SpriteRenderer>();
        child.AddComponent<HealthBar>();
        return bar;
    }

    // A background quad or far planet scrolling with the ship's motion.
    static GameObject Background(string name, bool planeta)
    {
        // planeta only changes the depth: 50 for a far planet and 100 for a quad.
        var go = Kit.Obj(name, null, null, new Vector3(0, 0, planeta ? 50 : 100));
        var renderer = go.AddComponent<MeshRenderer>();
        renderer.material = Kit.Material(name);
        // MoveQuad gets the renderer whose material it works on, and runs and repeats from the
        // start.
        var quad = go.AddComponent<MoveQuad>();
        quad.rend = renderer;
        quad.executa = true;
        quad.repeat = true;
        quad.planeta = planeta;
        quad.divisor = 20;
        return go;
    }

    static GameObject Planet(string name)
    {
        var go = Kit.Obj(name, null, "planeta", new Vector3(0, 10, 40));
        go.AddComponent<SpriteRenderer>();
        return go;
    }
}
