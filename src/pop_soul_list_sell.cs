/*
 * Declares an empty MonoBehaviour class with no fields, methods or behaviour.
 */
using UnityEngine;

public class pop_soul_list_sell : MonoBehaviour
{
}
