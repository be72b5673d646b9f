/*
 * Shows a price in one of five currencies and reports the player's answer through flags that the
 * caller polls. A caller runs Open with an amount and a currency, then polls IsOK and IsCancel;
 * each flag is cleared when read, so each answer is delivered once. OnClick_Buy only checks the
 * balance and sets the OK flag. The currency is spent only by UseItem, a separate call. Awake
 * caches the labels and the shared alert popup, and Update runs a short scale-bounce animation and
 * treats the back key as cancel.
 */
using UnityEngine;

public class pop_confirm : MonoBehaviour {
	/// <summary>
	/// Selects which balance is checked and spent and which label shows the amount; SOUL has no
	/// branch of its own and is handled by the final else in Open, OnClick_Buy and UseItem.
	/// </summary>
	public enum ICON {
		CASH,
		EMBLE,
		SOUL,
		RUBY,
		SOUL_BASE,
	};
	
	/// <summary>
	/// Price in units of the selected currency; it is stored as a long and cast to
	/// ScottGarland.BigInteger for the EMBLE comparisons.
	/// </summary>
	long m_Cash;
	ICON m_IsCash;
	bool m_OK;
	bool m_Cancel;
	Vector3 m_TempVec;
	
	UISprite m_UIPOP;
	UILabel m_UICash;
	UILabel m_UIEmble;
	UILabel m_UISoul;
	UILabel m_UIBase;
	UISprite m_UISoulIcon;
	UILabel m_UITitle;
	pop m_POP;
	/// <summary>
	/// Frame counter for the open animation: 0 means idle, and Open sets it to 1 to start the
	/// animation.
	/// </summary>
	int m_OpenTimer;
	
	
	public void Open( long nCash, ICON nIcon ) {
		m_Cash = nCash;
		m_IsCash = nIcon;

		gameObject.SetActive( true );
		
		// All four labels are hidden first, so when the popup is reused only the one enabled below
		// stays visible.
		m_UICash.gameObject.SetActive( false );
		m_UIEmble.gameObject.SetActive( false );
		m_UISoul.gameObject.SetActive( false );
		m_UIBase.gameObject.SetActive( false );

		if( nIcon == ICON.CASH ) {			
			m_UICash.gameObject.SetActive( true );
			m_UICash.text = nCash.ToString();
		}
		else if( nIcon == ICON.EMBLE ) {
			m_UIEmble.gameObject.SetActive( true );
			// Only the EMBLE amount is passed through DEF_String.ShowShort; the other currencies
			// show the raw number.
			m_UIEmble.text = DEF_String.ShowShort(nCash.ToString());
		}
		else if( nIcon == ICON.RUBY ) {
			m_UISoul.gameObject.SetActive( true );
			m_UISoul.text = nCash.ToString();
			// RUBY and SOUL share the soul label, and only this icon sprite tells them apart.
			m_UISoulIcon.spriteName = "ruby";
		}
		else if( nIcon == ICON.SOUL_BASE ) {
			m_UIBase.gameObject.SetActive( true );
			m_UIBase.text = nCash.ToString();
		}
		else {
			m_UISoul.gameObject.SetActive( true );
			m_UISoul.text = nCash.ToString();
			m_UISoulIcon.spriteName = "magic";
		}
		
		
		// Restarts the animation and clears any answer left over from an earlier open.
		m_OpenTimer = 1;
		m_OK = false;
		m_Cancel = false;
		
		// The title is reset to the default on every Open, so setTitle takes effect only when
		// called after Open.
		m_UITitle.text = GLOBAL.CONFIRM_TITLE_1;
	}
	
	public void setTitle( string nTitle )
	{
		m_UITitle.text = nTitle;
	}
	
	public void OnClick_Close() {
		
		gameObject.SetActive( false );
		
		m_Cancel = true;
	}
	
	/// <summary>
	/// Checks only that the balance covers the price and spends nothing. On a shortfall the popup
	/// closes through OnClick_Close, so IsCancel also reports true, and the alert for that currency
	/// opens.
	/// </summary>
	public void OnClick_Buy() {
		if( m_IsCash == ICON.CASH ) {
			if( DEF.Cash >= m_Cash ) {
				m_OK = true;
				gameObject.SetActive( false );
			}
			else {
				OnClick_Close();
				m_POP.Open( "alert_less_cash" );
			}
		}
		else if( m_IsCash == ICON.EMBLE ) {
			if( DEF.Emble >= (ScottGarland.BigInteger)m_Cash ) {
				m_OK = true;
				gameObject.SetActive( false );
			}
			else {
				OnClick_Close();
				m_POP.Open( "alert_less_emble" );
			}
		}
		else if( m_IsCash == ICON.RUBY ) {
			if( DEF.Ruby >= m_Cash ) {
				m_OK = true;
				gameObject.SetActive( false );
			}
			else {
				OnClick_Close();
				m_POP.Open( "alert_less_ruby" );
			}
		}
		else if( m_IsCash == ICON.SOUL_BASE ) {
			if( DEF.gSoulItemBase >= m_Cash ) {
				m_OK = true;
				gameObject.SetActive( false );
			}
			else {
				OnClick_Close();
				m_POP.Open( "alert_less_soulbase" );
			}
		}			
		else {
			if( DEF.Soul >= m_Cash ) {
				m_OK = true;
				gameObject.SetActive( false );	
			}
			else {
				OnClick_Close();
				m_POP.Open( "alert_less_soul" );
			}
		}
	}
	
