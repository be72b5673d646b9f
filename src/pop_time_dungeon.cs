/*
 * Declares a MonoBehaviour that holds no state and no logic.
 */
using UnityEngine;

public class pop_time_dungeon : MonoBehaviour
{
}
