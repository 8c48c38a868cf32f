/*
 * Health starts at 100; Damage subtracts it with no lower bound.
 */
using UnityEngine;

public class Player : MonoBehaviour {
  public int health = 100;

  public void Damage (int amount) {
    health -= amount;
  }
}
