using UnityEngine;

/// <summary>
/// Equipment slot component. Clicking on it will un-equip the item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the observed item -- the item of the equipment.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// A null result means the slot shows as empty.
			return (equipment != null) ? equipment.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Try to replace the equipped item with a new one.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment, the offered item is handed back unchanged and nothing is swapped.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
