/*
 * Shows a popup with a count label. Init must run before Open to bind the motion component and the
 * count label under the pop child. Open activates the popup, plays the motion and prints the
 * count.
 */
using UnityEngine;

public class pop_gatcha_stone : MonoBehaviour {

	private motion_pop		m_POP;
	private UILabel			m_UICount;
	
	public void Open( int nCount )
	{
		gameObject.SetActive( true );
		m_POP.Play();
		m_UICount.text	= nCount.ToString();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void Init()
	{
		m_POP	= transform.Find( "pop" ).GetComponent< motion_pop >();
		m_UICount	= m_POP.transform.Find( "count" ).GetComponent< UILabel >();
	}
}
