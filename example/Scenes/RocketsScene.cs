/*
 * The scene "Rockets" (a prototype): three rocket launches side by side in the game's view. "Launcher" climbs from the
 * ground ("chao") under its thrust, its gravity weakening with height, and a press on it boosts it while chances
 * remain (Launcher); "rocket" floats until each press anywhere gives it one upward push (Launch); "Launcher3D" is a 3D
 * rocket climbing off "planeta" with its own gravity, turning about the world's up axis, with "cam2" following it and
 * the main camera ("cam") moved below it once it passes a height of 200 (Launcher3D).
 */
using UnityEngine;

public static class RocketsScene
{
    public static void Build()
    {
        var cam = Kit.Camera(16f, "cam");

        var chao = Kit.Obj("chao", null, null, new Vector3(0, -15));
        chao.transform.localScale = new Vector3(18, 1, 1);
        chao.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("chao");
        var launcher = Rocket("Launcher", new Vector3(-4, -13)).AddComponent<Launcher>();
        launcher.chao = chao;
        launcher.thrust = 12;

        // Launch's rocket floats in space: only the presses move it.
        var rocket = Rocket("rocket", new Vector3(4, -13));
        rocket.GetComponent<Rigidbody2D>().gravityScale = 0;
        Kit.Obj("Launch").AddComponent<Launch>().rocket = rocket;

        var planeta = Kit.Obj("planeta", null, null, new Vector3(0, 0, 50));
        planeta.AddComponent<MeshRenderer>().material = Kit.Material("planeta");
        var rocket3D = Kit.Obj("Launcher3D", null, null, new Vector3(0, 0, 50));
        rocket3D.AddComponent<MeshRenderer>().material = Kit.Material("rocket3D");
        rocket3D.AddComponent<Rigidbody>();
        var launcher3D = rocket3D.AddComponent<Launcher3D>();
        launcher3D.planeta = planeta;
        launcher3D.thrust = 12;
        launcher3D.cam = cam;
        launcher3D.cam2 = Kit.Obj("cam2", null, null, new Vector3(0, -25, 0)).AddComponent<Camera>();
    }

    // A 2D rocket of 1 x 3 units whose collider takes presses.
    static GameObject Rocket(string name, Vector3 position)
    {
        var rocket = Kit.Obj(name, null, null, position);
        rocket.AddComponent<SpriteRenderer>().sprite = Kit.Sprite(name);
        rocket.AddComponent<BoxCollider2D>().size = new Vector2(1, 3);
        rocket.AddComponent<Rigidbody2D>();
        return rocket;
    }
}
