/*
 * A grid cell; GetLocalPos maps (7,3,12) in chunk (1,0,2) to (2,3,2).
 */
using UnityEngine;

public class Block : MonoBehaviour {
  public string typeName;
  internal Chunk chunk;

  public Chunk getChunk () { return chunk; }

  public Vector3 GetLocalPos () { return transform.position - chunk.index * 5; }

  public void SetBlock (string type) { typeName = type; }
}
