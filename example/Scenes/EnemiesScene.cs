/*
 * The scene "Enemies" (a prototype): the enemies and effects that the free-mode round does not use, each in its own
 * part of space so that they do not meet.
 * - Around the player ("Player", a Cat steered by the axes and the finger, tag Player, at (0, -10)), which the camera
 *   follows (Segue_player): "Monster" turns to it, closes in and fires its bullet (tag projetil); CreateEnemys spawns
 *   monsters near it every 5 s, each with an arrow (Targetindicator) and a health bar (HealthBar).
 * - At (80, 80): the ring of Limites closes in on "cristal", just inside it; at (0, 80) Cria_inimigos spawns crystals
 *   around itself every 1.5 s.
 * - At (40, -40): MeteorShower drops meteors (MoveMeteorShower) onto a black hole (BlackHoleController), whose
 *   explosions also blast what is around them (Raio_explosion).
 * - At (40, 0): a satellite circles its planet (Satelite_rotate). At (-40, 0): a ship (tag spaceship) walks its
 *   waypoints (FollowThePath), chased by a homing meteor (move_meteoro).
 * - Effects placed at the start that remove themselves (explosion_control, font_control, Particula_controls,
 *   moeda_particula_control, Controle_texto_pontos), an asteroid showing its health (LayerControlText), the on-screen
 *   buttons (Controle_botoes, BringToFront), and the scripts that only log or hold values (Angulos, FPSDisplay,
 *   CameraControl, Coroutine_test).
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public static class EnemiesScene
{
    public static void Build()
    {
        var canvas = Kit.Canvas();
        // Created first among the canvas' children: BringToFront moves it last when enabled.
        Kit.Image("BringToFront", canvas).gameObject.AddComponent<BringToFront>();

        // The player and the camera that follows it.
        var player = Body(Kit.Obj("Player", null, "Player", new Vector3(0, -10)), 0.5f, false, true);
        player.AddComponent<Cat>();
        var camera = Kit.Camera();
        camera.gameObject.AddComponent<Segue_player>();
        var cameraControl = camera.gameObject.AddComponent<CameraControl>();
        cameraControl.mainCamera = camera;
        cameraControl.fundo1 = Background("fundo1");
        cameraControl.fundo2 = Background("fundo2");
        cameraControl.fundo3 = Background("fundo3");
        cameraControl.fundo4 = Background("fundo4");
        cameraControl.fundo5 = Background("fundo5");
        cameraControl.planeta = Background("planeta");
        camera.gameObject.AddComponent<FPSDisplay>().fpsText = Kit.Text("fpsText", canvas);

        // Effects.
        var explosion = Kit.Prefab("explosion");
        explosion.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("explosion");
        explosion.AddComponent<explosion_control>();
        Body(explosion, 1f, true, false).AddComponent<Raio_explosion>();
        var particulas = Kit.Prefab("particulas");
        particulas.AddComponent<Particula_controls>();

        // Monsters and their spawner.
        var bullet = Body(Kit.Prefab("bullet", "projetil"), 0.2f, true, false);
        var monster = Body(Kit.Obj("Monster", null, "monster", new Vector3(0, 12)), 0.5f, false, true);
        monster.transform.rotation = Quaternion.Euler(0, 0, 90);
        monster.AddComponent<Monster>().bullet = bullet;
        var enemy = Body(Kit.Prefab("enemy", "monster"), 0.5f, false, true);
        enemy.AddComponent<Monster>().bullet = bullet;
        var creator = Kit.Obj("CreateEnemys").AddComponent<CreateEnemys>();
        creator.enemy = enemy;
        creator.targetIndicator = Kit.Prefab("targetIndicator", "arrow");
        creator.targetIndicator.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("arrow");
        creator.targetIndicator.AddComponent<Targetindicator>();
        creator.HB = Kit.Prefab("HB");
        var bar = Kit.Obj("barra", creator.HB.transform);
        bar.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("barra");
        bar.AddComponent<HealthBar>();

        // The closing ring with a crystal just inside it, and the spawner of crystals beside it.
        var ring = Kit.Obj("Limites", null, null, new Vector3(80, 80));
        ring.AddComponent<EdgeCollider2D>().isTrigger = true;
        ring.AddComponent<Limites>().explosion = explosion;
        var crystal = Body(Kit.Prefab("inimigo"), 0.5f, false, true);
        var spawner = Kit.Obj("Cria_inimigos", null, null, new Vector3(0, 80));
        spawner.transform.localScale = new Vector3(2, 2, 2);
        spawner.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("Cria_inimigos");
        spawner.AddComponent<Cria_inimigos>().inimigo = crystal;
        Body(Kit.Obj("cristal", null, null, new Vector3(80, 90.5f)), 0.5f, false, true);

        // The meteor shower over the black hole.
        var blackHole = Kit.Obj("BlackHoleController", null, null, new Vector3(40, -40));
        blackHole.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("BlackHoleController");
        blackHole.AddComponent<CircleCollider2D>().radius = 3f;
        var field = blackHole.AddComponent<CircleCollider2D>();
        field.radius = 8f;
        field.isTrigger = true;
        var hole = blackHole.AddComponent<BlackHoleController>();
        hole.explosion = explosion;
        hole.tipo = "BlackHole";
        var meteor = Body(Kit.Prefab("meteor_small"), 0.5f, false, true);
        meteor.AddComponent<MoveMeteorShower>();
        Kit.Obj("MeteorShower", null, null, new Vector3(40, -40)).AddComponent<MeteorShower>().meteor_small = meteor;

        // The satellite and its planet.
        var pai = Kit.Obj("pai", null, null, new Vector3(40, 0));
        pai.transform.localScale = new Vector3(4, 4, 4);
        pai.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("pai");
        var satellite = Kit.Obj("Satelite_rotate", null, null, new Vector3(42.4f, 0));
        satellite.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("Satelite_rotate");
        satellite.AddComponent<Satelite_rotate>().pai = pai;

        // The ship on its path and the meteor that hunts it.
        var waypoints = new Transform[4];
        Vector3[] points = { new Vector3(-40, 0), new Vector3(-34, 0), new Vector3(-34, 6), new Vector3(-40, 6) };
        for (int i = 0; i < points.Length; i++) waypoints[i] = Kit.Obj("waypoints" + i, null, null, points[i]).transform;
        var ship = Body(Kit.Obj("FollowThePath", null, "spaceship", points[0]), 0.5f, false, true);
        Kit.SetField(ship.AddComponent<FollowThePath>(), "waypoints", waypoints);
        Body(Kit.Obj("move_meteoro", null, null, new Vector3(-40, -10)), 0.5f, false, true).AddComponent<move_meteoro>();

        // Effects and texts placed at the start.
        Kit.Obj("explosion_control", null, null, new Vector3(-6, 14)).AddComponent<explosion_control>();
        Kit.Obj("Particula_controls", null, null, new Vector3(-6, 13)).AddComponent<Particula_controls>();
        Kit.Obj("moeda_particula_control", null, null, new Vector3(-6, 12)).AddComponent<moeda_particula_control>();
        var points100 = Kit.Text("font_control", canvas);
        points100.text = "+100";
        points100.gameObject.AddComponent<font_control>();
        var points1 = Kit.Tmp("Controle_texto_pontos", canvas);
        points1.text = "+1";
        points1.gameObject.AddComponent<Controle_texto_pontos>();

        var asteroid = Kit.Obj("asteroide", null, "asteroide", new Vector3(-6, 6));
        asteroid.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("asteroide");
        asteroid.AddComponent<Rigidbody2D>().gravityScale = 0;
        var asteroide = asteroid.AddComponent<Asteroide>();
        asteroide.healthStart = 2500;
        asteroide.explosion = explosion;
        asteroide.particulas = particulas;
        var health = Kit.Obj("vida", asteroid.transform, null, asteroid.transform.position);
        health.AddComponent<MeshRenderer>();
        health.AddComponent<TextMesh>();
        health.AddComponent<LayerControlText>();

        // A hold button at the bottom right of the screen (UI positions are in pixels).
        var button = Kit.Image("Controle_botoes", canvas);
        button.transform.position = new Vector3(620, 120);
        button.rectTransform.sizeDelta = new Vector2(160, 160);
        button.gameObject.AddComponent<Controle_botoes>();
        Kit.Obj("Angulos").AddComponent<Angulos>();
        Kit.Obj("Coroutine_test").AddComponent<Coroutine_test>();
    }

    // A sprite with a circle collider and, if `moves`, a floating body (no gravity in space).
    static GameObject Body(GameObject go, float radius, bool trigger, bool moves)
    {
        if (go.GetComponent<SpriteRenderer>() == null) go.AddComponent<SpriteRenderer>().sprite = Kit.Sprite(go.name);
        var collider = go.AddComponent<CircleCollider2D>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        if (moves) go.AddComponent<Rigidbody2D>().gravityScale = 0;
        return go;
    }

    static GameObject Background(string name)
    {
        var go = Kit.Obj(name, null, null, new Vector3(0, 0, 100));
        go.AddComponent<MeshRenderer>().material = Kit.Material(name);
        return go;
    }
}
