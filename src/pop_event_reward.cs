/*
 * Shows a reward popup with one amount text, displaying only the label for the given currency.
 */
using UnityEngine;

public class pop_event_reward : MonoBehaviour
{
	public enum SORT
	{
		CASH = 0,
		SOUL,
		RUBY
	}
	private pop_event_reward.SORT m_Sort;

	private UILabel m_TextCash;
	private UILabel m_TextSoul;
	private UILabel m_TextRuby;

	private motion_pop m_POPMotion;

	/// <summary>
	/// The same text goes to all three labels, then only the label matching nSort is shown; any
	/// value other than CASH or SOUL shows ruby. Init must run first, and Open does not activate
	/// the object itself.
	/// </summary>
	public void Open(string nText, SORT nSort)
	{
		m_POPMotion.Play();
		m_TextCash.text = nText;
		m_TextSoul.text = nText;
		m_TextRuby.text = nText;
		m_Sort = nSort;

		m_TextCash.gameObject.SetActive(false);
		m_TextSoul.gameObject.SetActive(false);
		m_TextRuby.gameObject.SetActive(false);
		if( m_Sort == SORT.CASH )
		{
			m_TextCash.gameObject.SetActive(true);
		}
		else if( m_Sort == SORT.SOUL )
		{
			m_TextSoul.gameObject.SetActive(true);
		}
		else
		{
			m_TextRuby.gameObject.SetActive(true);
		}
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

		m_POPMotion = gameObject.transform.GetComponent<motion_pop>();
	}
}
