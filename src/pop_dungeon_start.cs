/*
 * Declares an empty component; pop_dungeon_fail looks it up by type under page_dungeon.
 */
using UnityEngine;

public class pop_dungeon_start : MonoBehaviour
{
}
