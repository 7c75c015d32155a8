/*
 * Helpers the scene builders share: they create objects, buttons, texts and blank art the way an inspector
 * would have wired them (see ../shared/SCENES.md).
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public static class Kit
{
    // A scene object named `name`, under `parent` if given, with tag and position.
    public static GameObject Obj(string name, Transform parent = null, string tag = null, Vector3? position = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        if (tag != null) go.tag = tag;
        if (position.HasValue) go.transform.position = position.Value;
        return go;
    }

    // An object outside the scene that Instantiate copies; children are made with Obj(name, prefab.transform).
    public static GameObject Prefab(string name, string tag = null)
    {
        var go = Host.CreatePrefab(name);
        if (tag != null) go.tag = tag;
        return go;
    }

    // A button (Image + Button) whose onClick runs `onClick`; named after the field that holds it or the method it runs.
    public static Button Button(string name, Transform parent, UnityAction onClick = null)
    {
        var go = Obj(name, parent);
        go.AddComponent<Image>();
        var button = go.AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    public static Text Text(string name, Transform parent) => Obj(name, parent).AddComponent<Text>();

    public static TextMeshProUGUI Tmp(string name, Transform parent) => Obj(name, parent).AddComponent<TextMeshProUGUI>();

    public static Image Image(string name, Transform parent) => Obj(name, parent).AddComponent<Image>();

    // The canvas the UI hangs under (tag "canvas", as the scripts look it up).
    public static Transform Canvas(string name = "Canvas")
    {
        var go = Obj(name, null, "canvas");
        go.AddComponent<Canvas>();
        return go.transform;
    }

    // The game's view: an orthographic camera at (0, 0, -10) tagged MainCamera.
    public static Camera Camera(float orthographicSize = 16f, string name = "Main Camera")
    {
        var camera = Obj(name, null, "MainCamera", new Vector3(0, 0, -10)).AddComponent<Camera>();
        camera.orthographicSize = orthographicSize;
        return camera;
    }

    // Blank art: a sprite, a sound or a material with nothing in it.
    public static Sprite Sprite(string name) => new Sprite { name = name };
    public static AudioClip Clip(string name) => new AudioClip { name = name };
    public static Material Material(string name) => new Material { name = name };

    public static AudioClip[] Clips(string name, int count)
    {
        var clips = new AudioClip[count];
        for (int i = 0; i < count; i++) clips[i] = Clip(name + i);
        return clips;
    }

    // Sets a private [SerializeField] field, as the inspector does.
    public static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

    // Fills every public component slot of `behaviour` left empty with a child object named after the field that
    // carries a component of the field's type: for slots the scripts only write to.
    public static void FillSlots(MonoBehaviour behaviour)
    {
        foreach (var field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!typeof(Component).IsAssignableFrom(field.FieldType) || field.GetValue(behaviour) as Component != null) continue;
            var child = Obj(field.Name, behaviour.transform);
            var component = field.FieldType == typeof(Transform) ? child.transform : child.AddComponent(field.FieldType);
            field.SetValue(behaviour, component);
        }
    }
}
