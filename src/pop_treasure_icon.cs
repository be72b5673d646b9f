/*
 * Shows one slot of the treasure grid. Init places the slot from its index and then calls Refresh.
 * Refresh reads DEF.gTreasure at that index: a negative value shows the lock, a positive value
 * shows the "treasure_" sprite for that value, and zero shows nothing. Clicking a non-empty slot
 * hands its index to m_POPResult.
 */
using UnityEngine;
using System.Text;

public class pop_treasure_icon : MonoBehaviour {

	private int m_Index;

	private Vector3 m_TempVec;
	private StringBuilder m_TempStr = new StringBuilder();
	
	private UISprite m_UIIcon;
	private UISprite m_UILock;
	
	public void Init(int nIndex)
	{
		m_Index = nIndex;
		
		// Four slots per row, 100 units apart. For index 5: column 5%4 = 1 and row 5/4 = 1, so x =
		// -146 + 100 = -46 and y = -26 - 100 = -126.
		m_TempVec.Set(-146 + (nIndex%4) * 100, -26 - (nIndex/4)*100, 0);
		transform.localPosition = m_TempVec;
		Refresh();
	}
	public void Refresh()
	{
		m_UIIcon.gameObject.SetActive(false);
		m_UILock.gameObject.SetActive(false);
		
		if(DEF.gTreasure[m_Index] < 0)
		{
			m_UILock.gameObject.SetActive(true);
		}
		
		if(DEF.gTreasure[m_Index] > 0)
		{
			m_UIIcon.gameObject.SetActive(true);
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("treasure_");
			m_TempStr.Append(DEF.gTreasure[m_Index].ToString());

			m_UIIcon.spriteName = m_TempStr.ToString();
		}
	}
	public void OnClick()
	{
		if(DEF.gTreasure[m_Index] != 0)
		{
			m_POPResult.Open(m_Index,false);
		}
	}
		
	public pop_treasure_result m_POPResult;
	
	// Use this for initialization
	void Awake () {
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UILock = transform.Find("lock").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
