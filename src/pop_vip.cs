/*
 * Init stores the given page_field and looks up the pop panel and its time label; Close hides the
 * popup.
 */
using UnityEngine;
using ScottGarland;

public class pop_vip : MonoBehaviour {
	
	private motion_pop m_UIPOP;
	
	private page_field m_PageField;
	private UILabel m_UITime;
	
	private string m_VIPTime;

	public void Init(page_field nField)
	{
		m_PageField = nField;
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UITime = m_UIPOP.transform.Find("time").GetComponent<UILabel>();
	}

	public void Open()
	{
	}
	public void Close()
	{
		gameObject.SetActive(false);
	}
	public void OnClick_VIP_Reward()
	{
	}

	void Update()
	{
	}
}
