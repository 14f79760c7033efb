/*
 * Builds scene objects in code. Obj creates a GameObject, places it at z 0, then parents, tags and
 * layers it, and Off, Label, Sprite and Prefab build on it. The extension methods Add, Box and
 * Tappable return the object or the new component, so the scene builders chain them. Add runs its
 * optional setter once on the new component before handing it back.
 */
using System;
using UnityEngine;

/// <summary>Shorthands for making scene objects in code, as a scene file would hold them.</summary>
public static class Build
{
    public static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = null, string layer = null)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        // The parent is set after the position, and Unity keeps the world position when a parent
        // is assigned, so x and y are world coordinates. A muzzle at 298 under a boss at 300
        // therefore sits 2 units left of it.
        go.transform.parent = parent == null ? null : parent.transform;
        if (tag != null) go.tag = tag;
        if (layer != null) go.layer = LayerMask.NameToLayer(layer);
        return go;
    }

    /// <summary>An object that starts inactive.</summary>
    public static GameObject Off(string name, GameObject parent = null, float x = 0f, float y = 0f)
    {
        var go = Obj(name, parent, x, y);
        go.SetActive(false);
        return go;
    }

    public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
    {
        var component = go.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    public static GameObject Box(this GameObject go, float width, float height, float centerX = 0f, float centerY = 0f, bool trigger = false)
    {
        go.Add<BoxCollider2D>(b => { b.size = new Vector2(width, height); b.center = new Vector2(centerX, centerY); b.isTrigger = trigger; });
        return go;
    }

    public static GameObject Tappable(this GameObject go)
    {
        go.Add<BoxCollider>();
        return go;
    }

    public static UILabel Label(string name, GameObject parent, bool active = true)
    {
        var go = active ? Obj(name, parent) : Off(name, parent);
        return go.Add<UILabel>();
    }

    public static UISprite Sprite(string name, GameObject parent)
    {
        return Obj(name, parent).Add<UISprite>();
    }

    public static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>A template outside the scene, for Instantiate.</summary>
    public static GameObject Prefab(string name, Action<GameObject> make)
    {
        var go = Obj(name);
        make(go);
        return Engine.Prefab(go);
    }
}
