/*
 * On Start, builds a grid of 5-block chunks, by default 4×3×4 chunks or 20×15×20 blocks, then
 * hands itself to TreeSpawner.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
  public int chunksX = 4, chunksY = 3, chunksZ = 4;
  public Block[,,] blocks;

  void Start () {
    blocks = new Block[chunksX * 5, chunksY * 5, chunksZ * 5];
    for (int x = 0; x < chunksX; x++)
      for (int y = 0; y < chunksY; y++)
        for (int z = 0; z < chunksZ; z++)
          new Chunk(this, new Vector3(x, y, z));
    // This runs after every cell is filled, so TreeSpawner sees a complete grid.
    TreeSpawner.world = this;
    TreeSpawner.Spawn();
  }

  public Block GetBlock (int x, int y, int z) {
    // Out-of-range coordinates, such as x = 20 by default, give null instead of throwing.
    return x >= 0 && y >= 0 && z >= 0 && x < chunksX * 5 && y < chunksY * 5 && z < chunksZ * 5 ? blocks[x, y, z] : null;
  }
}
