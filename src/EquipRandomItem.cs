/*
 * On click, picks a random item from the first database list. It equips that item with random
 * quality and level. It does nothing when no equipment is assigned or the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runtime script equipping characters at start. Works without flash components.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		const int qualityCount = 12;

		int index = Random.Range(0, items.Count);
		InvBaseItem bi = items[index];

		// The list index is used as the item ID.
		InvGameItem gi = new InvGameItem(index, bi);
		gi.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		equipment.Equip(gi);
	}
}
