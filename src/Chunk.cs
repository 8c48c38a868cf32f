/*
 * Fills one 5×5×5 region of the spawner's shared block grid with terrain blocks. It finds
 * neighbouring chunks through that grid and stamps a possibly turned structure onto it, skipping
 * cells outside the grid.
 */
using UnityEngine;

public class Chunk {
  public Vector3 index;
  Spawner world;

  public Chunk (Spawner world, Vector3 index) {
    this.world = world;
    this.index = index;
    for (int i = 0; i < 125; i++) {
      // x varies fastest: i = 37 gives the offset (2, 2, 1).
      Vector3 p = index * 5 + new Vector3(i % 5, i / 5 % 5, i / 25);
      Block block = new GameObject().AddComponent<Block>();
      block.chunk = this;
      block.transform.position = p;
      block.SetBlock(ChunkBlocks.GetBlockType(p));
      block.gameObject.SetActive(block.typeName != "air");
      // The spawner must have allocated blocks before any chunk is built.
      world.blocks[(int)p.x, (int)p.y, (int)p.z] = block;
    }
  }

  public Chunk GetNearChunk (Vector3 direction) {
    Vector3 p = (index + direction) * 5;
    return world.GetBlock((int)p.x, (int)p.y, (int)p.z)?.getChunk();
  }

  // Offsets turn a quarter turn a turn about the footprint's middle.
  public void ApplyAlternateChanges (BlockChange change, Vector3 pos, int turns) {
    foreach (var pair in change) {
      Vector3 p = pair.Key;
      for (int i = 0; i < turns; i++)
        p = new Vector3(p.z, p.y, 4 - p.x);
      p += index * 5 + pos;
      Block block = world.GetBlock((int)p.x, (int)p.y, (int)p.z);
      block?.SetBlock(pair.Value);
      block?.gameObject.SetActive(true);
    }
  }
}
