/*
 * Sells an emble bag for one emble sort at a fixed price of 3000 soul. Open records the sort and
 * shows the price. OnClick_Buy checks DEF.Soul, marks the bag as owned, saves and refreshes the
 * parent pop_nacklace. Init must be called first to set the parent and the UI references.
 */
using UnityEngine;

public class pop_emble_bag : MonoBehaviour
{
	private long m_Cash;
	private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
	private pop m_POPAlert;
	private motion_pop m_UIPOP;
	private pop_nacklace m_POPEmble;
	private UILabel m_UICash;
	public void Open(DEF_Balancing_Emble.HONOR_EMBLE nSort)
	{
		m_UIPOP.Play();
		m_Cash = 3000;
		m_Sort = nSort;
		m_UICash.text = m_Cash.ToString();
	}
	
	public void OnClick_Buy()
	{
		if (m_Cash <= DEF.Soul)
		{
			DEF.UseSoul(-m_Cash);
			DEF.gEmbleBag[(int)m_Sort] = 1;
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_POPEmble.RefreshHaveItem(true);
			gameObject.SetActive(false);
		}
		else
		{
			m_POPAlert.Open("alert_less_soul");
		}
	}
	
	public void Init(pop_nacklace nPOPEmble)
	{
		m_POPEmble = nPOPEmble;
		
		m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIPOP = transform.GetComponent<motion_pop>();
		m_UICash = transform.Find("button").Find("cash").GetComponent<UILabel>();
	}
	
	private void FixedUpdate()
	{
		// Clearing the flag keeps the same back press from being handled again on later fixed
		// steps.
		if (DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			m_UIPOP.OnClick_Close();
		}
	}
}
