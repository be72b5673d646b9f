/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public class page_tower : MonoBehaviour {
}
