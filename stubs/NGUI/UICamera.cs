// Stand-in for NGUI's UICamera: the event camera. Input comes from the host's commands instead.
using UnityEngine;

public class UICamera : MonoBehaviour
{
}
