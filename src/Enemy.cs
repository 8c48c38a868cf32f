/*
 * Finds the Player on Start and sees it only within sightRange, 20 by default, judged by distance
 * alone.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
  protected Player target;

  [SerializeField] private float sightRange = 20;

  protected void Start () {
    target = FindObjectOfType<Player>();
  }

  protected void Update () {
  }

  protected bool CanSeeTarget (Transform eye) {
    return target != null && (target.transform.position - eye.position).magnitude <= sightRange;
  }
}
