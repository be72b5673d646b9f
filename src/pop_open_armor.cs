/*
 * Shows a popup for a newly opened armor, with its icon, name, description and stage, and hides it
 * after a short delay when closed. Open fills the widgets and starts a frame-counted scale bounce
 * that Update advances. The back key and the close button both go through the same delayed close.
 */
using UnityEngine;
using System.Collections;

public class pop_open_armor : MonoBehaviour
{
	UISprite m_UIIcon;
	UILabel m_UIName;
	UILabel m_UIText;
	
	UILabel m_UIStage;

    #region TEMP_STRING
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    #endregion

	int m_OpenTimer = 0;
	UnityEngine.Vector3 m_TempVec = new UnityEngine.Vector3();

	public void Open( int nIndex )
	{
		// Activating the object first makes Unity run Awake on the first activation, so the widget
		// references exist before they are written.
		this.gameObject.SetActive( true );

		m_OpenTimer = 1;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_armor_");
		m_TempStr.Append((nIndex+1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIName.text = GLOBAL.GetArmorName(nIndex, false);

		m_UIText.text = GLOBAL.ARMOR_TEXT[nIndex];

		m_TempStr.Remove(0, m_TempStr.Length);
		// The stage label replaces "[%]" with DEF.STAGE minus one; for example, stage 12 shows 11.
		m_TempStr.Append(GLOBAL.COSTUME_LEVEL_GET.Replace("[%]", (DEF.STAGE-1).ToString()) );
		m_UIStage.text = m_TempStr.ToString();
	}
	
	public void OnClick_Close()
	{
		StartCoroutine(OnClick_Close_Button());
	}

	IEnumerator OnClick_Close_Button()
	{
		// Waits 0.15 seconds before hiding the popup.
		yield return new WaitForSeconds(0.15f);
		this.gameObject.SetActive( false );
		yield return null;
	}

	void Awake()
	{
		m_UIIcon = this.transform.Find("armor").GetComponent<UISprite>();
		m_UIStage = this.transform.Find("title").GetComponent<UILabel>();
		m_UIName = this.transform.Find("name").GetComponent<UILabel>();
		m_UIText = this.transform.Find("text").GetComponent<UILabel>();
	}
	void Update()
	{

		UpdateOpen();

		if( DEF.gBACKKEY )
		{
			OnClick_Close();
			DEF.gBACKKEY = false;
		}
	}

	/// <summary>
	/// Counts frames, not time. The scale rises from 0.98 by 0.01 per frame to 1.03, falls back to
	/// 1.00, and the timer stops on the tenth frame after Open.
	/// </summary>
	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer++;

			int nOpenTimer = m_OpenTimer - 2;
			float fValue = 1.0f;

			if( nOpenTimer < 6 )
			{
				fValue = 0.98f + nOpenTimer*0.01f;
			}
			else if( nOpenTimer < 9 )
			{
				fValue = 1.02f - (nOpenTimer-6)*0.01f;
			}
			else
			{
				m_OpenTimer = 0;
			}



			m_TempVec.Set( fValue, fValue, fValue );

			this.transform.localScale = m_TempVec;
		}
	}

}
