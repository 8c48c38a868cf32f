/*
 * Loads a structure file from the Structures folder beside the program into a BlockChange.
 */
using System.IO;
using UnityEngine;

public static class StructureManager {
  // A block a line: "x y z type".
  public static BlockChange GetStructure (string name) {
    BlockChange change = new BlockChange();
    foreach (string line in File.ReadAllLines(System.AppContext.BaseDirectory + "Structures/" + name + ".txt")) {
      string[] p = line.Split(' ');
      // A repeated coordinate keeps its last type; a blank or short line throws.
      change[new Vector3(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]))] = p[3];
    }
    return change;
  }
}
