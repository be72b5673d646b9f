/*
 * Popup that shows a cost of 10 when opened and calls DEF.UseRuby(10) when closed.
 */
using UnityEngine;

public class pop_event_santa : MonoBehaviour {

	private motion_pop m_UIPOP;	
	private DEF_COSTUME.SORT m_Sort;
	private UILabel m_UIRuby;

	public void Open(DEF_COSTUME.SORT nSort)
	{
		gameObject.SetActive(true);
		m_Sort = nSort;
		m_UIPOP.Play();
		m_UIRuby.text = "10";
	}

	public void Close()
	{
		gameObject.SetActive(false);
		DEF.UseRuby(10);
	}

	/// <summary>
	/// Caches the pop motion and its cash label, which Open fills.
	/// </summary>
	void Awake()
	{
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIRuby = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
