/*
 * Builds a world with block and tree spawners, a dragon with a separate head, a player and a
 * fire-breath object. It then sends Awake to all of them, then Start, updates only the dragon 200
 * times, delivers one particle hit on the player, and prints the active blocks per type, the
 * dragon's position and the player's health.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does Unity's part: lays out the scene and runs it.
public static class Program {
  public static void Main (string[] args) {
    // The scene list is static, so without this a second call, as in the tests, would keep the
    // earlier objects for lookups.
    GameObject.scene.Clear();
    Overlord.type = Enum.Parse<WorldType>(args.FirstOrDefault() ?? "Forest");

    GameObject world = new(), dragon = new(), head = new();
    world.AddComponent<Spawner>();
    world.AddComponent<TreeSpawner>().TheTreeProfiles = [
      new() { spacing = 4, bushes = true, trees = true },
      new() { spacing = 2, palms = true }
    ];
    Player player = new GameObject().AddComponent<Player>();
    player.transform.position = new(16, 12, 16);
    dragon.transform.position = new(4, 14, 4);
    dragon.AddComponent<Rigidbody>();
    Dragon script = dragon.AddComponent<Dragon>();
    head.AddComponent<DragonHead>();
    // The Dragon fields are private, so reflection is used to set them.
    void Set (string field, object value) =>
      typeof(Dragon).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    Set("head", head);
    Set("floatDist", 3f);
    FireBreath fire = new GameObject().AddComponent<FireBreath>();
    fire.damage = 5;

    foreach (string message in new[] { "Awake", "Start" })
      foreach (GameObject o in GameObject.scene.ToArray())
        o.SendMessage(message);
    for (int i = 0; i < 200; i++)
      dragon.SendMessage("Update");
    fire.gameObject.SendMessage("OnParticleCollision", player.gameObject);

    foreach (var type in TreeSpawner.world.blocks.Cast<Block>().Where(b => b.gameObject.activeSelf).GroupBy(b => b.typeName))
      Console.WriteLine($"{type.Key}: {type.Count()}");
    Vector3 p = dragon.transform.position;
    Console.WriteLine($"dragon at {p.x:F1} {p.y:F1} {p.z:F1}, health {player.health}");
  }
}
