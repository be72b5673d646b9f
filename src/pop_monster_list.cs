/*
 * Declares an empty MonoBehaviour with no fields or logic of its own.
 */
using UnityEngine;

public class pop_monster_list : MonoBehaviour
{
    
}
