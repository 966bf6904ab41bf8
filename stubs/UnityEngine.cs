// Stand-in for the Unity engine, which these machines lack: only the members that
// src/EnemyAi.cs and the example call. Vector math is System.Numerics'.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine;

public class Object
{
    public static implicit operator bool(Object o) => o is not null;
    /// <summary>
    /// Removal is immediate here, so GetComponent then gives null at once; Unity defers destruction
    /// to the end of the frame.
    /// </summary>
    public static void Destroy(Component c) => c.gameObject.components.Remove(c);
}

public class GameObject : Object
{
    static readonly List<GameObject> all = [];
    public string tag;
    public Transform transform = new();
    public List<Component> components = [];
    public GameObject(string tag = "") { this.tag = tag; all.Add(this); }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
}

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { }
public class CapsuleCollider : Component { }
public class SerializeField : Attribute { }

public static class Time { public static float deltaTime; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

// Keeps the parameters that were set; the example says which state tag is current.
public class Animator : Component
{
    public Dictionary<string, object> parameters = [];
    public string stateTag = "";
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetInteger(string name, int value) => parameters[name] = value;
    /// <summary>
    /// The layer argument is ignored here, unlike Unity, which reads that layer's state.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new(stateTag);
}

public record struct AnimatorStateInfo(string tag)
{
    public bool IsTag(string name) => tag == name;
}

public static class MathExtensions
{
    extension(Quaternion)
    {
        // Forward is +Z and up is +Y.
        public static Quaternion LookRotation(Vector3 forward) =>
            Quaternion.CreateFromRotationMatrix(Matrix4x4.CreateWorld(Vector3.Zero, -forward, Vector3.UnitY));
    }
}
