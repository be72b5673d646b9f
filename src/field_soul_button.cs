/*
 * Empty component: it declares no fields or methods, so it adds no behaviour.
 */
using UnityEngine;

public class field_soul_button : MonoBehaviour
{
	
}
