/*
 * Maps block offsets to the type name each one should get.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlockChange : Dictionary<Vector3, string> { }
