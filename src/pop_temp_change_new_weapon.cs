/*
 * Unity component type declared with no fields or methods.
 */
using UnityEngine;

public class pop_temp_change_new_weapon : MonoBehaviour {
}
