/*
 * On start, looks up each listed item ID in the database, builds a game item with random quality
 * and a level within the item's range, equips it, then removes this component.
 */
using UnityEngine;

/// <summary>
/// Runtime script equipping characters at start. Works without flash components.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equip = GetComponent<InvEquipment>();
			if (equip == null) equip = gameObject.AddComponent<InvEquipment>();
			const int qualityCount = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					InvGameItem gi = new InvGameItem(id, bi);
					// Integer Random.Range excludes its upper bound, so the quality index runs
					// from 0 to 11.
					gi.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
					gi.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					equip.Equip(gi);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
