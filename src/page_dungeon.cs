using UnityEngine;

/// <summary>
/// The dungeon page object; pop_dungeon_fail only finds its pop_dungeon_start child through it.
/// </summary>
public class page_dungeon : MonoBehaviour
{
}