	/// <summary>
	/// Spends m_Cash from the selected currency and returns true, or opens the shortfall alert and
	/// returns false. It checks the balance itself, without relying on OnClick_Buy.
	/// </summary>
	public bool UseItem() {
		if( m_IsCash == ICON.CASH ) {
			if( DEF.Cash >= m_Cash ) {
				DEF.UseCash( -m_Cash );
				return true;
			}	
			else {
				m_POP.Open( "alert_less_cash" );
				return false;
			}
		}
		else if( m_IsCash == ICON.EMBLE ) {
			if( DEF.Emble >= (ScottGarland.BigInteger)m_Cash ) {
				DEF.UseEmble( -(ScottGarland.BigInteger)m_Cash );
				return true;
			}	
			else {
				m_POP.Open( "alert_less_emble" );
				return false;
			}
		}
		else if( m_IsCash == ICON.RUBY ) {
			if( DEF.Ruby >= m_Cash ) {
				DEF.UseRuby( -m_Cash );
				return true;
			}	
			else {
				m_POP.Open( "alert_less_ruby" );
				return false;
			}
		}
		else if( m_IsCash == ICON.SOUL_BASE ) {
			if( DEF.gSoulItemBase >= m_Cash ) {
				// The soul base balance is a plain field and is reduced directly; the other
				// currencies go through DEF spend methods that receive the negated price.
				DEF.gSoulItemBase -= m_Cash;
				return true;
			}	
			else {
				m_POP.Open( "alert_less_soulbase" );
				return false;
			}
		}			
		else {
			if( DEF.Soul >= m_Cash ) {
				DEF.UseSoul( -m_Cash );
				return true;
			}				
			else {
				m_POP.Open( "alert_less_soul" );
				return false;
			}
		}
	}
	
	/// <summary>
	/// Read-and-clear: returns true once per confirmation, and any later poll returns false until
	/// the player confirms again.
	/// </summary>
	public bool IsOK() {
		if( m_OK ) {
			m_OK = false;
			return true;
		}
		
		return false;
	}
	
	public bool IsCancel() {
		if( m_Cancel ) {
			m_Cancel = false;
			return true;
		}
		
		return false;
	}
	
	void Awake() {
		m_POP = GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();		
		
		m_UIPOP = transform.Find( "pop" ).GetComponent<UISprite>();
		m_UICash = m_UIPOP.transform.Find( "cash" ).GetComponent<UILabel>();
		m_UIEmble = m_UIPOP.transform.Find( "emble" ).GetComponent<UILabel>();
		m_UISoul = m_UIPOP.transform.Find( "soul" ).GetComponent<UILabel>();
		m_UISoulIcon = m_UISoul.transform.Find( "icon" ).GetComponent<UISprite>();
		m_UITitle = m_UIPOP.transform.Find( "title" ).GetComponent<UILabel>();
		m_UIBase = m_UIPOP.transform.Find( "base" ).GetComponent<UILabel>();
	}
	
	void Update() {
		UpdateOpen();
		
		// The shared back-key flag is cleared after handling, so other popups that poll it, such
		// as the manager weapon popup, do not react to the same press.
		if( DEF.gBACKKEY ) {
			OnClick_Close();
			DEF.gBACKKEY = false;
		}	
	}
	
	/// <summary>
	/// The timer runs 2, 3, … so nCount starts at 0. The scale rises from 0.98 by 0.01 per frame to
	/// 1.03 at nCount 5, then falls through 1.02, 1.01 and 1.00 for nCount 6 to 8. At nCount 9 the
	/// timer stops and the scale is set to 1.0.
	/// </summary>
	void UpdateOpen() {
		if( m_OpenTimer > 0 ) {
			++m_OpenTimer;
			
			int nCount = m_OpenTimer - 2;
			float fScaleValue = 1.0f;
			
			if( nCount < 6 ) {
				fScaleValue = 0.98f + ( nCount * 0.01f );	
			}
			else if( nCount < 9 ) {
				fScaleValue = 1.02f - ( ( nCount - 6 ) * 0.01f );	
			}
			else {
				m_OpenTimer = 0;	
			}
			
			m_TempVec.Set( fScaleValue, fScaleValue, fScaleValue );
			m_UIPOP.transform.localScale = m_TempVec;
		}		
	}
}
