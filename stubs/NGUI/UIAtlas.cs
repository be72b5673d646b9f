// Stand-in for NGUI's UIAtlas: an atlas asset (Resources.Load gives a blank one). No sprite data.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
