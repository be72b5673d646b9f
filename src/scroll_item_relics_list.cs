/*
 * Empty MonoBehaviour with no members, so attaching it adds no behavior.
 */
using UnityEngine;

public class scroll_item_relics_list : MonoBehaviour
{
}
