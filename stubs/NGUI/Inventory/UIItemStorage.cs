// Stand-in for NGUI's example "Inventory" class UIItemStorage: a fixed number of item places.
using System.Collections.Generic;
using UnityEngine;

public class UIItemStorage : MonoBehaviour
{
    public int maxItemCount = 8;

    List<InvGameItem> mItems = new List<InvGameItem>();

    public List<InvGameItem> items
    {
        get
        {
            while (mItems.Count < maxItemCount) mItems.Add(null);
            return mItems;
        }
    }

    public InvGameItem GetItem(int slot)
    {
        return (slot < items.Count) ? mItems[slot] : null;
    }

    /// <summary>Puts the item in the place and returns what was there before.</summary>
    public InvGameItem Replace(int slot, InvGameItem item)
    {
        if (slot < maxItemCount)
        {
            InvGameItem prev = items[slot];
            mItems[slot] = item;
            return prev;
        }
        return item;
    }
}
