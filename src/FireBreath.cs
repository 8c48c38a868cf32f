/*
 * Deals the set damage to a Player hit by this object's particles.
 */
using UnityEngine;

public class FireBreath : MonoBehaviour {
  public int damage = 0;
  void OnParticleCollision(GameObject other) {
    Player hurtable = other.GetComponent<Player>();
    if (hurtable != null) {
      hurtable.Damage(damage);
    }
  }
}
