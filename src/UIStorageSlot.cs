using UnityEngine;

/// <summary>
/// Storage slot component. Clicking on it will un-equip the item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot;

	/// <summary>
	/// Get the observed item -- the item of the storage.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// slot is an index into the storage. With no storage, the slot reads as empty.
			return (storage != null) ? storage.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Try to replace the equipped item with a new one.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no storage, the offered item comes back unchanged.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
