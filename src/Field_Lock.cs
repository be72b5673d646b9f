/*
 * Runs a lock popup with four close buttons that must all be clicked within a time limit. Init
 * finds the child objects, so it must run before anything else. Opening the popup shows all four
 * buttons and calls Close_ByLock on the game-over popup. Each click hides one button and raises a
 * shared counter. If all four are hidden before a five-second countdown expires, the lock hides
 * and the game-over popup reopens and closes. Otherwise Update restores every button and resets
 * the counter.
 */
using UnityEngine;
using UnityEngine.Advertisements;





public class Field_Lock : MonoBehaviour
{
	private pop_game_over m_POPGameOver;

	private GameObject m_POP;

	private Camera m_UICamera;

	private UISprite m_UIClose1;
	private UISprite m_UIClose2;
	private UISprite m_UIClose3;
	private UISprite m_UIClose4;
	private UILabel m_UITime;

	private int m_CloseCount;

	private float m_StartFrame;
	private float m_Frame;



	public void OnClick_POP()
	{
		m_POP.gameObject.SetActive (true);

		m_StartFrame = 0;

		m_UIClose1.gameObject.SetActive (true);
		m_UIClose2.gameObject.SetActive (true);
		m_UIClose3.gameObject.SetActive (true);
		m_UIClose4.gameObject.SetActive (true);

		m_CloseCount = 0;

		m_UITime.gameObject.SetActive (false);

		m_POPGameOver.Close_ByLock ();



	}
	
	public void Close()
	{
		// The first click starts the countdown: m_StartFrame holds the seconds left, and the label
		// shows them.
		if (m_CloseCount == 1) 
		{
			m_StartFrame = 5;
			m_Frame = 0;

			m_UITime.gameObject.SetActive (true);
		}
		
		// Reaching 4 means every button was hidden before Update reset the counter.
		if (m_CloseCount >= 4) 
		{
			m_POP.gameObject.SetActive (false);
			m_POPGameOver.Open_ByLock ();
			m_POPGameOver.Close ();
		}
	}

	public void OnClick_Close_No1()
	{

		m_CloseCount++;
		m_UIClose1.gameObject.SetActive (false);

		Close ();


		
	}

	public void OnClick_Close_No2()
	{
		
		m_CloseCount++;
		m_UIClose2.gameObject.SetActive (false);

		Close ();
		
	}
	
	public void OnClick_Close_No3()
	{
		
		m_CloseCount++;
		m_UIClose3.gameObject.SetActive (false);

		Close ();
		
	}
	
	public void OnClick_Close_No4()
	{
		
		m_CloseCount++;
		m_UIClose4.gameObject.SetActive (false);

		Close ();

		
	}

	public bool IsLock()
	{
		if (m_POP.gameObject.activeSelf == true)
		{
			return true;
		}

		return false;
	}

	public void Init(pop_game_over nPOP)
	{
		m_POPGameOver = nPOP;

		m_UICamera = GameObject.Find ("UI Root").transform.Find ("Camera").GetComponent<Camera>();
		m_POP = this.transform.Find ("lock").gameObject;
		m_POP.gameObject.SetActive (false);

		m_UIClose1 = m_POP.transform.Find ("close1").GetComponent<UISprite> ();
		m_UIClose2 = m_POP.transform.Find ("close2").GetComponent<UISprite> ();
		m_UIClose3 = m_POP.transform.Find ("close3").GetComponent<UISprite> ();
		m_UIClose4 = m_POP.transform.Find ("close4").GetComponent<UISprite> ();
		m_UITime = m_POP.transform.Find ("time").GetComponent<UILabel> ();
	}

	void Update () 
	{

		// m_Frame accumulates deltaTime, so each whole second takes one off m_StartFrame; starting
		// from 5, the reset happens after about five seconds.
		if (m_StartFrame > 0) 
		{
			m_Frame += Time.deltaTime;;

			if (m_Frame >= 1)
			{
				m_Frame = 0;

				m_StartFrame--;

				if (m_StartFrame <= 0)
				{
					m_StartFrame = 0;

					m_UIClose1.gameObject.SetActive (true);
					m_UIClose2.gameObject.SetActive (true);
					m_UIClose3.gameObject.SetActive (true);
					m_UIClose4.gameObject.SetActive (true);
					
					m_CloseCount = 0;

					m_UITime.gameObject.SetActive (false);
				}
			}


			m_UITime.text = m_StartFrame.ToString ();
		}
	}



}
