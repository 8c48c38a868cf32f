/*
 * Makes an enemy hover above the ground and, while it sees its target, move flat toward it, turn
 * its body and aim its head; both hooks run Enemy's versions first, and Start caches the Rigidbody
 * Update moves.
 */
using UnityEngine;

public class Dragon : Enemy {

  Rigidbody body;

  [SerializeField] private float speed = 5;
  [SerializeField] private float floatDist;
  [SerializeField] private GameObject head;

  void Start () {
    base.Start();
    body = GetComponent<Rigidbody>();
  }

  void Update () {
    base.Update();
    float y = transform.position.y - GetHeight() + floatDist;
    Vector3 newpos = transform.position;
    if (GetHeight() > 0) {
      // Steps by (floatDist - height) per second along transform.up: at height 5 with floatDist 3
      // it sinks 2 units/s.
      newpos = transform.position + (y - transform.position.y) * transform.up * Time.deltaTime;
      body.MovePosition(newpos);
    }

    if (CanSeeTarget(transform)) {
      Vector3 movedir = target.transform.position - transform.position;
      movedir = new Vector3(movedir.x, 0, movedir.z);
      // Caps the per-second horizontal step at speed.
      if (movedir.magnitude > speed) {
        movedir.Normalize();
        movedir *= speed;
      }

      body.MovePosition(newpos + movedir * Time.deltaTime);
      Quaternion headRot = Quaternion.LookRotation(movedir);
      body.MoveRotation(Quaternion.Slerp(transform.rotation, headRot, 0.1f));

      head.transform.LookAt(target.transform.position);
      
    } else {
      head.transform.localRotation = Quaternion.identity;
    }
  }

  private float GetHeight ( ) {
    RaycastHit hit;
    if (Physics.Raycast(transform.position, transform.up * -1, out hit, Mathf.Infinity, -5, QueryTriggerInteraction.Ignore)) {
      return hit.distance;
    } else {
      return -1;
    }
  }
}
