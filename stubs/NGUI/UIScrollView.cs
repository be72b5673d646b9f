// Stand-in for NGUI's UIScrollView: nothing scrolls here, so the moves do nothing visible.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition() { }

    public void MoveRelative(Vector3 relative) { }
}
