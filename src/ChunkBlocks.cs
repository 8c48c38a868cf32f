/*
 * Derives each cell's terrain type from a noise height map of its x and z.
 */
using UnityEngine;

public static class ChunkBlocks {
  const int waterLevel = 6;

  public static float GetPerlinValue (float x, float z) {
    return 5 + 5 * Mathf.PerlinNoise(x * 0.3f, z * 0.3f);
  }

  public static string GetBlockType (Vector3 pos) {
    int top = (int)GetPerlinValue(pos.x, pos.z);
    if (pos.y < top) return "dirt";
    if (pos.y == top) return top <= waterLevel ? "sand" : "grass";
    // With top 5, y 6 is water4 and y 7 is air.
    return pos.y <= waterLevel ? "water4" : "air";
  }
}
