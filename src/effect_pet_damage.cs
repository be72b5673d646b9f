using UnityEngine;

/// <summary>
/// The hit flash each field pet clones for itself (_pet). The pet only sets it up; it stays hidden.
/// </summary>
public class effect_pet_damage : MonoBehaviour
{
	SpriteRenderer m_UIEffect;

	public void Init()
	{
		m_UIEffect = transform.GetComponent<SpriteRenderer>();
		m_UIEffect.color = UG.COLOR(255, 255, 255, 1f);

		gameObject.SetActive(false);
	}
}
