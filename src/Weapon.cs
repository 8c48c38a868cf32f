/*
 * Holds a weapon's damage, knockback and hit delay; GetStats packs them into x, y, z.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

	public float damage = 1;
	public float knockback;
	public float hitDelay = 0.5f;

	public Vector3 GetStats ( ) {
		return new Vector3(damage, knockback, hitDelay);
	}

}
