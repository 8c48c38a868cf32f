/*
 * Runs the example program and checks its results: planting by world type, the dragon's chase,
 * hover height and aim, fire damage that reaches only the player, and how a weapon packs its
 * stats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the scripts keep static state.
public class Tests {
  /// <summary>
  /// Every grid cell with the type, whether active or not.
  /// </summary>
  static Block[] Blocks (string type) => TreeSpawner.world.blocks.Cast<Block>().Where(b => b.typeName == type).ToArray();
  static T Find<T> () => Object.FindObjectOfType<T>();

  [Fact]
  public void TreeSpawnerPlantsByWorldType () {
    Program.Main(["Desert"]);
    Assert.Empty(Blocks("bush").Concat(Blocks("wood")));
    Program.Main(["Forest"]);
    Assert.Empty(Blocks("palm"));
    Assert.NotEmpty(Blocks("bush").Concat(Blocks("wood")));
    foreach (Block bush in Blocks("bush")) {
      Vector3 p = bush.transform.position;
      Assert.True(bush.gameObject.activeSelf);
      Assert.Equal("grass", TreeSpawner.world.GetBlock((int)p.x, (int)p.y - 1, (int)p.z).typeName);
    }
  }

  [Fact]
  public void DragonChasesFloatsAndAims () {
    Program.Main([]);
    Transform dragon = Find<Dragon>().transform, player = Find<Player>().transform, head = Find<DragonHead>().transform;
    Assert.True((player.position - dragon.position).magnitude < 4);
    Physics.Raycast(dragon.position, new(0, -1, 0), out RaycastHit hit, Mathf.Infinity, -5, QueryTriggerInteraction.Ignore);
    // Program set floatDist to 3, so the ground below should lie 2 to 4 units down.
    Assert.InRange(hit.distance, 2, 4);
    Assert.Equal(Quaternion.LookRotation(player.position - head.position), head.rotation);
    // This puts the player over 100 units away, so the next update must reset the head.
    player.position = new(100, 0, 100);
    Find<Dragon>().gameObject.SendMessage("Update");
    Assert.Equal(Quaternion.identity, head.localRotation);
  }

  [Fact]
  public void FireBreathHurtsOnlyThePlayer () {
    Program.Main([]);
    Find<FireBreath>().gameObject.SendMessage("OnParticleCollision", new GameObject());
    // Program's own hit already took 5 from 100; the unrelated object must not lower it further.
    Assert.Equal(95, Find<Player>().health);
  }

  [Fact]
  public void WeaponPacksStats () {
    Weapon weapon = new GameObject().AddComponent<Weapon>();
    weapon.knockback = 2;
    Assert.Equal(new Vector3(1, 2, 0.5f), weapon.GetStats());
  }
}
