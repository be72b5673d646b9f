/*
 * Reward summary popup: Init finds the three count labels and the motion, Open plays it and fills
 * the labels.
 */
using UnityEngine;

public class pop_event_booster : MonoBehaviour
{
	private UILabel   m_TextCash;
	private UILabel   m_TextSoul;
	private UILabel   m_TextRuby;
	
	private motion_pop m_POPMotion;
	
	/// <summary>
	/// Needs Init first, since it uses the fields Init sets.
	/// </summary>
	public void Open(int nCash, int nSoul, int nRuby)
	{
		m_POPMotion.Play();

		m_TextCash.text = nCash.ToString();
		m_TextSoul.text = nSoul.ToString();
		m_TextRuby.text = nRuby.ToString();
	}

	public void OnClick_Get()
	{
		gameObject.SetActive(false);
	}

	public void Init()
	{
		m_TextCash = transform.Find("cash").GetComponent<UILabel>();
		m_TextSoul = transform.Find("soul").GetComponent<UILabel>();
		m_TextRuby = transform.Find("ruby").GetComponent<UILabel>();
		m_POPMotion = transform.GetComponent<motion_pop>();
    }
}
