/*
 * An empty component with no fields or methods, so it adds no behavior.
 */
using UnityEngine;

public class scroll_soul_ring_disassemble : MonoBehaviour {
}
