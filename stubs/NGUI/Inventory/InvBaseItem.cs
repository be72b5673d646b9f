// Stand-in for NGUI's example "Inventory" class InvBaseItem (used by src/EquipItems.cs and the
// other Inventory example scripts in src/): an item's definition.
using System;

[Serializable]
public class InvBaseItem
{
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
        Shoulders,
        Bracers,
        Boots,
        Trinket,
        _LastDoNotUse,
    }

    public int id16;
    public string name;
    public Slot slot = Slot.None;
    public int minItemLevel = 1;
    public int maxItemLevel = 50;
}
