// Stand-in for NGUI's example "Inventory" class InvDatabase: a list of base items; every enabled
// database is in InvDatabase.list. An item's 32-bit ID is (databaseID << 16) | id16.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
    static readonly List<InvDatabase> mList = new List<InvDatabase>();

    public int databaseID = 0;
    public List<InvBaseItem> items = new List<InvBaseItem>();

    public static InvDatabase[] list
    {
        get { return mList.ToArray(); }
    }

    void OnEnable()
    {
        if (!mList.Contains(this)) mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }

    InvBaseItem GetItem(int id16)
    {
        for (int i = 0, imax = items.Count; i < imax; ++i)
        {
            InvBaseItem item = items[i];
            if (item.id16 == id16) return item;
        }
        return null;
    }

    public static InvBaseItem FindByID(int id32)
    {
        int dbID = (id32 >> 16);
        foreach (InvDatabase db in mList)
        {
            if (db.databaseID == dbID) return db.GetItem(id32 & 0xFFFF);
        }
        return null;
    }
}
