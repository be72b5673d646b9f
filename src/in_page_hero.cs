/*
 * Declares an empty component with no fields or behaviour.
 */
using UnityEngine;

public class in_page_hero : MonoBehaviour 
{
}
