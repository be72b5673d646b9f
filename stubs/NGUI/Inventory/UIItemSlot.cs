// Stand-in for NGUI's example "Inventory" class UIItemSlot: the base of src/UIEquipmentSlot.cs and
// src/UIStorageSlot.cs. Subclasses say which item the slot shows and how it is swapped.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);
}
