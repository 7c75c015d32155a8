/*
 * The scene "Osmos" (a prototype): the player's cell ("osmos", tag Player) is pushed away from a press (touch) and
 * trades size with the cells (tag cell) it overlaps (Osmos); Cells_move pulls every cell toward it; the camera eases
 * out as it grows (PinchZoom_Pan). JoyControl and VirtualJoystick are the on-screen stick.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public static class OsmosScene
{
    public static void Build()
    {
        var control = Kit.Obj("touch").AddComponent<touch>();
        var camera = Kit.Camera(5f);
        var zoom = camera.gameObject.AddComponent<PinchZoom_Pan>();
        zoom.camera1 = camera;
        var canvas = Kit.Canvas();
        zoom.joystick = Stick("joystick", canvas, new Vector3(120, 120)).AddComponent<Joystick>();
        zoom.joyC = Kit.Obj("joyC").AddComponent<JoyControl>();

        var osmos = Cell("osmos", "Player", Vector3.zero, 1f);
        osmos.GetComponent<CircleCollider2D>().isTrigger = true;
        osmos.AddComponent<Osmos>();

        Cell("cell1", "cell", new Vector3(-2f, 2f), 0.5f).AddComponent<Cells_move>();
        Cell("cell2", "cell", new Vector3(2f, -3f), 0.6f).AddComponent<Cells_move>();
        Cell("cell3", "cell", new Vector3(2.5f, 4f), 0.4f).AddComponent<Cells_move>();
        Cell("cell4", "cell", new Vector3(-2.5f, -4.5f), 1.8f).AddComponent<Cells_move>();

        control.scene_name = "Osmos";
        control.osmos = osmos;
        control.camera1 = camera;
        control.VirtualJoystick = Stick("VirtualJoystick", canvas, new Vector3(600, 120)).AddComponent<VirtualJoystick>();
    }

    // An on-screen stick: an image on the canvas at a screen pixel.
    static GameObject Stick(string name, Transform canvas, Vector3 pixel)
    {
        var stick = Kit.Image(name, canvas).gameObject;
        stick.transform.position = pixel;
        return stick;
    }

    // A round cell of diameter 1 at `scale`, floating (no gravity).
    static GameObject Cell(string name, string tag, Vector3 position, float scale)
    {
        var cell = Kit.Obj(name, null, tag, position);
        cell.transform.localScale = new Vector3(scale, scale, scale);
        cell.AddComponent<SpriteRenderer>().sprite = Kit.Sprite(name);
        cell.AddComponent<CircleCollider2D>().radius = 0.5f;
        cell.AddComponent<Rigidbody2D>().gravityScale = 0;
        return cell;
    }
}
