/*
 * Declares a Unity component with no members, adding no behaviour.
 */
using UnityEngine;

public class pop_stone_upgrade_result : MonoBehaviour
{
}
