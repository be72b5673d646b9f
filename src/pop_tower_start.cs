/*
 * Declares a member-less MonoBehaviour for use on a GameObject.
 */
using UnityEngine;

public class pop_tower_start : MonoBehaviour
{
}
