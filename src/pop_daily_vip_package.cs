/*
 * Daily VIP package popup: the player cycles among three reward choices and buys the package
 * through an in-app purchase. The chosen index is static, so the static BuySuccess can grant the
 * reward without an instance. BuySuccess saves and raises m_Close. Update picks that up to close
 * the network overlay and the popup and to refresh the linked reward item.
 */
using UnityEngine;

public class pop_daily_vip_package : MonoBehaviour {
	motion_pop m_POPMotion;
	UnityEngine.GameObject m_UINetwork;
	UILabel m_UITextCash;
	UILabel m_UITextSoul;
	UILabel m_UITextRuby;
	item_mission_daily_reward m_ItemReward;
	public static bool m_Close = false;//영수증 체크 여부에 따라.
	
	public static int gIndexReward = 0; // 0:cash, 1:soul, 2:gem
	
	public void Open() {
	gameObject.SetActive( true );
		m_POPMotion.Play();
		 
		RefreshReward();
	}
	
	public void OnClick_Close() {
		gameObject.SetActive( false );
	}
	
	/// <summary>
	/// Left and right wrap around: left from 0 gives 2, and right from 2 gives 0.
	/// </summary>
	public void OnClick_Left() {
		--gIndexReward;
		
		if( gIndexReward < 0 ) {
			gIndexReward = 2;
		}
		
		RefreshReward();
	}
	
	public void OnClick_Right() {
		++gIndexReward;
		
		if( gIndexReward > 2 ) {
			gIndexReward = 0;
		}
		
		RefreshReward();
	}
	
	/// <summary>
	/// Hides all three labels, then shows only the one for the current index; an index outside 0 to
	/// 2 leaves all three hidden.
	/// </summary>
	void RefreshReward() {
		m_UITextCash.gameObject.SetActive( false );
		m_UITextSoul.gameObject.SetActive( false );
		m_UITextRuby.gameObject.SetActive( false );
		
		switch( gIndexReward ) {
		case 0 : m_UITextCash.gameObject.SetActive( true );
			break;
		case 1 : m_UITextSoul.gameObject.SetActive( true );
			break;
		case 2 : m_UITextRuby.gameObject.SetActive( true );
			break;
		}
	}
	
	public void OnClick_CloseNetwork() {
		m_UINetwork.gameObject.SetActive( false );

		OnClick_Close();
		m_ItemReward.Refresh();		
	}
	
	/// <summary>
	/// Starts the purchase and shows the network overlay, which stays up until OnClick_CloseNetwork
	/// or the m_Close flag closes it.
	/// </summary>
	public void OnClick_Purchase() {
		MyIAP.GetInstance ().BuyItem ("booster_daily_super", "IOS_SUPER");
		
			m_UINetwork.gameObject.SetActive( true );
			
			if( Application.platform == RuntimePlatform.WindowsEditor ) {
			}
	}
	
	public static void BuySuccess() {
		// Each of the three choices also sets gRewardDailyVIP to 12.
		if( gIndexReward == 0 ) {//CASH추가
			DEF.UseCashIAP( 100000 );
			DEF.gRewardDailyVIP = 12L;
			
		}
		else if( gIndexReward == 1 ) {//소울 추가
			DEF.UseSoulIAP( 50000 );
			DEF.gRewardDailyVIP = 12L;
		}
		else if( gIndexReward == 2 ) {//젬 추가
			DEF.UseRubyIAP( 10000 );
			DEF.gRewardDailyVIP = 12L;
		}
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		m_Close = true;
	}
	
	public void Init( item_mission_daily_reward nItemReward ) {
		m_ItemReward = nItemReward;
		m_POPMotion = transform.GetComponent<motion_pop>();
		m_UINetwork = transform.Find( "pop_network" ).gameObject;		
		m_UITextCash = transform.Find( "cash" ).GetComponent<UILabel>();
		m_UITextSoul = transform.Find( "soul" ).GetComponent<UILabel>();
		m_UITextRuby = transform.Find( "ruby" ).GetComponent<UILabel>();
	}
	
	void Update() {
		// The flag is cleared first, so the closing and the reward refresh run once per successful
		// purchase.
		if( m_Close == true) {
			m_Close = false;
			OnClick_CloseNetwork();
			
			gameObject.SetActive( false );			
		}
	}
}
