using UnityEngine;

public class scroll_item_soulitem : MonoBehaviour
{
}
