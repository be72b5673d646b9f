// Stand-in for NGUI's example "Inventory" class InvEquipment: the items a character wears, one a slot.
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
    InvGameItem[] mItems;

    /// <summary>Equips the item in its slot and returns what was there before.</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (slot == InvBaseItem.Slot.None)
        {
            // Nothing to equip into: the item is handed back.
            return item;
        }
        if (mItems == null) mItems = new InvGameItem[(int)InvBaseItem.Slot._LastDoNotUse];
        int index = (int)slot - 1;
        InvGameItem prev = mItems[index];
        mItems[index] = item;
        return prev;
    }

    public InvGameItem Equip(InvGameItem item)
    {
        if (item != null)
        {
            InvBaseItem baseItem = item.baseItem;
            if (baseItem != null) return Replace(baseItem.slot, item);
        }
        return item;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        if (slot != InvBaseItem.Slot.None && mItems != null)
        {
            int index = (int)slot - 1;
            if (index < mItems.Length) return mItems[index];
        }
        return null;
    }
}
