/*
 * Declares an empty MonoBehaviour component with no state or behavior.
 */
using UnityEngine;

public class pop_dungeon_success : MonoBehaviour
{
	
}
