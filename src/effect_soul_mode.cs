using UnityEngine;

/// <summary>
/// The soul mode glow on the field's stage label; page_field turns it off when soul mode ends.
/// </summary>
public class effect_soul_mode : MonoBehaviour
{
	public void Off()
	{
		gameObject.SetActive(false);
	}
}
