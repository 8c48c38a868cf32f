/*
 * Scatters vegetation over the world surface: Spawn walks columns in random steps of 2 or 3, takes
 * each column's height from the Perlin function, and on grass or sand randomly places bushes,
 * trees or palms that the profile picked by Overlord.type allows. Awake must run first, since it
 * copies the inspector profiles into the static array Spawn reads, and world must already be set.
 */
using UnityEngine;

public class TreeSpawner : MonoBehaviour {

  private static int spacing = 14;
  private static int seed = 1729;

  public static Spawner world;

  public TreeProfile[] TheTreeProfiles;
  static TreeProfile[] treeProfiles;

  void Awake() { treeProfiles = TheTreeProfiles; }

  public static void Spawn() {
    TreeProfile t = treeProfiles[(int)Overlord.type];
    spacing = t.spacing;
    // Columns run from 2 to chunksX*5 - 2, keeping a 2-block margin at each end.
    for (int x = 2; x < world.chunksX * 5 - 2; x += Random.Range(2, 4)) {
      for (int z = 2; z < world.chunksZ * 5 - 2; z += Random.Range(2, 4)) {
        int y = (int)ChunkBlocks.GetPerlinValue(x, z);
        Block top = world.GetBlock(x, y, z);
        Block above = world.GetBlock(x, y + 1, z);
        if (top != null) {
          // Random.Range(0, spacing) excludes spacing, so a column passes with chance 1/spacing;
          // of those, two in three get a bush and one in three a tree.
          if (top.typeName == "grass" && Random.Range(0, spacing) == 1) {
            if (Random.Range(0, 3) != 1) {
              if (t.bushes)
                SpawnBush(above);
            } else {
              if (t.trees)
                SpawnTree(above);
            }
          } else if (top.typeName == "sand" && above.typeName != "water4" && Random.Range(0, spacing) == 1) {
            if (t.palms)
              SpawnPalmTree(above);
          }
        }
      }
    }
  }

  static void SpawnTree(Block origin) {
    BlockChange tree = StructureManager.GetStructure("tree");
    Chunk treechunk = origin.getChunk();
    // The first part goes into this chunk and the second into the neighbour at (0,-1,0), both at
    // the same local position.
    Vector3 pos = origin.GetLocalPos() + new Vector3(-2, 0, -2);
    treechunk.ApplyAlternateChanges(tree, pos, 0);
    BlockChange treept2 = StructureManager.GetStructure("tree pt 2");
    Chunk chunk2 = treechunk.GetNearChunk(new Vector3(0, -1, 0));
    chunk2.ApplyAlternateChanges(treept2, pos, 0);
  }
  static void SpawnBush(Block origin) {
    origin.SetBlock("bush");
    origin.gameObject.SetActive(true);
  }
  static void SpawnPalmTree(Block origin) {
    int i = Random.Range(0, 4);
    BlockChange tree = StructureManager.GetStructure("palm tree 1");
    Chunk treechunk = origin.getChunk();
    Vector3 pos = origin.GetLocalPos() + new Vector3(-2, 0, -2);
    switch (i) {
      case 0:
        pos += new Vector3(0, 0, -1);
        break;
      case 1:
        pos += new Vector3(-1, 0, 0);
        break;
      case 2:
        pos += new Vector3(0, 0, 1);
        break;
      case 3:
        pos += new Vector3(1, 0, 0);
        break;
    }
    treechunk.ApplyAlternateChanges(tree, pos, i);
    BlockChange treept2 = StructureManager.GetStructure("palm tree 2");
    Chunk chunk2 = treechunk.GetNearChunk(new Vector3(0, -1, 0));
    chunk2.ApplyAlternateChanges(treept2, pos, i);
  }
}
