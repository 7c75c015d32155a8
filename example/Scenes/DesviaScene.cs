/*
 * The scene "Desvia" (a prototype): ControleObjetos on the camera sends meteors (AcaoObj, with an arrow and a health
 * bar each) in from around the view; the player's press, drag and release draws a line that deflects them
 * (DrawPhysicsLine) and a swipe from the lower half launches a projectile (ControleProjetil); a tap on a meteor scores
 * 100 (ControleTap); the planet counts the meteors that hit it (DestroiAsteroide).
 */
using UnityEngine;
using UnityEngine.UI;

public static class DesviaScene
{
    public static void Build()
    {
        var camera = Kit.Camera();
        var canvas = Kit.Canvas();
        Kit.Text("GameOver", canvas).enabled = false;
        Kit.Obj("AdsManager").AddComponent<AdsManager>();

        var explosion = Kit.Prefab("explosion");
        explosion.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("explosion");
        explosion.AddComponent<explosion_control>();
        var particulas = Kit.Prefab("particulas");
        particulas.AddComponent<Particula_controls>();
        var point = Kit.Prefab("point_inst").AddComponent<Text>();
        point.gameObject.AddComponent<font_control>();

        var objects = camera.gameObject.AddComponent<ControleObjetos>();
        objects.scene_name = "Desvia";
        objects.asteroid = Meteor("asteroid", 1f, explosion, particulas, point);
        objects.asteroid_big = Meteor("asteroid_big", 2f, explosion, particulas, point);
        objects.targetIndicator = Kit.Prefab("targetIndicator", "arrow");
        objects.targetIndicator.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("arrow");
        objects.targetIndicator.AddComponent<Targetindicator>();
        objects.HB = Kit.Prefab("HB");
        var bar = Kit.Obj("bar", objects.HB.transform);
        bar.AddComponent<HealthBar>();
        bar.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("bar");

        var planet = Kit.Obj("Planeta", null, "planeta", new Vector3(0, -10));
        planet.transform.localScale = new Vector3(5, 5, 5);
        planet.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("planeta");
        planet.AddComponent<CircleCollider2D>().radius = 0.5f;
        var hits = planet.AddComponent<DestroiAsteroide>();
        hits.explosion = explosion;
        hits.particulas = particulas;

        var player = Kit.Obj("Player", null, "Player", Vector3.zero);
        player.AddComponent<DrawPhysicsLine>().material = Kit.Material("linha");
        var launcher = player.AddComponent<ControleProjetil>();
        launcher.fireRate = 0.5f;
        launcher.projetil = Kit.Prefab("projetil", "projetil");
        launcher.projetil.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("projetil");
        launcher.projetil.AddComponent<CircleCollider2D>().radius = 0.2f;
        launcher.projetil.AddComponent<Rigidbody2D>().gravityScale = 0;
        launcher.projetil.AddComponent<Destroi_projetil>();
    }

    // A meteor prefab (tag asteroide) of diameter `scale` that flies in from outside the view (Asteroide, which also
    // holds the health its bar shows), lives 5 s (AcaoObj) and scores when tapped (ControleTap).
    static GameObject Meteor(string name, float scale, GameObject explosion, GameObject particulas, Text point)
    {
        var meteor = Kit.Prefab(name, "asteroide");
        meteor.transform.localScale = new Vector3(scale, scale, scale);
        meteor.AddComponent<SpriteRenderer>().sprite = Kit.Sprite(name);
        meteor.AddComponent<CircleCollider2D>().radius = 0.5f;
        meteor.AddComponent<Rigidbody2D>().gravityScale = 0;
        var flight = meteor.AddComponent<Asteroide>();
        flight.criado_fora_tela = true;
        flight.healthStart = 100 * scale;
        var action = meteor.AddComponent<AcaoObj>();
        action.explosion = explosion;
        action.particulas = particulas;
        Kit.FillSlots(action);
        var tap = meteor.AddComponent<ControleTap>();
        tap.particulas = particulas;
        tap.point_inst = point;
        return meteor;
    }
}
