/*
 * Empty behaviour; its Start and Update hooks do nothing.
 */
using UnityEngine;

public class DragonHead : MonoBehaviour {
  void Start () {
    
  }

  void Update () {
    
  }
}
