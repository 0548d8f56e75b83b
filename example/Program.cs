/*
 * Builds a small scene of game objects, sends Awake and Start to every object once, then treats
 * each line of standard input as one frame. In each frame, words that name keys mark those keys as
 * pressed. A word that names a trigger object puts the player's collider inside it. FixedUpdate,
 * the trigger messages and Update then go out in that order, and destroyed objects are dropped
 * before one status line is printed.
 */
using System;
using System.Linq;
using UnityEngine;

// Plays the engine's part: builds the scene, then runs one frame for each line of standard input.
public static class Program
{
  public static void Main()
  {
    var text = new GameObject("text");
    text.tag = "utext";
    var guiText = text.AddComponent<GUIText>();
    var camera = new GameObject("camera");
    Camera.main = camera.AddComponent<Camera>();
    var keys = new GameObject("keys").AddComponent<KeyInput>();
    keys.Lights = new GameObject("scene lights");
    keys.Decals = new GameObject("decals");
    keys.Camera_Effects = camera.AddComponent<SSAOEffect>();
    var battery = new GameObject("lights").AddComponent<LightActivator>();
    battery.Lights = new GameObject("battery");
    battery.Lights.SetActive(false);
    battery.open_clip = new AudioClip { name = "switch" };
    var door = new GameObject("door").AddComponent<Open_Door>();
    door.door = new GameObject("panel").transform;
    door.door.position = new Vector3(-5, 0, 0);
    door.open_clip = new AudioClip { name = "door" };
    var pickup = new GameObject("pickup");
    pickup.AddComponent<Destroythis>();
    var player = new GameObject("player");
    player.tag = "Player";
    var collider = player.AddComponent<Collider>();
    var triggers = new[] { battery.gameObject, door.gameObject, pickup };
    // The keys in KeyCode's order.
    var keyWords = new[] { "1", "2", "3", "e" };
    GameObject inside = null;

    void Send(string message) => GameObject.Scene.ForEach(g => g.SendMessage(message));

    Send("Awake");
    Send("Start");
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      var words = line.ToLower().Split(' ');
      // The pressed set is emptied every frame, so a key counts only in the line that names it.
      Input.Pressed.Clear();
      foreach (var word in words)
      {
        // The index doubles as the KeyCode value: for example "3" gives 2, which is Alpha3. Words
        // that are not keys give -1 and are skipped.
        var key = Array.IndexOf(keyWords, word);
        if (key >= 0)
        {
          Input.Pressed.Add((KeyCode)key);
        }
      }
      Send("FixedUpdate");
      // Only the first match in the triggers array counts, so "door lights" enters the battery
      // object.
      var next = triggers.FirstOrDefault(t => words.Contains(t.name));
      // Exit and Enter are sent only when the trigger changes, with Exit first. A line naming no
      // trigger leaves the current one.
      if (next != inside)
      {
        inside?.SendMessage("OnTriggerExit", collider);
        next?.SendMessage("OnTriggerEnter", collider);
        inside = next;
      }
      inside?.SendMessage("OnTriggerStay", collider);
      Send("Update");
      // This runs after Update, so an object destroyed this frame is already gone from the scene
      // when the line below checks it.
      GameObject.EndFrame();
      Console.WriteLine($"lights {keys.Lights.activeSelf}, decals {keys.Decals.activeSelf}, effects {keys.Camera_Effects.enabled}, battery {battery.Lights.activeSelf}, door {door.door.position.x:0.00}, pickup {GameObject.Scene.Contains(pickup)}, \"{guiText.text}\"");
    }
  }
}
