/*
 * Drives a loading panel through two children found by name. Loading shows the spinning "loading"
 * child and blocks closing, while Error shows "message" and allows closing.
 */
using UnityEngine;

public class MyLoading : MonoBehaviour
{	
	int m_DrawTimer = 0;
	bool m_Loading = false;
	Vector3 m_TempVec;
	
    public void Loading()
	{
		m_Loading = true;
			
		m_DrawTimer = 0;
		
		transform.Find("loading").gameObject.SetActive(true);
		transform.Find("message").gameObject.SetActive(false);
	}
	
	public void Error(string nMsg)
	{
		m_Loading = false;
		
		transform.Find("loading").gameObject.SetActive(false);
		transform.Find("message").gameObject.SetActive(true);
	}
		
	/// <summary>
	/// Does nothing while loading, so the panel closes only after Error or before any Loading call.
	/// </summary>
	public void OnClick_Close()
	{
		if (m_Loading == false)
		{
			this.gameObject.SetActive(false);
		}
	}
	

	
	


	// Use this for initialization
	void Awake () 
	{	
		m_TempVec.Set(0.0f, 0.0f, 5.0f);		
	}

	// Update is called once per frame
	void Update () 
	{
		if( m_Loading )
		{
			DrawLoading();
		}
    }

	void DrawLoading()
	{
		// Turns 5 degrees about z once per frame, so the speed follows the frame rate: 300 degrees
		// a second at 60 fps.
		transform.Find("loading").transform.Rotate(m_TempVec);
	}
}
