// Stand-in for the Unity engine: only what the scripts and the example use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class ScriptableObject { }
public class Texture2D { }
public enum QueryTriggerInteraction { Ignore }
public struct RaycastHit { public float distance; }
/// <summary>
/// Fixed here, unlike Unity, where deltaTime is each frame's measured duration.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Random {
  static System.Random random = new();
  public static int Range (int min, int max) => random.Next(min, max);
}

public static class Mathf {
  public const float Infinity = float.PositiveInfinity;
  /// <summary>
  /// A sine product within 0..1, unlike Unity's gradient Perlin noise.
  /// </summary>
  public static float PerlinNoise (float x, float y) =>
    (float)(Math.Sin(x + Math.Cos(y)) * Math.Sin(y + Math.Cos(x)) + 1) / 2;
}

public struct Vector3 {
  public float x, y, z;
  public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
  public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
  /// <summary>
  /// A zero vector yields NaN here, while Unity leaves it as zero.
  /// </summary>
  public void Normalize () => this = this * (1 / magnitude);
  public static Vector3 operator + (Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
  public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
  public static Vector3 operator * (Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
  public static Vector3 operator * (float f, Vector3 a) => a * f;
}

// Held as the direction it faces.
public struct Quaternion {
  public Vector3 forward;
  public static readonly Quaternion identity = LookRotation(new(0, 0, 1));
  public static Quaternion LookRotation (Vector3 forward) {
    forward.Normalize();
    return new() { forward = forward };
  }
  public static Quaternion Slerp (Quaternion a, Quaternion b, float t) => LookRotation(a.forward * (1 - t) + b.forward * t);
}

public class Transform {
  public Vector3 position;
  public Quaternion rotation = Quaternion.identity;
  public Quaternion localRotation { get => rotation; set => rotation = value; }
  public Vector3 up => new(0, 1, 0);
  public void LookAt (Vector3 point) => rotation = Quaternion.LookRotation(point - position);
}

public class Object {
  /// <summary>
  /// Searches inactive objects too, unlike Unity's default, which skips them.
  /// </summary>
  public static T FindObjectOfType<T> () => GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class Component : Object {
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public T GetComponent<T> () => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component {
  public void MovePosition (Vector3 position) => transform.position = position;
  public void MoveRotation (Quaternion rotation) => transform.rotation = rotation;
}

public class GameObject {
  public static List<GameObject> scene = new();
  public Transform transform = new();
  public bool activeSelf = true;
  List<Component> components = new();

  public GameObject () => scene.Add(this);
  public void SetActive (bool value) => activeSelf = value;
  public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

  public T AddComponent<T> () where T : Component, new() {
    T c = new T { gameObject = this };
    components.Add(c);
    return c;
  }

  public void SendMessage (string name, params object[] args) {
    foreach (Component c in components)
      c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
  }
}

public static class Physics {
  // Every active object is a unit cube; rays go down.
  public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask, QueryTriggerInteraction query) {
    hit = new() { distance = maxDistance };
    foreach (GameObject o in GameObject.scene) {
      Vector3 p = origin - o.transform.position;
      if (o.activeSelf && Math.Abs(p.x) <= 0.5f && Math.Abs(p.z) <= 0.5f && p.y >= 0.5f && p.y - 0.5f < hit.distance)
        hit.distance = p.y - 0.5f;
    }
    return hit.distance < maxDistance;
  }
}
