// Stand-in for the Unity engine: only what src/ and example/ call; example/ plays the host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Alpha1, Alpha2, Alpha3, E }

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public struct Vector3
{
  public float x, y, z;

  public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

  public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public class Object
{
  public string name;
  private static List<GameObject> destroyed = new();

  // Called to remove an object; it stays in the scene until the frame ends.
  public static void Destroy(GameObject obj) => destroyed.Add(obj);

  // Called by the host when a frame ends.
  public static void EndFrame()
  {
    GameObject.Scene.RemoveAll(destroyed.Contains);
    destroyed.Clear();
  }
}

public class GameObject : Object
{
  public static List<GameObject> Scene = new();
  public string tag;
  public Transform transform;
  public bool activeSelf { get; private set; } = true;
  private List<Component> components = new();

  public GameObject(string name)
  {
    this.name = name;
    Scene.Add(this);
    transform = AddComponent<Transform>();
  }

  public void SetActive(bool value) => activeSelf = value;

  public T AddComponent<T>() where T : Component, new()
  {
    var component = new T { gameObject = this };
    components.Add(component);
    return component;
  }

  public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

  public static GameObject FindGameObjectWithTag(string tag) => Scene.Find(g => g.tag == tag);

  // Called to run the method of that name on each component that has one.
  public void SendMessage(string methodName, object value = null)
  {
    foreach (var component in components)
    {
      var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
    }
  }
}

public class Component : Object
{
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public string tag => gameObject.tag;

  public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName);
}

public class Transform : Component
{
  public Vector3 position;
}

public class Behaviour : Component
{
  public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
}

public class Collider : Component
{
}

public class GUIText : Behaviour
{
  public string text = string.Empty;
}

public class Camera : Behaviour
{
  public static Camera main;
}

public class AudioClip : Object
{
}

public static class AudioSource
{
  // Called to play a clip; with no sound device it is written to the console.
  public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("plays " + clip.name);
}

public static class Input
{
  public static HashSet<KeyCode> Pressed = new();

  public static bool GetKeyDown(KeyCode key) => Pressed.Contains(key);
}
