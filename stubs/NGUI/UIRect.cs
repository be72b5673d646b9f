// Stand-in for NGUI's UIRect: the base of widgets and panels. Holds the alpha the code sets.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}
