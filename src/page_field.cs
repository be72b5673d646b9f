/*
 * Runs the main field screen: the auto-battling hero, the current monster, the HUD widgets and the
 * bottom tab bar that opens the other pages. Init finds scene objects by hierarchy path and clones
 * pooled effect prototypes, then sets m_LoadSpine false so the next Update does the one-time hero
 * and monster setup. After that, each Update redraws HUD widgets, runs the hero attack timer in
 * HeroAttack and Attack, delays the gauge refresh in DrawHeroAttackDamage, and advances the
 * frame-counted death sequence in DrawEnemyFinish, which pays rewards and loads the next monster
 * through InitMonsterData and LoadMonster. GoDungeon and OutDungeon swap the field for a dungeon
 * mode held in the static gMode, saving and restoring the field monster's HP and the page that was
 * open. Most persistent state lives in static DEF classes that this component reads and writes
 * every frame.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using LitJson;

using System;
using ArabicSupport;
using Facebook.Unity;
using System.Collections.Generic;
using ScottGarland;
using Tapjoy;

[System.Serializable]
public class page_field : MonoBehaviour 
{
	/// <summary>
	/// Shared builder for sprite, attachment and label text; every use first clears it with
	/// Remove(0, Length), so text from an earlier use never carries into the next name.
	/// </summary>
	private StringBuilder m_TempStr = new StringBuilder();
	/// <summary>
	/// Starts true so Update skips the deferred hero and monster setup until Init sets it false at
	/// its end; Update then runs that setup once and sets it true again.
	/// </summary>
	private bool m_LoadSpine = true;
	/// <summary>
	/// Field is the normal stage loop; GoDungeon maps dungeon 0 to Time, 1 to Infinity, 2 to Boss
	/// and any other value to SoulDungeon.
	/// </summary>
	public enum MODE
	{
		Field,
		Dungeon,
		Boss,
		Time,
		Infinity,
		SoulDungeon
	}
	
	/// <summary>
	/// Once set by OnClick_Cheat_StageJump, InitMonsterData stops recomputing m_MapIndex from the
	/// stage, so the manually advanced background is kept.
	/// </summary>
	private bool m_CheatMapChange;
	/// <summary>
	/// Last mission count written to the label; -1 makes the first positive count always get
	/// written.
	/// </summary>
	private int m_ShowMissionCount = -1;
	
	public float m_TempHeroSpeed = 0.8f;

	
	/// <summary>
	/// While true, DrawEnemyFinish leaves the hero's animation alone instead of starting walk3;
	/// FxSkillUse sets it false when the skill effect ends.
	/// </summary>
	private bool m_HeroSkillMotion;

	/// <summary>
	/// Monster index chosen by InitMonsterData for the field; kept so OutDungeon can reload the
	/// same field monster after a dungeon.
	/// </summary>
	private int m_FieldMonsterIndex;
	/// <summary>
	/// Field monster HP saved by GoDungeon before dungeon HP replaces m_EnemyHP; OutDungeon
	/// restores it.
	/// </summary>
	private BigInteger m_FieldMonsterHP;
	
	/// <summary>
	/// Records whether the armor-open popup was visible when GoDungeon hid it, so OutDungeon shows
	/// it again.
	/// </summary>
	private bool m_POPArmor;
	/// <summary>
	/// Same as m_POPArmor, for the bank level-up popup.
	/// </summary>
	private bool m_POPBankLevelUP;
	
	/// <summary>
	/// Code of the last opened tab page: 0 village, 1 pet, 2 hero, 3 guard, 4 upgrade, 5 shop;
	/// GoBeforePage turns it back into the matching OnClick_Go call.
	/// </summary>
	private int m_PageBeforeDungeon;
	
	/// <summary>
	/// Static so other classes can read the current mode; CheckWaitAttack, HeroAttack, Attack,
	/// MakeJewel and LoadMonster all branch on it.
	/// </summary>
	public static MODE	gMode;
	/// <summary>
	/// While true, ChangeCostume returns without touching the hero's attachments; SoulModeOff
	/// clears it.
	/// </summary>
	private bool m_SoulMode;
	private float m_NowSpeed = -1f;
	/// <summary>
	/// Background index, computed as DEF.STAGE / MAP_CHANGE_GAB, so stage 2345 gives 2; it starts
	/// at -1 so the first InitMonsterData in the field always starts a background effect.
	/// </summary>
	private int   m_MapIndex = -1;

	private long	m_Damage;

	private int			m_TapCountShow;
	private float		m_TapFrame;
	
	private float		m_MonsterAttackFrame;
	/// <summary>
	/// Seconds gathered toward the next hero attack; HeroAttack fires once it exceeds the attack
	/// interval and resets it to 0.
	/// </summary>
	private float		m_AttackFrame;
	private float		m_AttackGage;
	
	/// <summary>
	/// Set by LoadMonster; the enemy gauge fill is DEF_String.Gage(m_EnemyHP, m_EnemyMaxHP),
	/// clamped at 0.
	/// </summary>
	private BigInteger	m_EnemyMaxHP;
	/// <summary>
	/// Current enemy HP; Attack clamps it at 0, and a value of 0 or less blocks further attacks
	/// through CheckWaitAttack.
	/// </summary>
	private BigInteger	m_EnemyHP;
	private int			m_HeroAttackCount;
	/// <summary>
	/// Animation speed factor set by HeroAttack: 1 when the attack interval is at least 0.3 s,
	/// otherwise 1 + (0.3 - interval) * 10, so a 0.1 s interval gives 3.0. It scales the attack
	/// animation, the damage refresh delay and the death sequence timing.
	/// </summary>
	private double		m_MotionFast;
	private long		m_AttackStartSecond;

	/// <summary>
	/// Set once in Init to (DEF.MonsterKillCount + 1) % 5; a kill count of 7 gives 3.
	/// </summary>
	private float		m_StageGage;

	/// <summary>
	/// Page and popup references below are resolved once in Init by fixed hierarchy paths; a
	/// renamed object makes that lookup throw.
	/// </summary>
	private screen_intro	m_PageIntro;
	private page_hero		m_PageHero;
	private page_upgrade	m_PageUpgrade;
	private page_pet		m_PagePet;
	private page_field		m_PageField;
	private page_village	m_PageVillage;
	private page_accesory	m_PageAccesory;
	private page_shop		m_PageShop;
	private page_guard		m_PageGuard;
	
	private pop_manager			m_POPManager;
	
	private pop_rate			m_POPRate;
	private pop_share			m_POPShare;
	private pop_treasure		m_POPTreasure;
	private pop_ranking			m_POPRanking;
	private pop_skill_passive	m_POPPassiveSkill;
	
	private RootUI			m_UIRoot;
	private pop				m_POP;
	private Camera			m_DefaultCamera;	

	private UICamera			m_Camera;
	/// <summary>
	/// Nine pet clones made in Init from one prototype; PetAllOff hides them and PetRefresh updates
	/// each one.
	/// </summary>
	private _pet[]				m_Pet;
	
	
	private Spine.Unity.SkeletonAnimation		m_HeroSpine;
	private Spine.Unity.SkeletonAnimation		m_ManagerSpine;
	private Spine.Unity.SkeletonAnimation		m_FatherSpine;
	
	private Monster				m_UIMonster;
	private UISprite			m_Field;
	private UISprite			m_UI;
	private UISprite			m_UIBackGround1;
	private UISprite			m_UIBackGround2;
	private field_background_effect	m_UIBackEffect;
	private UISprite			m_UIHero;
	private UISprite			m_UIEnemyGage;
	private UILabel				m_UIEnemyLevel;
	private UILabel				m_UIDungeonTime;

	private UILabel				m_UIStageLevel;
	private UILabel				m_UIStageBefore;
	private UILabel				m_UIStageNow;
	private UILabel				m_UIStageNext;
	private UISprite			m_UIStageNowGage;
	
	private UISprite			m_UIMapGage;
	private UILabel				m_UIMapGagePercent;
	private UILabel				m_UIMapGageName;

	private effect_soul_mode	m_EffectSoulMode;

	private UISprite			m_UIEventRing;
	private UISprite			m_UIEventRing_Lv2;

	private UISprite			m_UIBTMission;
	private UISprite			m_UIBTMissionTouch;
	private UILabel				m_UIBTMissionCount;

	private UISprite			m_UIButtonWeapon;	
	private UISprite			m_UIButtonWeaponNew;
	private UISprite			m_UIBTHeroWait;

	private UISprite			m_UIBTPetWait;
	private UISprite			m_UIBTArmorWait;
	private UISprite			m_UIBTUpgradeWait;
	
	private UISprite			m_UIButtonGuardNew;
	private UISprite			m_UIBankWait;
	private UISprite			m_UIButtonUpgrade;
	private UISprite			m_UIButtonPet;	
	private UISprite			m_UIMonterDie;

	private UILabel				m_UIJewelCount;
	private UISprite			m_UIJewelArrow;
	private field_skill_icon[]	m_UISkillIcon;
	private UISprite[]			m_UISkillPassiveIcon;
	private UISprite			m_UISkillJumpIcon;
	
	private UILabel				m_UIDebug;

	private UISprite 			m_UIBagGage;
	private UISprite 			m_UIButtonReset;

	private motion_button		m_UIBank;
	private UILabel				m_UIBankLevel;

	private UISprite			m_UIManagerBT;
	private UISprite			m_UIManagerBTTouch;

	private	UILabel				m_UISpirit;
	private UILabel				m_UIRuby;

	private UILabel				m_UIPackageState;

	private UISprite 			m_StoryManager;

	private UISprite			m_GetArmor;
	private UILabel				m_GetArmorLevel;
	private field_relic_icon	m_UIRelicIcon;
	
	private UISprite[]			m_UILock;
	private GameObject			m_UIMission;
	private GameObject			m_UIGift;

	/// <summary>
	/// Pool of 20 floating damage effects; StartDamage hands a hit to the first instance whose
	/// StartMotion returns true.
	/// </summary>
	private effect_damage[]			m_EffectDamage;
	/// <summary>
	/// Pool of three coin effects; OnClick_GetCash and MakeCash try the instances in order.
	/// </summary>
	private effect_coin[]			m_EffectCoin;
	private effect_treasure			m_EffectTreasure;
	/// <summary>
	/// Pool of five coin count effects used by MakeCoin.
	/// </summary>
	private effect_coin_count[]		m_EffectCoinCount;
	/// <summary>
	/// Pool of ten jewel move effects used by MakeJewel.
	/// </summary>
	private effect_jewel_move[]		m_EffectJewelMove;

	private field_event_mission		m_Event;
	private field_text				m_FieldText;
	private field_gift				m_FieldGift;
	
	private pop_jewel				m_POPJewel;
	private pop_mission				m_POPMission;
	private pop_open_armor			m_POPOpenArmor;
	private pop_levelup_bank		m_POPOpenBankUP;
	private pop_select_dungeon		m_POPSelectDungeon;
	private pop_bank				m_POPBank;
	private pop_gift				m_POPGift;
	private pop_gold_box			m_POPGoldBox;
	
	/// <summary>
	/// Static camera x offset used when a manager exists; RefreshManager sets it to -100 once the
	/// father level is positive, and nothing shown here sets it back.
	/// </summary>
	public static int MANAGER_CAMERA_POSX = -50;
   	/// <summary>
   	/// Scratch vector reused across methods; each user calls Set or assigns it right before use, so
   	/// no value carries over between calls.
   	/// </summary>
   	private Vector3 m_TempVec		= new Vector3();
    
	
	private UILabel m_UIFieldAlert;
	private UISprite m_FxBack;
	private MySoundPlay m_Sound;
	/// <summary>
	/// Focus highlights under the six bottom tabs, indexed hero 0, village 1, pet 2, guard 3,
	/// upgrade 4, shop 5 as filled in Init; each tab handler turns all off and then turns its own
	/// on.
	/// </summary>
	private UISprite[] m_UIDownButton;
	
	//VIP POP 20150224
	private pop_vip m_POPVIP;
		
	private UISprite m_UIButtonVIP;
	
	private go_ios_vipversion m_UIIOSVipVersion;

	/// <summary>
	/// Works only in the Windows editor, or on an Android build whose version code and device or
	/// account identifiers match the listed values. It adds 100 to the kill count, moves to the
	/// next map index and restarts the background effect. It also sets m_CheatMapChange so that
	/// InitMonsterData stops overriding the map.
	/// </summary>
	public void OnClick_Cheat_StageJump()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor || 
			(Application.platform == RuntimePlatform.Android && DEF_DEVICE.gVERSION_CODE == "220" && 
		   	 (DEF_DEVICE.gTEL=="01000000001" || DEF_DEVICE.gTEL=="01000000002" || DEF.gGooglePlayGameID=="g00000000000000000000")))
		{
			m_CheatMapChange =true;
			
			DEF.gHeroMonsterKillCount += 100;
			m_MapIndex ++;
			// Eight background images cycle, so map index 9 shows image 1.
			int img = m_MapIndex%8;
			m_UIBackEffect.StartEffect(img,true);
			m_UIBackEffect.ChangeBackGround();
		}
	}
	public void RefreshFieldTutorial()
	{
		m_FieldText.Refresh();
	}
	public void OnClick_OneStore()
	{
		Debug.Log("OnClick_OneStore");
	}
	public void AfterReset()
	{
		m_PageVillage.AfterReset();
		m_PageHero.AfterReset();
	}
	public void VillageRefresh()
	{
		m_PageVillage.RefreshInfo();
	}
	/// <summary>
	/// Village tab; it has no lock check and records return code 0 for GoBeforePage.
	/// </summary>
	public void OnClick_GoVillage()
	{		
		m_PageBeforeDungeon = 0;
		m_PageVillage.Open();	
	    m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[1].gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Ignored while the hero lock sprite is visible. With event index 1 and no active event
	/// (gEvent -1), opening the page also opens tutorial step 2.
	/// </summary>
	public void OnClick_GoHero()
	{
		if(m_UILock[1].gameObject.activeSelf)
			return;
		
		m_PageBeforeDungeon = 2;
		m_PageVillage.Close();	
	    m_PageHero.Open();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[0].gameObject.SetActive(true);
		
		if(DEF.gEventIndex == 1 && DEF.gEvent == -1)
			m_UIRoot.Tutorial.Open(2);

	}
	/// <summary>
	/// Ignored while the pet lock sprite (m_UILock[0]) is visible; records return code 1.
	/// </summary>
	public void OnClick_GoPet()
	{
		if(m_UILock[0].gameObject.activeSelf)
			return;
		
		m_PageBeforeDungeon = 1;
		m_PageVillage.Close();
	    m_PageHero.Close();
		m_PagePet.Open();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[2].gameObject.SetActive(true);
		RefreshFieldTutorial();
	}
	/// <summary>
	/// Ignored while the guard lock sprite is visible; records return code 3.
	/// </summary>
	public void OnClick_GoGuard()
	{
		if(m_UILock[2].gameObject.activeSelf)
			return;
		
		m_PageBeforeDungeon = 3;
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Open();

		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[3].gameObject.SetActive(true);
	}
	/// <summary>
	/// Ignored while the upgrade lock sprite is visible; records return code 4 and refreshes the
	/// field tutorial text.
	/// </summary>
	public void OnClick_GoUpgrade()
	{
		if(m_UILock[3].gameObject.activeSelf)
			return;
		
		m_PageBeforeDungeon = 4;
		m_PageVillage.Close();
	    m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Open();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[4].gameObject.SetActive(true);
		RefreshFieldTutorial();
	}
	/// <summary>
	/// The shop has no lock; it opens with arguments (0, 0) and records return code 5.
	/// </summary>
	public void OnClick_GoShop()
	{
		m_PageBeforeDungeon = 5;
		m_PageVillage.Close();
	    m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
      	m_PageShop.Open(0,0);
		m_PageGuard.Close();
		
		for(int i =0 ; i < m_UIDownButton.Length ; i ++)
		{
			m_UIDownButton[i].gameObject.SetActive(false);
		}
		m_UIDownButton[5].gameObject.SetActive(true);
	}
	public void OnClick_GoShop_SetScroll(int tHeight,int nTap)
	{
		m_PageShop.SetScroll(tHeight,nTap);
	}
	/// <summary>
	/// Opens the shop on its second tab with nJewel, but leaves m_PageBeforeDungeon and the focus
	/// highlights unchanged.
	/// </summary>
	public void OnClick_GoShop_TapJewel(int nJewel)
	{
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
      	m_PageShop.Open(1,nJewel);
		m_PageShop.OnClick_Tap_2();
		m_PageGuard.Close();
	}
	/// <summary>
	/// Closes every tab page except the accessory page and leaves the focus highlights as they
	/// were.
	/// </summary>
	public void OnClick_JewelPOP()
	{
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageGuard.Close();
		m_PageUpgrade.Close();
		m_PageShop.Close();
	}
	public void OnClick_Accesory()
	{
		m_PageAccesory.Open();
	}

	/// <summary>
	/// A tap goes first to the coin effects: the first one whose OnClick returns true takes it. If
	/// none does, the tap goes to the treasure, unless the treasure count has reached its maximum
	/// while the treasure is shown, in which case the treasure alert opens instead.
	/// </summary>
	public void OnClick_GetCash()
	{
		bool ttOK = true;
		for(int i =0 ; i < m_EffectCoin.Length ; i++)
		{
			if(m_EffectCoin[i].OnClick())
			{
				ttOK = false;
				break;
			}
				
		}		
		if(ttOK)
		{
			if(DEF.GetTreasureCount >= DEF.GetTreasureMax && m_EffectTreasure.IsShow())
			{
				m_POPTreasure.OpenAlert();
			}
			else
				m_EffectTreasure.OnClick_Touch();
		}
	}
	public void RemoveTreasure()
	{
		m_EffectTreasure.OnClick_Remove();
	}
	/// <summary>
	/// True means attacks must pause: tutorial stage 0, story manager visible, enemy already dead,
	/// a dungeon mode whose gStart flag is still false, or the server stop flag. Attack and
	/// CanIAttak both check it.
	/// </summary>
	public bool CheckWaitAttack
	{
		get
		{
			if(DEF.gTutorial == 0 )
				return true;
			
			if(m_StoryManager.gameObject.activeSelf)
				return true;			

			if(m_EnemyHP <= 0)
				return true;
						  
			if( gMode == MODE.Time && !dungeon_1.gStart)
				return true;
			if( gMode == MODE.Infinity && !dungeon_2.gStart)
				return true;
			if( gMode == MODE.Boss && !dungeon_3.gStart)
				return true;
			if( gMode == MODE.SoulDungeon && !dungeon_4.gStart)
				return true;
			
			if(MyCheckTimeCheat.SERVERSTOP)
				return true;
				
			return false;
		}
	}

	/// <summary>
	/// Applies the soul-mode variant of sword, shield, armor and helmet; the wing is not changed
	/// here.
	/// </summary>
	public void ChangeCostume_Soul()
	{
		ChangeSword(true);
		ChangeDefence(true);
		ChangeArmor(true);
		ChangeHelmet(true);
	}
	/// <summary>
	/// Does nothing while m_SoulMode is set, so soul costumes are not overwritten; otherwise the
	/// normal sword, shield, armor, helmet and wing are applied.
	/// </summary>
	public void ChangeCostume()
	{
		if(m_SoulMode)
			return;
		
		ChangeSword(false);
		ChangeDefence(false);
		ChangeArmor(false);
		ChangeHelmet(false);
		ChangeWing(false);
		
	}
	public void Open()
	{
		ChangeCostume();
	}
	
	public void PetAllOff()
	{
		for(int i = 0 ; i < m_Pet.Length ; i ++)
		{
			m_Pet[i].gameObject.SetActive(false);
			
		}
	}
	/// <summary>
	/// Passes nReLoad to every pet; the bool each RefreshInfo returns is not used.
	/// </summary>
	public void PetRefresh(bool nReLoad)
	{
		for(int i = 0 ; i < m_Pet.Length ; i ++)
		{
			if(m_Pet[i].RefreshInfo(nReLoad))
			{
				
			}
		}
	}
	public void Tutorial_GetEventReward()
	{
		m_Event.OnClick_GetReward();
	}
	/// <summary>
	/// Resets the event counters before switching to the new event.
	/// </summary>
	public void Tutorial_SetEvent(int nEvent)
	{
		DEF.EventCountInit();
		m_Event.SetEvent(nEvent);
	}
	public void Tutorial_OpenJewelPOP()
	{
		m_POPJewel.Open();
	}
	public void Tutorial_CloseJewelPOP()
	{
		m_POPJewel.OnClick_Close();
	}
	public void Tutorial_OpenMissionPOP()
	{
		m_POPMission.Open();
	}
	public void Tutorial_CloseMissionPOP()
	{
		m_POPMission.OnClick_Close();
	}
	public void Tutorial_OpenPetInfo()
	{
		m_PagePet.OpenSkillPOP(DEF.gPetList[0],false);
	}
	public void Tutorial_ClosePetInfo()
	{
		m_PagePet.CloseSkillPOP();
	}
	public void Tutorial_OpenAccesory()
	{
		m_PageAccesory.Open();
	}
	public void Tutorial_CloseAccesory()
	{
		m_PageAccesory.Close();
		m_PageUpgrade.Tutorial_SetScroll(868);
	}
	public void Tutorial_Rescroll()
	{
		m_PageUpgrade.Tutorial_SetScroll(0);
	}
	public void Tutorial_OpenManagerMission()
	{
		m_POPManager.Open();
	}
	public void Tutorial_CloseManagerMission()
	{
		m_POPManager.Close();
	}

	
	/// <summary>
	/// Reloads a field monster without the stage-clear bookkeeping that InitMonsterData(true) runs.
	/// </summary>
	public void StartStage()
	{
		InitMonsterData(false);
	}
	/// <summary>
	/// Sets the scratch vector 60 units apart per skill, so skill 2 gives (142, 79, 0), starts the
	/// skill effect coroutine and always returns true.
	/// </summary>
	public bool StartSkillEffect(int nSkill)
	{
		m_TempVec.Set(22+nSkill*60, 79,0);
		StartCoroutine(FxSkillUse(nSkill));
				
		return true;
	}
	/// <summary>
	/// Shows the skill backdrop for two half-second waits, about one second in all, then hides it
	/// and clears m_HeroSkillMotion.
	/// </summary>
	IEnumerator FxSkillUse(int nSkill)
	{
		m_FxBack.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);		
		
		yield return new WaitForSeconds(0.5f);
	
		m_FxBack.gameObject.SetActive(false);
		m_HeroSkillMotion = false;
		yield return null;
	}
	public UISprite getUI()
	{
		return m_UI;
	}
	public void StartTutorial()
	{
		if(DEF.gTutorial == 1)
		{
			m_UIRoot.Tutorial.gameObject.SetActive(true);
			m_UIRoot.Tutorial.Open(1);
		}
	}
	public void EndShopTutorial()
	{
	}
	/// <summary>
	/// Shows the gift icon and restores the saved event. With no event (negative gEvent) and best
	/// stage 200 or more, the event becomes best stage / 100 + 7, so 450 gives 11. Otherwise
	/// tutorial step 4 opens if the tutorial is at 4 and not already shown.
	/// </summary>
	public void StartGame()
	{
		
		m_FieldGift.gameObject.SetActive(true);
		m_Event.SetEvent(DEF.gEvent);

		if(DEF.gEvent < 0)
		{
			if(DEF.gNewBestStage >= 200)
			{
				m_Event.SetEvent(DEF.gNewBestStage/100 +7);
				DEF.DEBUG("ReMission");
			}
			else if(DEF.gTutorial==4 && !m_UIRoot.Tutorial.gameObject.activeSelf)
			{
				m_UIRoot.Tutorial.Open(4);
			}
		}
		
		if(DEF.gTutorial ==8)
		{
			m_UIRoot.Tutorial.Open(8);
		}
	}
	
	public void TutorialOpenDungeon()
	{
		m_POPSelectDungeon.TutorialOpen();
	}
	/// <summary>
	/// Each StartDungeon method sets the mode and clears that dungeon's gStart, so CheckWaitAttack
	/// holds attacks until the dungeon sets gStart, then refreshes balancing data.
	/// </summary>
	public void StartDungeon1()
	{
		gMode = MODE.Time;
		dungeon_1.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	public void StartDungeon2()
	{
		gMode = MODE.Infinity;
		dungeon_2.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	public void StartDungeon3()
	{
		gMode = MODE.Boss;
		dungeon_3.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	public void StartSoulDungeon()
	{
		gMode = MODE.SoulDungeon;
		dungeon_4.gStart = false;			
		DEF_Balancing.AllDataRefresh();
	}
	/// <summary>
	/// Hides the field UI and every page. Dungeons 3 and 100 use the soul background and hide the
	/// manager, father, pets and hero, and 100 also hides the monster. Dungeons 0 to 2 load their
	/// monster and HP. Any other value only sets SoulDungeon, leaving the field monster's HP values
	/// in place.
	/// </summary>
	public void GoDungeon(int nDungeon)
	{
		m_UI.gameObject.SetActive(false);
		m_Field.gameObject.SetActive(false);
		m_UIRoot.gameObject.SetActive(false);
		m_PageHero.gameObject.SetActive(false);
		m_PageUpgrade.gameObject.SetActive(false);
		m_PagePet.gameObject.SetActive(false);	
		m_PageVillage.gameObject.SetActive(false);
		m_PageShop.gameObject.SetActive(false);
		m_PageGuard.gameObject.SetActive(false);
		
		if(nDungeon == 3)
		{
			ChangeBackground("dungeon_soul");
			m_ManagerSpine.gameObject.SetActive(false);
			m_FatherSpine.gameObject.SetActive(false);
			PetAllOff();
			m_HeroSpine.gameObject.SetActive(false);
		}
		else	if(nDungeon == 100)
		{
			ChangeBackground("dungeon_soul");
			m_ManagerSpine.gameObject.SetActive(false);
			m_FatherSpine.gameObject.SetActive(false);
			PetAllOff();
			m_HeroSpine.gameObject.SetActive(false);
			m_UIMonster.gameObject.SetActive(false);
		}
		else
			ChangeBackground("dungeon");
		
		m_EffectTreasure.Hidden();
		for(int i =0 ; i < m_EffectCoin.Length ; i ++)
			m_EffectCoin[i].Hidden();

		// Must run before the branches below overwrite m_EnemyHP; otherwise OutDungeon would
		// restore dungeon HP to the field monster.
		m_FieldMonsterHP = m_EnemyHP;
		
		if(nDungeon == 0)
		{
			gMode = MODE.Time;
			LoadMonster(nDungeon,DEF_Balancing_Monster.getDungeon1_MaxHP,true);
			// The Time dungeon starts from the saved DEF.gDungeon1HP, not from the max HP passed
			// to LoadMonster.
			m_EnemyHP =  DEF.gDungeon1HP;
		}				
		else if(nDungeon == 1)
		{
			gMode = MODE.Infinity;
			dungeon_2.gDungeon2MaxHP = DEF_Balancing_Monster.getDungeon2_MaxHP;			
			LoadMonster(nDungeon,dungeon_2.gDungeon2MaxHP,true);			
			m_EnemyHP = dungeon_2.gDungeon2MaxHP;			
		}				
		else if(nDungeon == 2)
		{
			gMode = MODE.Boss;
			// The Boss dungeon always starts at 100 max HP and 100 current HP.
			LoadMonster(nDungeon,100,true);
			m_EnemyHP = 100;
		}
		else
		{
			gMode = MODE.SoulDungeon;
		}
		
		// Gauge fill is clamped at 0 so a negative ratio never reaches the sprite.
		float ttGage = DEF_String.Gage(m_EnemyHP,m_EnemyMaxHP);
		ttGage = ttGage > 0 ? ttGage : 0;
		m_UIEnemyGage.fillAmount = ttGage;
		
		InitHeroData();	
		m_UIEnemyGage.gameObject.SetActive(false);
		
		// Open armor and bank popups are hidden during the dungeon and remembered in m_POPArmor
		// and m_POPBankLevelUP for OutDungeon.
		if(m_POPOpenArmor.gameObject.activeSelf)
		{
			m_POPArmor = true;
			m_POPOpenArmor.gameObject.SetActive(false);
		}		
		if(m_POPOpenBankUP.gameObject.activeSelf)
		{
			m_POPBankLevelUP = true;
			m_POPOpenBankUP.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Restores the field UI, characters and coin and treasure effects, then switches back to Field
	/// mode and refreshes balancing data. It then reloads the saved field monster. LoadMonster in
	/// Field mode also runs its stage bookkeeping and resets HP to full, which the saved HP below
	/// overrides.
	/// </summary>
	public void OutDungeon()
	{
		m_UI.gameObject.SetActive(true);
		m_Field.gameObject.SetActive(true);
		m_UIRoot.gameObject.SetActive(true);
		m_UIBackEffect.ChangeBackGround();
		RefreshMapInfo();
		RefreshManager();
		PetRefresh(false);
		if(!m_HeroSpine.gameObject.activeSelf)
			m_HeroSpine.gameObject.SetActive(true);

		if(!m_UIMonster.gameObject.activeSelf)
			m_UIMonster.gameObject.SetActive(true);

		m_EffectTreasure.Show();
		for(int i =0 ; i < m_EffectCoin.Length ; i ++)
			m_EffectCoin[i].Show();

		gMode = MODE.Field;

		DEF_Balancing.AllDataRefresh();
		LoadMonster(m_FieldMonsterIndex,DEF_Balancing_Monster.getMonsterHP,false);
		// A saved HP of 0 or less becomes 1, so the monster returned to the field is alive and can
		// still be finished by a normal hit.
		m_FieldMonsterHP = m_FieldMonsterHP <= 0 ? 1 : m_FieldMonsterHP;		
		m_EnemyHP = m_FieldMonsterHP;
		
		float ttGage = DEF_String.Gage(m_EnemyHP,m_EnemyMaxHP);
		ttGage = ttGage > 0 ? ttGage : 0;
		m_UIEnemyGage.fillAmount = ttGage;
		
		// Popups hidden by GoDungeon come back only if they were open at that moment.
		m_POPOpenArmor.gameObject.SetActive(m_POPArmor);
		m_POPOpenBankUP.gameObject.SetActive(m_POPBankLevelUP);
		
		m_AttackStart = false;
	}
	public void MonsterSetState(Monster.DRAW nState)
	{
		m_UIMonster.SetState(nState);
	}

	public Monster.DRAW MonsterGetState()
	{
		return m_UIMonster.GetState;
	}

	/// <summary>
	/// Each call counts one more meter in the Infinity dungeon, loads monster index 1 at full
	/// nMaxHP and saves.
	/// </summary>
	public void Dungeon2_NextMonster(BigInteger nMaxHP)
	{
		
		DEF.gDungeon2Meter++;
		LoadMonster(1,nMaxHP,true);			
		m_EnemyHP = nMaxHP;			
		DEF.SAVE();
	}
	/// <summary>
	/// Loads monster index 3 at full nMaxHP for the soul dungeon and saves; unlike
	/// Dungeon2_NextMonster, no meter is counted.
	/// </summary>
	public void Dungeon4_NextMonster(BigInteger nMaxHP)
	{
		LoadMonster(3,nMaxHP,true);			
		m_EnemyHP = nMaxHP;			
		DEF.SAVE();
	}
	
	
	/// <summary>
	/// Both halves drop their atlas and a collection runs before the new atlas loads, so the old
	/// one is no longer referenced when it is replaced. The halves share one sprite and sit at x 0
	/// and 960, and DrawEnemyFinish scrolls them and wraps them to tile.
	/// </summary>
	public void ChangeBackground(string nImage)
	{
		m_UIBackGround1.atlas = null;
		m_UIBackGround2.atlas = null;
		System.GC.Collect();
		
		m_UIBackGround1.atlas = Resources.Load("atlas/background_"+nImage,typeof(UIAtlas)) as UIAtlas;
		m_UIBackGround2.atlas = Resources.Load("atlas/background_"+nImage,typeof(UIAtlas)) as UIAtlas;
		m_UIBackGround1.spriteName = nImage;
		m_UIBackGround2.spriteName = nImage;
		m_TempVec.Set(0,0,0);
		m_UIBackGround1.transform.localPosition = m_TempVec;
		m_TempVec.Set(960,0,0);
		m_UIBackGround2.transform.localPosition = m_TempVec;
	}
	/// <summary>
	/// Reopens the page recorded in m_PageBeforeDungeon. For hero and upgrade it reads the current
	/// inner tab first and applies it again after the page opens.
	/// </summary>
	public void GoBeforePage()
	{
		if(m_PageBeforeDungeon == 0)
			OnClick_GoVillage();
		else if(m_PageBeforeDungeon == 1)
			OnClick_GoPet();
		else if(m_PageBeforeDungeon == 2)
		{
			int ttBeforeHeroPage = m_PageHero.BeforeTap();			
			OnClick_GoHero();
			m_PageHero.ReTap(ttBeforeHeroPage);
		}
		else if(m_PageBeforeDungeon == 3)
			OnClick_GoGuard();
		else if(m_PageBeforeDungeon == 4)
		{
			int ttBeforeUpgradeTap = m_PageUpgrade.BeforeTap();			
			OnClick_GoUpgrade();
			m_PageUpgrade.ReTap(ttBeforeUpgradeTap);
		}
		else if(m_PageBeforeDungeon == 5)
			OnClick_GoShop();
	}
	public void GoSoulWeapon()
	{
		OnClick_GoUpgrade();
		m_PageUpgrade.OnClick_Tap2();
	}
	public void GoSoulStone()
	{
		OnClick_GoHero();
		m_PageHero.OnClick_Tap_SoulNecklace();
	}
	public BigInteger MonsterHP
	{
		get{return m_EnemyHP;}
	}
	
	public BigInteger MonsterMaxHP
	{
		get{return m_EnemyMaxHP;}
	}
	
	/// <summary>
	/// Opens the shop's free tab but puts back the previous return code, so a later GoBeforePage
	/// goes to the page before the shop.
	/// </summary>
	public void OnClick_Shop_Free()
	{
		int ttBefore = m_PageBeforeDungeon;
		OnClick_GoShop();
		m_PageBeforeDungeon = ttBefore;
		m_PageShop.OnClick_Tap_3();
	}
	
	/// <summary>
	/// The next-armor hint stays hidden unless gInfoShow is nonzero or the best stage is at least
	/// 1500. A negative next-armor index shows the relic icon instead. Otherwise index 4 shows
	/// sprite icon_armor_5 with the stage at which it opens.
	/// </summary>
	public void RefreshGetArmor()
	{
		if(DEF.gInfoShow == 0 && DEF.gNewBestStage <1500)
		{
			m_GetArmor.gameObject.SetActive(false);
			m_GetArmorLevel.gameObject.SetActive(false);
			m_UIRelicIcon.gameObject.SetActive(false);
		}
		else
		{
			int tt = DEF_COSTUME.getArmor();
			if(tt < 0)
			{				
				m_GetArmor.gameObject.SetActive(false);
				m_GetArmorLevel.gameObject.SetActive(false);
				m_UIRelicIcon.gameObject.SetActive(true);
			}
			else
			{
				m_GetArmor.gameObject.SetActive(true);
				m_GetArmorLevel.gameObject.SetActive(true);
				m_UIRelicIcon.gameObject.SetActive(false);
				
				m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("icon_armor_");m_TempStr.Append(tt+1);
				m_GetArmor.spriteName = m_TempStr.ToString();
				
				m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("STAGE ");m_TempStr.Append(DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR,tt));
				m_GetArmorLevel.text = m_TempStr.ToString();
			}
		}
	}	
	/// <summary>
	/// Opens the guard page's first tab on the next armor's info; it does nothing when no armor is
	/// pending (negative index).
	/// </summary>
	public void OpenGetArmorInfo()
	{
		int tt = DEF_COSTUME.getArmor();
		if(tt >= 0)
		{
			m_PageGuard.OnClick_Tap1();
			m_PageGuard.OpenInfo(tt);			
		}
	}

	/// <summary>
	/// With a manager, the camera moves to MANAGER_CAMERA_POSX and the enemy gauge to x 165. A
	/// positive father level first changes that offset to -100 and shows the father. Without a
	/// manager, the camera returns to 0 and the gauge to x 110, and the manager is hidden. Manager
	/// attachments are reapplied in both cases.
	/// </summary>
	public void RefreshManager()
	{
		if(DEF.gManagerLevel > 0 )
		{
			if(DEF.gFatherLevel > 0)
			{
				MANAGER_CAMERA_POSX = -100;
				m_FatherSpine.gameObject.SetActive(true);	
			}
			m_TempVec.Set(MANAGER_CAMERA_POSX,0,0);
			m_DefaultCamera.transform.localPosition = m_TempVec;
			m_TempVec.Set(150+15,279,0);
			m_UIEnemyGage.transform.localPosition = m_TempVec;

			m_ManagerSpine.gameObject.SetActive(true);
		}
		else
		{
			m_TempVec.Set(0,0,0);
			m_DefaultCamera.transform.localPosition = m_TempVec;
			m_TempVec.Set(95+15,279,0);
			m_UIEnemyGage.transform.localPosition = m_TempVec;
			
			m_ManagerSpine.gameObject.SetActive(false);
		}		
		ChangeManagerCostume();
	}
	
	public void RefreshGift()
	{		
		m_POPGift.ConnectGetInfo(true);
	}
	
	/// <summary>
	/// Hides the VIP popup and its button; OnClick_VIP_Reward does the same after a reward.
	/// </summary>
	public void StartVIP()
	{
		m_POPVIP.gameObject.SetActive(false);
		m_UIButtonVIP.gameObject.SetActive(false);
	}
	
	
	public void OnClick_VIP()
	{
		m_POPVIP.Open();
	}
	public void OnClick_VIP_Reward()
	{
		m_POPVIP.gameObject.SetActive(false);
		m_UIButtonVIP.gameObject.SetActive(false);
	}

	/// <summary>
	/// Turns off the soul mode effect and flag, then reapplies the normal costume, which
	/// ChangeCostume would otherwise skip while the flag was set.
	/// </summary>
	public void SoulModeOff()
	{
		m_EffectSoulMode.Off();
		m_SoulMode = false;
		ChangeCostume();

	}
	public void SoulModeON()
	{

	}
	public void OnClick_GoCafe()
	{
		
	}
	
	/// <summary>
	/// Must run before the first Update that uses these references. Every lookup is a fixed path
	/// under "UI Root" or this transform, and a missing object throws on its first dereference.
	/// Pooled effects are cloned from a prototype that is then disabled. The method ends by loading
	/// the current stage's monster, hiding the UI and gift icon, and clearing m_LoadSpine.
	/// </summary>
	public void Init()
	{
		

		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();
		m_PageIntro = GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
		m_PageHero = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
		m_PageUpgrade = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_upgrade").GetComponent<page_upgrade>();
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
		m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();		
		m_POPJewel = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_jewel").GetComponent<pop_jewel>();
		m_POPBank = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_bank").GetComponent<pop_bank>();
		m_POPManager = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_manager").GetComponent<pop_manager>();
        m_POPRanking = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_ranking").GetComponent<pop_ranking>();
		m_POPRanking.Init();
        m_POPPassiveSkill = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill_passive").GetComponent<pop_skill_passive>();
		m_POPPassiveSkill.Init(this);
        
        m_POPRate = transform.Find("pop_rate").GetComponent<pop_rate>();
        m_POPShare = transform.Find("pop_share").GetComponent<pop_share>();
        
		m_POPGift = transform.Find("pop_gift").GetComponent<pop_gift>();
		m_POPGift.Init();
		
		m_POPGoldBox = transform.Find("pop_gold_box").GetComponent<pop_gold_box>();
		m_POPGoldBox.Init();

		m_Camera = GameObject.Find("UI Root").transform.Find("Camera").GetComponent<UICamera>();
		m_DefaultCamera = m_Camera.transform.Find("Camera").GetComponent<Camera>();	
						
		// Each clone gets the prototype's parent, unit scale and its slot index through Init(i);
		// the prototype is then disabled so only the clones show.
		m_Pet = new _pet[9];
		_pet ttPet = GameObject.Find("UI Root").transform.Find("field").Find("_pet").GetComponent<_pet>();
		
		for(int i =0 ; i < m_Pet.Length ; i ++)
		{
			m_Pet[i] = Instantiate(ttPet,ttPet.transform.position,Quaternion.identity) as _pet;
			m_Pet[i].transform.parent = ttPet.transform.parent;
			m_Pet[i].transform.localScale = new Vector3(1,1,1);
			m_Pet[i].gameObject.SetActive(true);
			m_Pet[i].Init(i);
		}
		ttPet.gameObject.SetActive(false);

		
		// If every damage effect is busy, StartDamage finds no instance that accepts the hit and
		// no number is shown for it.
		m_EffectDamage 			= new effect_damage[20];
		effect_damage ttDamage 	= GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		
		for(int i =0 ; i < m_EffectDamage.Length ; i ++)
		{
			m_EffectDamage[i] = Instantiate(ttDamage,ttDamage.transform.position,Quaternion.identity) as effect_damage;
			m_EffectDamage[i].transform.parent = ttDamage.transform.parent;
			m_EffectDamage[i].transform.localScale = new Vector3(1,1,1);
			m_EffectDamage[i].gameObject.SetActive(true);
			m_EffectDamage[i].Init(i);
		}
		ttDamage.gameObject.SetActive(false);
		
		// Coin clones are scaled to 0.08 on x and y, unlike the unit scale of the other pools.
		m_EffectCoin		= new effect_coin[3];
		effect_coin ttcoin 	= GameObject.Find("UI Root").transform.Find("field").Find("effect_cash").GetComponent<effect_coin>();
		
		for(int i =0 ; i < m_EffectCoin.Length ; i ++)
		{
			m_EffectCoin[i] = Instantiate(ttcoin,ttcoin.transform.position,Quaternion.identity) as effect_coin;
			m_EffectCoin[i].transform.parent = ttcoin.transform.parent;
			m_TempVec.Set(0.08f,0.08f,1);
			m_EffectCoin[i].transform.localScale = m_TempVec;
			
			m_EffectCoin[i].gameObject.SetActive(true);
			m_EffectCoin[i].Init();
		}
		ttcoin.gameObject.SetActive(false);
		
		m_EffectTreasure = GameObject.Find("UI Root").transform.Find("field").Find("effect_treasure").GetComponent<effect_treasure>();
		m_EffectTreasure.Init();
		
		m_EffectCoinCount		= new effect_coin_count[5];
		effect_coin_count ttcc 	= GameObject.Find("UI Root").transform.Find("field").Find("effect_coin_count").GetComponent<effect_coin_count>();
		
		for(int i =0 ; i < m_EffectCoinCount.Length ; i ++)
		{
			m_EffectCoinCount[i] = Instantiate(ttcc,ttcc.transform.position,Quaternion.identity) as effect_coin_count;
			m_EffectCoinCount[i].transform.parent = ttcc.transform.parent;
			m_TempVec.Set(1,1,1);
			m_EffectCoinCount[i].transform.localScale = m_TempVec;
			
			m_EffectCoinCount[i].gameObject.SetActive(true);
			m_EffectCoinCount[i].Init();
		}
		ttcc.gameObject.SetActive(false);
		
		// Ten jewel move clones at scale 0.25; unlike the other pools they are not set active
		// here.
		m_EffectJewelMove		= new effect_jewel_move[10];
		effect_jewel_move ttMj 	= GameObject.Find("UI Root").transform.Find("field").Find("effect_jewel_move").GetComponent<effect_jewel_move>();
		
		for(int i =0 ; i < m_EffectJewelMove.Length ; i ++)
		{
			m_EffectJewelMove[i] = Instantiate(ttMj,ttMj.transform.position,Quaternion.identity) as effect_jewel_move;
			m_EffectJewelMove[i].transform.parent = ttMj.transform.parent;
			m_TempVec.Set(0.25f,0.25f,1);
			m_EffectJewelMove[i].transform.localScale = m_TempVec;
			m_EffectJewelMove[i].Init();
		}
		ttMj.gameObject.SetActive(false);
		
		m_HeroSpine 	=GameObject.Find("UI Root").transform.Find("field").Find("hero_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		
		m_ManagerSpine 	=GameObject.Find("UI Root").transform.Find("field").Find("manager_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_FatherSpine 	=GameObject.Find("UI Root").transform.Find("field").Find("father_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIMonster 	=GameObject.Find("UI Root").transform.Find("field").Find("monster").GetComponent<Monster>();

		m_UIStageLevel			= transform.Find("ui").Find("stage_level").GetComponent<UILabel>();
		m_UIEnemyGage			= transform.Find("ui").Find("enemy_gage").GetComponent<UISprite>();
		m_UIEnemyLevel			= m_UIEnemyGage.transform.Find("enemy_name").GetComponent<UILabel>();
		m_UIStageBefore  		= m_UIStageLevel.transform.Find("before").GetComponent<UILabel>();
		m_UIStageNow 		 	= m_UIStageLevel.transform.Find("now").GetComponent<UILabel>();
		m_UIStageNowGage 		= m_UIStageNow.transform.Find("gage").GetComponent<UISprite>();
		m_EffectSoulMode 		= m_UIStageLevel.transform.Find("effect_soul_mode").GetComponent<effect_soul_mode>();

		m_UIMapGage 			= m_UIStageLevel.transform.Find("map_gage").GetComponent<UISprite>();
		m_UIMapGagePercent 		= m_UIMapGage.transform.Find("percent").GetComponent<UILabel>();
		m_UIMapGageName 		= m_UIMapGage.transform.Find("name").GetComponent<UILabel>();
		
		m_UIEventRing 		 	= m_UIStageLevel.transform.Find("go_ring_event").GetComponent<UISprite>();
		m_UIEventRing.gameObject.SetActive(false);
		m_UIEventRing_Lv2		= m_UIStageLevel.transform.Find("go_ring_event_lv2").GetComponent<UISprite>();
		m_UIEventRing_Lv2.gameObject.SetActive(false);

		m_UIStageNext 			= m_UIStageLevel.transform.Find("after").GetComponent<UILabel>();
		
		m_UIBTMission 			= m_UIStageLevel.transform.Find("go_mission").GetComponent<UISprite>();
		m_UIBTMissionTouch 		= m_UIBTMission.transform.Find("touch").GetComponent<UISprite>();
		m_UIBTMissionCount		= m_UIBTMission.transform.Find("show").GetComponent<UILabel>();

		m_UIManagerBT 			= m_UIStageLevel.transform.Find("go_manager").GetComponent<UISprite>();
		m_UIPackageState		= m_UIStageLevel.transform.Find("go_event").Find("state").GetComponent<UILabel>();
		m_UIManagerBTTouch		= m_UIManagerBT.transform.Find("touch").GetComponent<UISprite>();

		m_UISpirit				= m_UIStageLevel.transform.Find("go_dungeon").Find("spirit").GetComponent<UILabel>();
		m_UIRuby				= m_UIStageLevel.transform.Find("go_dungeon").Find("ruby").GetComponent<UILabel>();

		m_UIButtonReset 		= m_UIStageLevel.transform.Find("go_reset").GetComponent<UISprite>();

		m_UIIOSVipVersion		= m_UIStageLevel.transform.Find("go_ios_vipversion").GetComponent<go_ios_vipversion>();
		m_UIIOSVipVersion.Init();
		
		m_POP					= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();	
		m_POPMission			= transform.Find("pop_mission").GetComponent<pop_mission>();
		m_POPOpenArmor			= transform.Find("pop_open_armor").GetComponent<pop_open_armor>();
		m_POPOpenBankUP			= transform.Find("pop_levelup_bank").GetComponent<pop_levelup_bank>();
		
		
		m_Field					= transform.Find("field").GetComponent<UISprite>();
		m_UI 					= transform.Find("ui").GetComponent<UISprite>();
		m_UIBackGround1 		= transform.Find("back").Find("background1").GetComponent<UISprite>();	
		m_UIBackGround2 		= transform.Find("back").Find("background2").GetComponent<UISprite>();
		m_UIBackEffect 			= transform.Find("back").Find("effect").GetComponent<field_background_effect>();

		m_UIButtonPet 			= transform.Find("ui").Find("go_pet").GetComponent<UISprite>();
		m_UIButtonWeapon 		= transform.Find("ui").Find("go_hero").GetComponent<UISprite>();
		m_UIButtonUpgrade 		= transform.Find("ui").Find("go_upgrade").GetComponent<UISprite>();
		m_UIButtonGuardNew 		= transform.Find("ui").Find("go_guard").Find("new_armor").GetComponent<UISprite>();
		
		m_UIButtonWeaponNew 	= m_UIButtonWeapon.transform.Find("new_hero").GetComponent<UISprite>();
		m_UIBTHeroWait 			= m_UIButtonWeapon.transform.Find("wait").GetComponent<UISprite>();
		
		m_UIBTPetWait 			= m_UIButtonPet.transform.Find("wait").GetComponent<UISprite>();
		m_UIBTArmorWait			= transform.Find("ui").Find("go_guard").Find("wait").GetComponent<UISprite>();
		m_UIBTUpgradeWait		= transform.Find("ui").Find("go_upgrade").Find("wait").GetComponent<UISprite>();

		m_Event 				= transform.Find("ui").Find("field_event_mission").GetComponent<field_event_mission>();
		m_FieldText 			= transform.Find("field").Find("field_text").GetComponent<field_text>();
		m_FieldText.Init(m_PagePet,m_PageUpgrade);
		
		m_FieldGift 			= transform.Find("field").Find("field_gift").GetComponent<field_gift>();
		
		m_UIMonterDie 			= transform.Find("field").Find("die_effect").GetComponent<UISprite>();
		
		m_UIJewelCount 			= transform.Find("ui").Find("go_jewel").Find("count").GetComponent<UILabel>();
		m_UIJewelArrow 			= transform.Find("ui").Find("go_jewel").Find("arrow").GetComponent<UISprite>();
		m_UIDebug 				= transform.Find("ui").Find("fps").GetComponent<UILabel>();
		m_UIBagGage 			= transform.Find("ui").Find("go_jewel").Find("gage").GetComponent<UISprite>();
		
		m_UIBank 				= transform.Find("ui").Find("go_bank").GetComponent<motion_button>();
		m_UIBankLevel 			= m_UIBank.transform.Find("level").GetComponent<UILabel>();
		m_UIBankWait 			= m_UIBank.transform.Find("wait").GetComponent<UISprite>();

		m_StoryManager 			= transform.Find("tutorial_manager").GetComponent<UISprite>();
		
		m_GetArmor 				= m_UIStageLevel.transform.Find("armor").GetComponent<UISprite>();
		m_GetArmorLevel 		= m_GetArmor.transform.Find("stage").GetComponent<UILabel>();
		m_UIRelicIcon			= m_UIStageLevel.transform.Find("relic").GetComponent<field_relic_icon>();

		
		// Indexes follow the tab handlers, not the on-screen order: hero 0, village 1, pet 2,
		// guard 3, upgrade 4, shop 5.
		m_UIDownButton 			= new UISprite[6];
		m_UIDownButton[1]		= transform.Find("ui").Find("go_village").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[0]		= transform.Find("ui").Find("go_hero").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[2]		= transform.Find("ui").Find("go_pet").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[3]		= transform.Find("ui").Find("go_guard").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[4]		= transform.Find("ui").Find("go_upgrade").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[5]		= transform.Find("ui").Find("go_shop").Find("focus").GetComponent<UISprite>();

		// Korean uses the plain tab title sprites and every other language uses the _1 variants;
		// MakePixelPerfect then resizes each title to its new sprite.
		if(RootInit.LANGUAGE == "Korean")
		{
			transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_2";
			transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_1";
			transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_3";
			transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_4";
			transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_5";
			transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_6";
		}
		else
		{
			transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_2_1";
			transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_1_1";
			transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_3_1";
			transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_4_1";
			transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_5_1";
			transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_6_1";
		}
		transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().MakePixelPerfect();


		// Lock sprites: pet 0, hero 1, guard 2, upgrade 3. The tab handlers refuse to open while a
		// lock is visible, and DrawButtonLock hides each one as the event index grows.
		m_UILock				= new UISprite[4];
		m_UILock[0]				= transform.Find("ui").Find("go_pet").Find("lock").GetComponent<UISprite>();
		m_UILock[1]				= transform.Find("ui").Find("go_hero").Find("lock").GetComponent<UISprite>();
		m_UILock[2]				= transform.Find("ui").Find("go_guard").Find("lock").GetComponent<UISprite>();
		m_UILock[3]				= transform.Find("ui").Find("go_upgrade").Find("lock").GetComponent<UISprite>();
		
		
		m_UIFieldAlert			= m_UIStageLevel.transform.Find("alert").GetComponent<UILabel>();
		
		// Four skill icons, each bound to one skill (speed, attack, jewel, pet) and redrawn by
		// DrawSkillIcon.
		m_UISkillIcon			= new field_skill_icon[4];
		m_UISkillIcon[0]		= transform.Find("ui").Find("skill").Find("icon1").GetComponent<field_skill_icon>();m_UISkillIcon[0].Init(Datamanager.SKILL.SPEED);
		m_UISkillIcon[1]		= transform.Find("ui").Find("skill").Find("icon2").GetComponent<field_skill_icon>();m_UISkillIcon[1].Init(Datamanager.SKILL.ATT);
		m_UISkillIcon[2]		= transform.Find("ui").Find("skill").Find("icon3").GetComponent<field_skill_icon>();m_UISkillIcon[2].Init(Datamanager.SKILL.JEWEL);
		m_UISkillIcon[3]		= transform.Find("ui").Find("skill").Find("icon4").GetComponent<field_skill_icon>();m_UISkillIcon[3].Init(Datamanager.SKILL.PET);

		m_UISkillPassiveIcon		= new UISprite[4];

		// Passive icons are looked up by the names icon_1 to icon_4 under the Grid object.
		for(int i = 0 ; i < m_UISkillPassiveIcon.Length ; i ++)
		{
			m_TempStr.Remove(0,m_TempStr.Length);m_TempStr.Append("icon_");m_TempStr.Append(i+1);	
			m_UISkillPassiveIcon[i] = transform.Find("ui").Find("skill_passive").Find("Grid").Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}
		
		m_UISkillJumpIcon		= transform.Find("ui").Find("skill_jump").Find("icon").GetComponent<UISprite>();
				
		m_FxBack				= transform.Find("field").Find("skillef_back").GetComponent<UISprite>();

		m_POPTreasure 			= transform.Find("pop_treasure").GetComponent<pop_treasure>();	
		
		//POP VIP Init 20150224
		m_POPVIP = transform.Find("pop_vip").GetComponent<pop_vip>();
		m_POPVIP.Init(this);
		
		//VIP Button 20150224
		m_UIButtonVIP = m_UIStageLevel.transform.Find("go_vip").GetComponent<UISprite>();
		m_UIButtonVIP.gameObject.SetActive(false);
		
		m_POPSelectDungeon 		= transform.Find("pop_select_dungeon").GetComponent<pop_select_dungeon>();
		m_POPSelectDungeon.Init();
		// Shows the current stage's monster now; its HP is only set by the deferred setup in the
		// first Update.
		ChangeMonster(DEF.STAGE,false);
		PetRefresh(false);

		m_StageGage 			= (DEF.MonsterKillCount+1)%5;
		
		m_UI.gameObject.SetActive(false);
		m_FieldGift.gameObject.SetActive(false);
		
		

		// The FPS label is visible only when DEF.gCheat is set, but ShowDebug counts frames either
		// way.
		if(DEF.gCheat)
			m_UIDebug.gameObject.SetActive(true);
		else
			m_UIDebug.gameObject.SetActive(false);


		m_LoadSpine = false;

	}
	

	/// <summary>
	/// Makes the bank popup's start routine run only once, on the first frame after the intro
	/// screen closes.
	/// </summary>
	private bool m_BankOpen;
	int m_LoadTimer;
	/// <summary>
	/// Frame order matters: debug counter, the one-time setup, HUD redraws (these run even during
	/// the intro), an early return while the intro is visible, then popups and subsystems, the
	/// pending damage refresh, the death sequence and finally the hero attack.
	/// </summary>
	void Update () 
	{		
		ShowDebug();
		// Runs once, on the first Update after Init: the hero starts its wait loop, the completion
		// handler is hooked, and the field monster loads. The handler is hooked only here, so it
		// is never added twice.
		if(!m_LoadSpine)
		{
			m_LoadSpine = true;
			
			InitHeroData();
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			InitMonsterData(false);
			// A saved HP is reused only when it is positive and not above
			// DEF_Balancing_Monster.getMonsterHP; otherwise the monster keeps the full HP that
			// LoadMonster set.
			if(DEF.gMonsterHP > 0 && DEF.gMonsterHP <= DEF_Balancing_Monster.getMonsterHP )
			{
				m_EnemyHP = DEF.gMonsterHP;
				float ttGage = DEF_String.Gage(m_EnemyHP,m_EnemyMaxHP);
				ttGage = ttGage > 0 ? ttGage : 0;
				m_UIEnemyGage.fillAmount = ttGage;
			}
			
			Open();
			RefreshManager();
	    }
		DrawDungeonIcon();
		DrawBankLevel();		
		DrawSkillIcon();						
		DrawStageInfo();
		DrawButtonLock();		
		DrawBagIcon();
		DrawManagerIcon();
		DrawMissionButton();
		DrawPackageState();
		// While the intro is shown, no combat, timers or popups below run.
		if(m_PageIntro.gameObject.activeSelf)
			return;
        
        if(!m_BankOpen)
        {
        	m_POPBank.OnClick_Open_Start();

        	m_BankOpen = true;
        }
		
		DrawWeaponNewInfo();
		DrawGuardNewInfo();
		DrawFieldAlert();
		
		DEF.NoProblem_ver1002();
		m_PageVillage.UpdateVillage();
		m_POPSelectDungeon.UpdateFreeButton();
		m_POPTreasure.UpdateMakeKeyTime();
		m_POPJewel.UpdateAllChangeAuto();
		m_POPRanking.UpdateState();
		m_POPSelectDungeon.BackgroundUpdate();
		// The gold box check is skipped while the bank or ranking popup is open.
		if(!m_POPBank.gameObject.activeSelf && !m_POPRanking.gameObject.activeSelf)
			m_POPGoldBox.CheckGet();
				
		DrawHeroAttackDamage();
		DrawEnemyFinish();

		// In SoulDungeon the hero does not auto-attack from here.
		if(gMode == MODE.SoulDungeon)
		{
		}
		else
		{
			HeroAttack();
		}
	}

	/// <summary>
	/// Below event index 5 the mission button is dimmed to 0.3 alpha and its touch area disabled.
	/// From 5 on it is fully shown, and a badge shows the clearable mission count. The badge text
	/// changes only when the count does.
	/// </summary>
	private void DrawMissionButton()
	{
		if(DEF.gEventIndex >= 5)
		{
			if(!m_UIBTMissionTouch.gameObject.activeSelf) 
			{
				m_UIBTMission.alpha = 1;
				m_UIBTMissionTouch.gameObject.SetActive(true);
			}
			
			int ttCount = DEF.CheckMissionClear;
			if(ttCount > 0)
			{
				if(!m_UIBTMissionCount.gameObject.activeSelf) 
					m_UIBTMissionCount.gameObject.SetActive(true);
				
				if(m_ShowMissionCount != ttCount)
				{
					m_ShowMissionCount = ttCount;
					m_UIBTMissionCount.text = m_ShowMissionCount.ToString();
				}
			}
			else if(m_UIBTMissionCount.gameObject.activeSelf) 
				m_UIBTMissionCount.gameObject.SetActive(false);
			
		}
		else
		{
			if(m_UIBTMissionTouch.gameObject.activeSelf) 
			{
				m_UIBTMission.alpha = 0.3f;
				m_UIBTMissionTouch.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Each wait marker shows only at its own event index (hero 1, pet 2, guard 4, upgrade 6) while
	/// the tutorial is closed and no event runs (gEvent -1). The locks are removed once the index
	/// passes hero 0, pet 1, guard 3 and upgrade 5, and nothing here shows them again.
	/// </summary>
	private void DrawButtonLock()
	{
		if(DEF.gEventIndex == 1 && !m_UIRoot.Tutorial.gameObject.activeSelf && DEF.gEvent == -1)
		{
			if(!m_UIBTHeroWait.gameObject.activeSelf) m_UIBTHeroWait.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIBTHeroWait.gameObject.activeSelf) m_UIBTHeroWait.gameObject.SetActive(false);
		}
		if(DEF.gEventIndex == 2 && !m_UIRoot.Tutorial.gameObject.activeSelf && DEF.gEvent == -1)
		{
			if(!m_UIBTPetWait.gameObject.activeSelf) m_UIBTPetWait.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIBTPetWait.gameObject.activeSelf) m_UIBTPetWait.gameObject.SetActive(false);
		}	
		if(DEF.gEventIndex == 4 && !m_UIRoot.Tutorial.gameObject.activeSelf && DEF.gEvent == -1)
		{
			if(!m_UIBTArmorWait.gameObject.activeSelf) m_UIBTArmorWait.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIBTArmorWait.gameObject.activeSelf) m_UIBTArmorWait.gameObject.SetActive(false);
		}	
		if(DEF.gEventIndex == 6 && !m_UIRoot.Tutorial.gameObject.activeSelf && DEF.gEvent == -1)
		{
			if(!m_UIBTUpgradeWait.gameObject.activeSelf) m_UIBTUpgradeWait.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIBTUpgradeWait.gameObject.activeSelf) m_UIBTUpgradeWait.gameObject.SetActive(false);
		}	
		
		if(DEF.gEventIndex > 1 && m_UILock[0].gameObject.activeSelf) 	m_UILock[0].gameObject.SetActive(false);
		if(DEF.gEventIndex > 0 && m_UILock[1].gameObject.activeSelf) 	m_UILock[1].gameObject.SetActive(false);
		if(DEF.gEventIndex > 3 && m_UILock[2].gameObject.activeSelf) 	m_UILock[2].gameObject.SetActive(false);
		if(DEF.gEventIndex > 5 && m_UILock[3].gameObject.activeSelf) 	m_UILock[3].gameObject.SetActive(false);
		
	}

	private float m_AttackDownFrame;
	private bool m_AttackIng;
	/// <summary>
	/// Hero attacks counted for the armor set effect in Attack.
	/// </summary>
	private int m_AttackCount;
	/// <summary>
	/// Hero hits on the current monster; reset to 0 on each kill, so a value of 1 at the kill means
	/// a one-hit kill.
	/// </summary>
	private int m_CheckOneKill;
	/// <summary>
	/// Total one-hit kills; every fifth one raises the shirt, pants and sock level in slot 6.
	/// </summary>
	private int m_OneKillCount;
	private bool m_AttackStart;

	/// <summary>
	/// Attack interval = 0.8 / (0.01 * necklace value * (1 + pet skill ability 22)). In the field,
	/// an active speed skill further divides it by (upgrade effect + 1). The result is floored at
	/// 0.05 s. Example: necklace value 100 with no pet bonus gives 0.8 s, and a speed effect of 1
	/// halves it to 0.4 s.
	/// </summary>
	private void HeroAttack()
	{
		double attAcc = 0.8f;
		
		double ttGold = 1 + Datamanager.getPetSkillAbillity(22);		
		attAcc = attAcc / (0.01f * DEF_Balancing_Weapon.getWeaponNeckless(DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS)) *ttGold);
		
		if(Datamanager.gSPDUse && gMode == MODE.Field)
			attAcc = attAcc / (DEF_Balancing_Emble.getHeroUpgradeEffect(0,DEF.getHeroUpgrade(0)) + 1);
		
		attAcc = attAcc < 0.05f ? 0.05f : attAcc;

		// Intervals below 0.3 s speed up the motion: 0.2 s gives 2.0, and the 0.05 s floor gives
		// 3.5.
		if(attAcc < 0.3f)
			m_MotionFast = 1 + (0.3f - attAcc)*10;
		else
			m_MotionFast = 1;
		
		// Time only builds up while the enemy is alive, so no attack fires during the death
		// sequence.
		if(m_EnemyHP > 0)
		{
			m_AttackFrame += Time.deltaTime;
			if(m_AttackFrame > attAcc)
			{
				m_AttackFrame = 0;				
				DEF.NoProblem_ver1002();
				Attack(DEF_Balancing.Damage,DEF_Balancing.CriticalDamage,DEF_Balancing.SuperCriticalDamage,effect_damage.SORT.HERO,false);
			}
		}
	}
	
	public void MonsterAttack()
	{
		m_UIMonster.SetState(Monster.DRAW.ATTACK);
	}
	/// <summary>
	/// Pet damage takes the same path as hero damage, tagged PET, so it skips the hero-only
	/// animation, hit count and delayed gauge refresh.
	/// </summary>
	public void PetAttack(BigInteger nDamage,BigInteger nCRT,BigInteger nSuperCRT)
	{
		Attack(nDamage,nCRT,nSuperCRT,effect_damage.SORT.PET,false);		
	
	}

	/// <summary>
	/// True only when CheckWaitAttack allows attacks and the enemy still has HP.
	/// </summary>
	public bool CanIAttak()
	{
		if(CheckWaitAttack)
			return false;
		
		if(m_EnemyHP > 0)
			return true;
		
		return false;
	}
	/// <summary>
	/// Steps in order: the wait guard, damage and critical subtracted, then in the field a
	/// super-critical chance and a knight soul gain. HP is clamped at 0 and saved to DEF.gMonsterHP
	/// in the field. Then come the hero animation and armor set counter, the damage effect, and on
	/// a kill the one-hit rewards and the death sequence.
	/// </summary>
	private void Attack(BigInteger nDamage,BigInteger nCritical,BigInteger nSuperCrtical,effect_damage.SORT nHero,bool nManager)
	{
		if(CheckWaitAttack)
			return;
		bool	ttSuperCritical = false;
		if(m_EnemyHP <= 0)return;


		// Boss mode skips the HP change in this method; only the animation, effect and kill check
		// below run.
		if(gMode == MODE.Boss)
		{
		}
		else
		{
			if(nHero == effect_damage.SORT.HERO)
			{
				// Only hero hits count, so pet damage does not spoil a one-hit kill.
				m_CheckOneKill++;
			}
			m_EnemyHP -= nDamage;
			m_EnemyHP -= nCritical;
			
			if(gMode == MODE.Field)
			{
				// After more than 30 hero hits on one monster, and while fewer super criticals
				// have landed than the soul stone value allows, each hit rolls 0 to 99 against the
				// current soul sword's chance. A success takes the soul sword's super damage,
				// based on max HP, off the monster.
				if(m_CheckOneKill > 30 && DEF.gSuperCrtCount < DEF.getStoneValue(DEF.SoulStone.SUPERCRT))
				{
					int ttEX = UnityEngine.Random.Range(0,10000)%100;					
					if(DEF_SoulWeapon.GetNowSwordSuperPercent(ttEX))
					{
						DEF.gSuperCrtCount++;
						m_EnemyHP -= DEF_SoulWeapon.GetNowSwordSuperDamage(m_EnemyMaxHP);
						ttSuperCritical = true;
					}
				}
				
				// Every 10th hero hit (10, 20, 30...) gives one knight soul while GetKnightSoul is
				// true.
				if(m_CheckOneKill % 10 == 0 && nHero == effect_damage.SORT.HERO && DEF_Balancing.GetKnightSoul())
				{
					DEF.KnightSoul++;
					DEF.gKnightOnceCount++;
				}
			}
			
			// Clamped so overkill never leaves a negative HP in the gauge or in the saved
			// DEF.gMonsterHP.
			m_EnemyHP = m_EnemyHP > 0 ? m_EnemyHP : 0;
			
			if(gMode == MODE.Field)
			{
				DEF.gMonsterHP = m_EnemyHP;
			}
		}	

		if(nHero == effect_damage.SORT.HERO && nManager == false)
		{
			m_HeroSpine.state.SetAnimation(0,"attack",false);
			// The attack animation speed is capped at 2.5 even when m_MotionFast is higher.
			double ttFast = m_MotionFast > 2.5 ? 2.5 : m_MotionFast;
			m_HeroSpine.state.TimeScale = (float)ttFast*1;

			// With armor set 2 owned and complete, every 10th hero attack steps
			// gCostumeAutoStatic[2] through 0 to gap; with a gap of 3 it runs 0, 1, 2, 3, 0.
			int ttC = 2;
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR,ttC) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,ttC))
			{
				m_AttackCount++;
				if(m_AttackCount%10 == 0)
				{
					int	ttGap = (int)DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR,ttC);
					DEF.gCostumeAutoStatic[ttC]++;
					DEF.gCostumeAutoStatic[ttC] = DEF.gCostumeAutoStatic[ttC] % (ttGap+1);
				}
			}
			
		}
		
		StartDamage(nDamage,nCritical,ttSuperCritical,nHero,nManager);
		
		if(m_EnemyHP <= 0)
		{
			// Exactly one counted hero hit at the kill marks the next jewel, coin and stage reward
			// as one-hit rewards.
			if(m_CheckOneKill == 1)
			{
				m_OneKill_Jewel = true;
				m_OneKill_Gold = true;
				m_OneKill_Stage = true;
				
				m_OneKillCount ++;
				if(m_OneKillCount%5 == 0)
				{
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT	,6,DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT,6)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS	,6,DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS,6)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK	,6,DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK,6)+1);
					
				}
			}
			
			m_CheckOneKill = 0;

			// Only Field mode starts the death sequence here; in other modes StartEnemyFinish does
			// nothing.
			StartEnemyFinish();		
		}
	}

	/// <summary>
	/// Hero hits (not from the manager) get a delay of 0.25 - 0.5 * (m_MotionFast - 1), floored at
	/// 0.1 s: speed 1 gives 0.25 s, 1.2 gives 0.15 s, 1.3 or more gives 0.1 s. The effect gets this
	/// delay and DrawHeroAttackDamage refreshes the gauge after it; pet hits use delay 0 and
	/// refresh at once.
	/// </summary>
	private void StartDamage(BigInteger nDamage,BigInteger nCritical,bool nSuperCrtical,effect_damage.SORT nIsHeroAttack,bool nManager)
	{
		m_WaitRefresh = 0;
		if(nIsHeroAttack == effect_damage.SORT.HERO && nManager == false)
		{
			m_WaitRefresh = (0.25f -0.5f*(m_MotionFast-1));
			m_WaitRefresh = m_WaitRefresh < 0.1f ? 0.1f : m_WaitRefresh;
			m_Sound.Sound_ATTACK();
		}

		// The last StartMotion argument is false in SoulDungeon and true in every other mode.
		if(gMode == MODE.SoulDungeon)
		{
			for(int i = 0 ; i < m_EffectDamage.Length ; i ++)
			{
				if(m_EffectDamage[i].StartMotion(nIsHeroAttack,(float)m_WaitRefresh,nDamage,nCritical,nSuperCrtical,false))
					break;
			}
		}
		else
		{
			for(int i = 0 ; i < m_EffectDamage.Length ; i ++)
			{
				if(m_EffectDamage[i].StartMotion(nIsHeroAttack,(float)m_WaitRefresh,nDamage,nCritical,nSuperCrtical,true))
					break;
			}
		}	
		
		if(nIsHeroAttack == effect_damage.SORT.HERO && nManager == false)
		{
			// Restarts the frame clock that DrawHeroAttackDamage compares with m_WaitRefresh.
			m_CheckFrame = 0;
			m_WaitRefresh = (0.25f -0.5f*(m_MotionFast-1));
			m_WaitRefresh = m_WaitRefresh < 0.1f ? 0.1f : m_WaitRefresh;
		}
		else
		{
			RefreshMonsterGage();
		}
	}

	/// <summary>
	/// Delay before the pending gauge refresh; 0 means nothing is pending.
	/// </summary>
	private double m_WaitRefresh;
	private double m_CheckFrame;

	/// <summary>
	/// Set true when a pending hero-hit refresh finishes, and set false on the next frame that
	/// starts with nothing pending.
	/// </summary>
	private bool m_DamageEnd;
	public bool GetDamageEnd
	{
		get{return m_DamageEnd;}
	}

	/// <summary>
	/// Waits until m_CheckFrame reaches m_WaitRefresh, then clears the wait and refreshes the gauge
	/// once, so the gauge drops together with the delayed damage number.
	/// </summary>
	private void DrawHeroAttackDamage()
	{
		if(m_WaitRefresh == 0)
		{
			m_DamageEnd = false;
			return;
		}

		m_CheckFrame += Time.deltaTime;
		if(m_CheckFrame < m_WaitRefresh) return;

		m_WaitRefresh = 0;

		
		
		m_DamageEnd = true;
		RefreshMonsterGage();
	}

	/// <summary>
	/// A dead monster always drops jewels through MakeJewel(false); a live one drops them only when
	/// JewelRate succeeds. The gauge is then redrawn, and a surviving monster plays its damage
	/// state and sound.
	/// </summary>
	private void RefreshMonsterGage()
	{
		DEF.NoProblem_ver1002();
		if(m_EnemyHP <= 0)
		{
			MakeJewel(false);
		}
		else if(DEF_Balancing_Jewel.JewelRate())
		{
			MakeJewel(true);
		}
		
		float ttGage = DEF_String.Gage(m_EnemyHP,m_EnemyMaxHP);
		ttGage = ttGage > 0 ? ttGage : 0;
		m_UIEnemyGage.fillAmount = ttGage;		
		
		if(m_EnemyHP > 0)
		{
			m_UIMonster.SetState(Monster.DRAW.DAMAGE);
			m_Sound.Sound_MONSTER();
		}
	}
	
	private bool m_OneKill_Jewel;
	private bool m_OneKill_Gold;
	private bool m_OneKill_Stage;
	
	private int m_DieEffectTimer;
	/// <summary>
	/// True when no death sequence is running.
	/// </summary>
	public bool CheckEndAttack
	{
		get
		{
			if(m_DieEffectTimer > 0)
				return false;
			else
				return true;
		}
	}
	private void StartEnemyFinish()
	{
		if(gMode == MODE.Field)
		{
			// Starts the death sequence at 1; DrawEnemyFinish adds one each frame, so its timing
			// follows frame count rather than seconds.
			m_DieEffectTimer = 1;
            
		}
	}
	
	
	/// <summary>
	/// Timeline after a field kill, with gap = int(3 * (m_MotionFast - 1)) capped at 15. At counter
	/// 20 - gap the monster takes its die state. From counter 20, t = counter - 20. At t 0 to 4 the
	/// death frames run, with rewards at t 2. At t 5 the kill is counted. At t 6 to 5 + move the
	/// background scrolls, and at t 5 + move + slow the next monster loads.
	/// </summary>
	private void DrawEnemyFinish()
	{
		if(m_DieEffectTimer > 0)
		{
			int ttGab1 = 5;
			int ttGab2 = (int)(3*(m_MotionFast-1));
			ttGab2 = ttGab2 > 15 ? 15 : ttGab2;
			
			m_DieEffectTimer++;
			
			if(m_DieEffectTimer == 20 - ttGab2)
			{
				m_UIMonster.SetState(Monster.DRAW.DIE);
			}
			
			
			int ttLeftMove = 22;
			int ttMoveSlow = 15;
			if(gMode == MODE.Field)
			{
				// A ranking item value shortens both the scroll phase (floor 10 frames) and the
				// pause after it (floor 8 frames). With none, the scroll runs 22 frames and the
				// pause 15, so the sequence ends at t 42.
				int ttJaback = DEF.gRankingItem[2];
				ttLeftMove  -=ttJaback;
				ttLeftMove = ttLeftMove < 10 ? 10 : ttLeftMove;
				ttMoveSlow  -=ttJaback;
				ttMoveSlow = ttMoveSlow < 8 ? 8 : ttMoveSlow;
			}
	
			int ttTime = m_DieEffectTimer - 20;

			
			if(ttTime >= 0)
			{
				if(ttTime < ttGab1)
				{
					m_UIEnemyGage.gameObject.SetActive(false);
					m_UIMonterDie.gameObject.SetActive(false);
					m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append(ttTime);
					m_UIMonterDie.spriteName = m_TempStr.ToString();
					if(ttTime == 2)
					{
						MakeCoin();
						
						// Cash spawns on every 5th kill and a treasure on every 50th; both
						// counters restart at 0 when they fire.
						m_MakeCashOffset ++;
						if(m_MakeCashOffset%5 == 0)
						{
							m_MakeCashOffset = 0;
							MakeCash();							
						}
						
						m_MakeTreasureOffset++;
						if(m_MakeTreasureOffset%50 == 0)
						{

							m_MakeTreasureOffset = 0;
							m_EffectTreasure.Make();					
						}
						
						
					}
				}
				else if(ttTime == ttGab1)
				{
					m_UIMonterDie.gameObject.SetActive(false);
					// Unless a skill motion is playing, the hero plays walk3 at 3.4 speed; the
					// completion handler then returns it to waiting.
					if(!m_HeroSkillMotion)
					{
						m_HeroSpine.state.SetAnimation(0,"walk3",false);
						m_HeroSpine.state.TimeScale = 3.4f;					
					}
					
					// Counts the kill in DEF, passing whether it was a one-hit kill, and clears
					// the flag so only this stage reward uses it.
					DEF.MonsterKill(m_OneKill_Stage);
					m_OneKill_Stage = false;
					m_AttackStart = false;
				}
				else if(ttTime <= ttGab1 + ttLeftMove)
				{
					m_TempVec = m_UIBackGround1.transform.localPosition;
					
					if(m_MapIndex == 1)
					{
						// Per-frame scroll = 6 + (20 - move) / 2 in integer math: move 22 gives 5
						// px and move 10 gives 11 px. Map 1 halves this, so 5 becomes 2.
						m_TempVec.x -= (6 +(20-ttLeftMove)/2)/2;
					}
					else
					{
						m_TempVec.x -= 6 +(20-ttLeftMove)/2;
					}							
					// The two 960-wide halves wrap by 1920 once past -960, so the background loops
					// without a gap.
					if(m_TempVec.x < -960)
						m_TempVec.x += (960*2);
					m_UIBackGround1.transform.localPosition = m_TempVec;
					
					m_TempVec = m_UIBackGround2.transform.localPosition;
					if(m_MapIndex == 1)
					{
						m_TempVec.x -= (6 +(20-ttLeftMove)/2)/2;
					}
					else
					{
						m_TempVec.x -= 6 +(20-ttLeftMove)/2;
					}							
					if(m_TempVec.x < -960)
						m_TempVec.x += (960*2);
					m_UIBackGround2.transform.localPosition = m_TempVec;
					
					// Two frames before scrolling ends, the hero switches to its wait animation at
					// normal speed.
					if(ttTime == ttGab1 + ttLeftMove-2)
					{
						m_HeroSpine.state.SetAnimation(0,"wait",false);	
						m_HeroSpine.state.TimeScale = 1;	
					}
				}
				else if(ttTime == ttGab1 + ttLeftMove+ttMoveSlow)
				{
					m_DieEffectTimer = 0;
					if(m_EnemyHP <= 0)
					{
						// Only when the reset count is 1: the share popup opens at kill count 26
						// and the rate popup at 56.
						if(DEF.gResetCount == 1)
						{
							if(DEF.MonsterKillCount == 26)
							{
								m_POPShare.Open(0);
							}
							else if(DEF.MonsterKillCount == 56)
							{
								m_POPRate.Open(0);
							}
						}
						// Loads the next monster with stage-clear bookkeeping. A newly obtainable
						// armor opens its popup only when no other armor open is pending (gOpen <
						// 0).
						InitMonsterData(true);
						
						int ttCheckArmor = DEF_COSTUME.CheckGet();				
						if(DEF_COSTUME.gOpen  < 0 && ttCheckArmor >= 0)
						{
							DEF_COSTUME.gOpen = ttCheckArmor;
							m_PageGuard.ScrollLoad();
							m_POPOpenArmor.Open(ttCheckArmor);
						}

						if(DEF_Balancing.CheckBankUP)
						{
							m_POPOpenBankUP.Open();
						}
						
						
						DEF_COSTUME.CheckGetAwake();
					}
				}
			}
		}
	}
	public void OpenRatePOPLast()
	{
		// Opens the rate popup with argument 1 after a 30 second wait.
		StartCoroutine(OpenRatePOP());
	}
	IEnumerator OpenRatePOP()
	{
		yield return new WaitForSeconds(30);		
		m_POPRate.Open(1);		
		
		yield return null;
	}
	public void OpenSharePOPLast()
	{
		// Opens the share popup with argument 1 after a 30 second wait.
		StartCoroutine(OpenSharePOP());
	}
	IEnumerator OpenSharePOP()
	{
		yield return new WaitForSeconds(30);		
		m_POPShare.Open(1);						
		
		yield return null;
	}
	

	private int m_MakeCashOffset;
	private int m_MakeTreasureOffset;
	/// <summary>
	/// Counts coin effects placed by MakeCash; its value mod 3 picks the next spawn x.
	/// </summary>
	private int m_MakeCash;
	
	/// <summary>
	/// The first coin count effect that accepts the drop gets the one-hit gold flag, which is then
	/// cleared, so only one drop per kill uses it.
	/// </summary>
	private void MakeCoin()
	{
		for(int i =0 ; i < m_EffectCoinCount.Length ; i ++)
		{
			if(m_EffectCoinCount[i].Make(m_OneKill_Gold))break;
		}
		m_OneKill_Gold = false;
	}

	/// <summary>
	/// A 58 percent roll (Range(0,100) below 58) spawns one cash coin. Its x cycles through 5.7,
	/// 5.9 and 6.0 by m_MakeCash % 3, and the count advances only when an effect accepts it.
	/// </summary>
	private void MakeCash()
	{
		int ttRnd = UnityEngine.Random.Range(0,100);
		if(ttRnd< 58)
		{
			for(int i = 0 ; i < m_EffectCoin.Length ; i ++ )
			{
				if(m_MakeCash%3==0)
					m_TempVec.Set(5.7f,0.38f,0);
				else if(m_MakeCash%3==1)
					m_TempVec.Set(5.9f,0.38f,0);
				else if(m_MakeCash%3==2)
					m_TempVec.Set(6.0f,0.38f,0);
				
				if(m_EffectCoin[i].Make(m_TempVec,i))
				{	
					m_MakeCash ++;
					break;
				}
			}
		}
	}

	
	/// <summary>
	/// Jewels drop only in Field mode and only while the sword lock value is below 138. One effect
	/// is spawned per call. A one-hit kill consumes its flag for a percent roll against
	/// pop_dimention.GetValue(2) that doubles the amount, so a value of 30 with a roll of 12
	/// doubles.
	/// </summary>
	private void MakeJewel(bool nPercent)
	{
		if(gMode != MODE.Field)
			return;	
		
		if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) >= 138)
			return;
		
		bool ttDimensionOn = false;
		int ttEa = DEF_Balancing_Jewel.MakeJewel();
		
		if(m_OneKill_Jewel)
		{
			m_OneKill_Jewel = false;
			int ttRnd			= UnityEngine.Random.Range(0,10000)%100;
			int ttPercent	= pop_dimention.GetValue(2);
			if(ttPercent > ttRnd)
			{
				ttDimensionOn = true;
			}
		}
		
		int ttFinishCount = 1;
		int ttCount = 0;
		for(int i = 0 ; i < m_EffectJewelMove.Length ; i ++)
		{
			if(ttDimensionOn)
			{
				if(m_EffectJewelMove[i].Make(i,ttEa,DEF_Balancing_Jewel.getFromMonster(nPercent)*2,ttCount))
				{
					ttCount ++;
					if(ttCount >= ttFinishCount)
							break;
				}
			}
			else
			{
				if(m_EffectJewelMove[i].Make(i,ttEa,DEF_Balancing_Jewel.getFromMonster(nPercent),ttCount))
				{
					ttCount ++;
					if(ttCount >= ttFinishCount)
							break;
				}
			}
		}
	}	
	
	/// <summary>
	/// After any walk animation the hero loops wait at half speed, and m_AttackFrame is set to 2 so
	/// the next attack fires on the next frame whenever the interval is under 2 s. After a skill
	/// animation, attack plays at m_MotionFast speed, without the 2.5 cap that Attack applies.
	/// </summary>
	void AnimationCompletedEventHandler(Spine.TrackEntry entry)
	{
		if(entry.Animation.Name.StartsWith("walk"))
		{
			m_HeroSpine.state.SetAnimation(0,"wait",true);
			m_HeroSpine.state.TimeScale = 0.5f;
			if(entry.Animation.Name.StartsWith("walk"))
			{
				m_AttackFrame = 2;
			}
		}		
		else if(entry.Animation.Name.StartsWith("skill"))
		{
			m_HeroSpine.state.SetAnimation(0,"attack",false);
			
			m_HeroSpine.state.TimeScale = (float)m_MotionFast*1;	
		}
	}
	
	/// <summary>
	/// Puts the hero in the looping wait animation at half speed.
	/// </summary>
	void InitHeroData()
	{

		m_HeroSpine.state.SetAnimation(0,"wait",true);
		m_HeroSpine.state.TimeScale = 0.5f;
	}

	/// <summary>
	/// Stages per map: the map index is DEF.STAGE / 1000.
	/// </summary>
	private const int MAP_CHANGE_GAB = 1000;

	/// <summary>
	/// Picks the monster as the stage minus 0 to 3, at least 1; stage 10 with a roll of 3 gives 7.
	/// Stage 1 always uses 1 and stage 2 uses 1 or 2. Whenever the kill count is a multiple of 5
	/// the stage's own index is used.
	/// </summary>
	void InitMonsterData(bool nClear)
	{
		m_FieldMonsterIndex = DEF.STAGE - UnityEngine.Random.Range(0,10000)%4;
		if(DEF.STAGE == 1)			m_FieldMonsterIndex = 1;
		else
		if(DEF.STAGE == 2)			m_FieldMonsterIndex = 1 + UnityEngine.Random.Range(0,10000)%2;
		else
		{		
		if(m_FieldMonsterIndex < 1) m_FieldMonsterIndex = 1;
		}
		if(DEF.MonsterKillCount % 5 == 0) 	m_FieldMonsterIndex = DEF.STAGE;

		LoadMonster(m_FieldMonsterIndex,DEF_Balancing_Monster.getMonsterHP,false);
		
		if(gMode == MODE.Field)
		{
			// On a cleared boss stage, slot 2 of shirt, pants and socks is set to STAGE / 100. The
			// game saves when the stage ends in 9 and also saves to the device when it ends in 99;
			// other stages only refresh balancing data.
			if(DEF.CheckStageBoss && nClear)			
			{
				DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT	,2,DEF.STAGE/100);
				DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS	,2,DEF.STAGE/100);
				DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK	,2,DEF.STAGE/100);
				
				//SAVE
				if(DEF.STAGE %10 == 9)
				{
					DEF.SAVE();
					//DEVICE SAVE
					if(DEF.STAGE % 100 == 99)
					DEF.SAVE_DEVICE();
				}
				else
				{
					DEF_Balancing.AllDataRefresh();
				}
			}

			// The background effect restarts only when STAGE / 1000 changes, using index mod 10.
			if(!m_CheatMapChange && m_MapIndex != (DEF.STAGE/MAP_CHANGE_GAB))
			{
				m_MapIndex = (DEF.STAGE/MAP_CHANGE_GAB);
				int img = m_MapIndex%10;
				m_UIBackEffect.StartEffect(img,nClear);
			}
			
			RefreshMapInfo();
		}
	}
	
	/// <summary>
	/// Map progress = ((kills + 5) % 5000) / 5000, so 2495 kills gives 0.5 and the label "50.0%".
	/// The label also shows the current map name.
	/// </summary>
	void RefreshMapInfo()
	{
		float ttGage  = ((DEF.MonsterKillCount+5)%5000)/5000.0f;
		m_UIMapGage.fillAmount = ttGage;				
		m_TempStr.Remove(0,m_TempStr.Length);m_TempStr.Append(((ttGage+0.000001f)*100).ToString("N1"));m_TempStr.Append("%");
		m_UIMapGagePercent.text = m_TempStr.ToString();
		m_UIMapGageName.text = field_background_effect.gMapName;
	}
	/// <summary>
	/// Sets the max HP, puts the monster back at (5.87, 0.34) and loads its look. Only a field load
	/// in Field mode sets HP and shows the gauge; dungeon callers assign m_EnemyHP themselves.
	/// </summary>
	void LoadMonster(int nIndex,BigInteger nHP, bool nDungeon)
	{
		m_EnemyMaxHP = nHP;
		
		m_TempVec = m_UIMonster.transform.localPosition;
		m_TempVec.x = 5.87f;
		m_TempVec.y = 0.34f;
		m_UIMonster.transform.localPosition = m_TempVec;
		
		ChangeMonster(nIndex,nDungeon);
		
		if(nDungeon == false && gMode == MODE.Field)
		{
			// Boss stages triple the max HP before it is copied to the current HP.
			if(DEF.CheckStageBoss)	m_EnemyMaxHP *= 3;
			
			// A kill count that is a multiple of 5 marks a new stage: the total stage count and
			// best-stage records update. The ranking stage follows only when no rank packet is
			// pending and a ranking stage is already set.
			if(DEF.MonsterKillCount % 5 == 0)
			{
				DEF.gTotalStage++;
				
				if(DEF.STAGE > DEF.gBestStage)
					DEF.gBestStage = DEF.STAGE;
				
				if(DEF.STAGE > DEF.gNewBestStage)
					DEF.gNewBestStage = DEF.STAGE;
				
				if(DEF.gRankPacket == 0 && DEF.STAGE > DEF.gRankingNowStage && DEF.gRankingNowStage > 0)
					DEF.gRankingNowStage = DEF.STAGE;
			}
			
			if(DEF.STAGE > 50)  DEF_EVENT.DoEvent(4);
			if(DEF.STAGE > 100) DEF_EVENT.DoEvent(6);
			if(DEF.STAGE > 200) DEF_EVENT.DoEvent(8);
			// Events above 8 need 100 more stages each: event 9 needs a stage above 300, event 10
			// a stage above 400.
			if(DEF.Event > 8 && DEF.STAGE > 200 + 100*(DEF.Event - 8))
			{
				DEF_EVENT.DoEvent(DEF.Event);
			}
			
			if(DEF.MonsterKillCount % 5 == 0)
			{
				// Stage missions complete on entering stages 501, 1001, 1501, 2001, 2501 and 3001.
				if(DEF.STAGE == 501) 		DEF_MISSION.MissionComplete(6);
				else if(DEF.STAGE == 1001) 	DEF_MISSION.MissionComplete(7);
				else if(DEF.STAGE == 1501) 	DEF_MISSION.MissionComplete(8);
				else if(DEF.STAGE == 2001) 	DEF_MISSION.MissionComplete(9);
				else if(DEF.STAGE == 2501) 	DEF_MISSION.MissionComplete(10);
				else if(DEF.STAGE == 3001) 	DEF_MISSION.MissionComplete(11);
			}
			
			m_EnemyHP 				= m_EnemyMaxHP;
			m_UIEnemyGage.fillAmount = 1;
			
			DEF.gDamageDepth = 1;
			
			m_UIEnemyGage.gameObject.SetActive(true);
		}
	}

	
	/// <summary>
	/// The manager button is dimmed to 0.3 alpha and its touch area disabled until event index 7.
	/// </summary>
	void DrawManagerIcon()
	{
		if(DEF.gEventIndex >= 7)
		{
			if(m_UIManagerBT.alpha < 1) m_UIManagerBT.alpha = 1;
			if(!m_UIManagerBTTouch.gameObject.activeSelf)
				m_UIManagerBTTouch.gameObject.SetActive(true);
		}
		else
		{			
			if(m_UIManagerBT.alpha == 1) m_UIManagerBT.alpha = 0.3f;
			if(m_UIManagerBTTouch.gameObject.activeSelf)
				m_UIManagerBTTouch.gameObject.SetActive(false);
		}
	}	
	
	void DrawPackageState()
	{
		// Copies the monthly package wait text every frame.
		m_UIPackageState.text = pop_event_month.gWaitTime;
	}
	
	/// <summary>
	/// The new-hero badge shows only while the hero page is closed and unlocked, event index is at
	/// least 2 and page_hero reports something new.
	/// </summary>
	void DrawWeaponNewInfo()
	{
		if(m_PageHero.CheckNew() && !m_PageHero.gameObject.activeSelf && !m_UILock[1].gameObject.activeSelf && DEF.gEventIndex >= 2)
		{
			if(!m_UIButtonWeaponNew.gameObject.activeSelf)
				m_UIButtonWeaponNew.gameObject.SetActive(true);	
		}
		else
		{
			if(m_UIButtonWeaponNew.gameObject.activeSelf)
				m_UIButtonWeaponNew.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// The guard badge shows while an armor open is pending (gOpen 0 or more) and the guard page is
	/// closed.
	/// </summary>
	void DrawGuardNewInfo()
	{
		if(DEF_COSTUME.gOpen >= 0 && !m_PageGuard.gameObject.activeSelf)
		{
			if(!m_UIButtonGuardNew.gameObject.activeSelf)
				m_UIButtonGuardNew.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIButtonGuardNew.gameObject.activeSelf)
				m_UIButtonGuardNew.gameObject.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Jewel total last drawn; the bag gauge is recomputed only when DEF's total changes.
	/// </summary>
	BigInteger m_ShowJewelTotal = new BigInteger("0");
	BigInteger m_TempJewelGage = new BigInteger("0");
	private int m_BagTimer;
	/// <summary>
	/// Gauge = total * 1000 / bag max in integer math; the first four digits are read back and
	/// divided by 1000. Total 450 with max 1000 gives 450, so 0.45; a full bag gives "1000", so
	/// 1.0. When the alert is active, the gauge shows full with an arrow instead.
	/// </summary>
	void DrawBagIcon()
	{
		DEF.NoProblem_ver1002();
		if(m_ShowJewelTotal != DEF.getJewelTotal)
		{
			m_ShowJewelTotal = DEF.getJewelTotal;
			
			m_TempJewelGage = m_ShowJewelTotal * 1000;
			m_TempJewelGage /= DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel);

			int ttLeng = m_TempJewelGage.ToString().Length;
			ttLeng = ttLeng > 4 ? 4 : ttLeng;

			float ttGage = int.Parse(m_TempJewelGage.ToString().Substring(0,ttLeng))/1000.0f;
			
			if(!CheckFieldAlert)
			{
				m_UIBagGage.fillAmount = ttGage;
				if(m_UIJewelArrow.gameObject.activeSelf)
					m_UIJewelArrow.gameObject.SetActive(false);
				
			}
			else
			{
				if(m_UIBagGage.fillAmount < 1) m_UIBagGage.fillAmount = 1;
				if(!m_UIJewelArrow.gameObject.activeSelf)
					m_UIJewelArrow.gameObject.SetActive(true);
			}
		}								
		
		// Auto-conversion runs only while the sword plus value is below 138, and only when the
		// sword lock is below the best sword or the bag level is at least 12. It then waits 5
		// seconds or until the gauge fills before starting a jewel change.
		if(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) < 138)
		{
			if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) < DEF.gBestSword || DEF.getJewelBagLevel >= 12)
			{
				m_ChangeTerm += Time.deltaTime;
				if(m_UIBagGage.fillAmount >= 1 || m_ChangeTerm > 5)
				{
					// A full bag on more than two checks in a row resets the timer to 0, which
					// lets CheckFieldAlert fire; fewer checks set it to 1 so the next try comes
					// sooner.
					if(DEF.getJewelTotal >= DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel))
					{
						m_CheckJewelBagFull ++;
						if(m_CheckJewelBagFull > 2)
							m_ChangeTerm = 0;
						else
							m_ChangeTerm = 1;
					}
					
					m_POPJewel.OnClick_ChangeStart();
				}
				else
					m_CheckJewelBagFull = 0;
			}
			else
			{
				m_ChangeTerm = 0;
			}
		}
		else
		{
			// -1 keeps CheckFieldAlert off, since the alert needs the timer at exactly 0.
			m_ChangeTerm = -1;
		}
	}
	private int   m_CheckJewelBagFull;
	private float m_ChangeTerm;
	
	private long m_ShowSoul = -1;
	private long m_ShowRuby = -1;
	
	/// <summary>
	/// Soul and ruby labels are rewritten only when the value changes; the -1 start values force
	/// the first write.
	/// </summary>
	void DrawDungeonIcon()
	{
		if(m_ShowSoul != DEF.Soul)
		{			
			m_ShowSoul = DEF.Soul;
			m_UISpirit.text = m_ShowSoul+"";
		}
		
		if(m_ShowRuby != DEF.Ruby)
		{
			m_ShowRuby = DEF.Ruby;
			m_UIRuby.text = m_ShowRuby+"";
		}
	}
	
	int m_ShowBankLevel = -1;
	/// <summary>
	/// Bank level is shown 1-based, so level 0 reads "LV.1"; the wait marker follows
	/// pop_bank.gCoinAutoSave.
	/// </summary>
	void DrawBankLevel()
	{
		if(m_ShowBankLevel != DEF.gBankLevel)
		{
			m_ShowBankLevel = DEF.gBankLevel;
			m_TempStr.Remove(0,m_TempStr.Length);	
			m_TempStr.Append("LV.");
			m_TempStr.Append(DEF.gBankLevel+1);
			m_UIBankLevel.text = m_TempStr.ToString();
		}
		
		if(pop_bank.gCoinAutoSave)
		{
			if(!m_UIBankWait.gameObject.activeSelf) m_UIBankWait.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIBankWait.gameObject.activeSelf) m_UIBankWait.gameObject.SetActive(false);
		}
	}

	private float m_DrawIconFrame;
	private bool m_IconSkillJumpInit;
	/// <summary>
	/// Active skill icons and passive timers redraw every 0.2 s. Each passive icon is yellow while
	/// its time is above 0 and grey otherwise.
	/// </summary>
	void DrawSkillIcon()
	{
		if(m_UISkillIcon != null)
		{
			m_DrawIconFrame += Time.deltaTime;
			if(m_DrawIconFrame > 0.2f)
			{
				m_DrawIconFrame = 0;
				for(int i = 0 ; i < m_UISkillIcon.Length ; i ++)
				{
					m_UISkillIcon[i].Draw();
				}
				m_POPPassiveSkill.RefreshTime();

				for(int i =0 ; i < m_UISkillPassiveIcon.Length ; i ++)
				{
					if(DEF.gSkillPassiveTime[i] > 0 )
						m_UISkillPassiveIcon[i].color = UG.COLOR(251,233,0);
					else
						m_UISkillPassiveIcon[i].color = UG.COLOR(100,100,100);
				}
			}
		}
		
		// The jump icon's color changes only when the jump state changes, tracked by
		// m_IconSkillJumpInit, so it is not recolored every frame.
		if(m_UISkillJumpIcon != null)
		{
			pop_skill_jump.CheckSkillTime();
			if(pop_skill_jump.IsJump())
			{
				if(!m_IconSkillJumpInit)
				{
					m_IconSkillJumpInit = true;
					m_UISkillJumpIcon.color = UG.COLOR(255,255,255);
				}
			}
			else 
			{
				if(m_IconSkillJumpInit)
				{
					m_IconSkillJumpInit = false;
					m_UISkillJumpIcon.color = UG.COLOR(100,100,100);
				}
			}
		}
	}
	
	private int m_StageTimer;
	private int m_CheckMove;
	private int m_EventRingShowTimer;
	private int m_ShowMonsterKillCount = -1;

	/// <summary>
	/// The stage panel moves to y 515 + gMissionUIY only when that value changes. The stage labels
	/// and gauge redraw only when the kill count changes.
	/// </summary>
	void DrawStageInfo()
	{		
		if(m_CheckMove !=  field_event_mission.gMissionUIY)
		{
			m_CheckMove = field_event_mission.gMissionUIY;
			
			m_TempVec.Set(0,515+field_event_mission.gMissionUIY,0);
			m_UIStageLevel.transform.localPosition = m_TempVec;
		}
		
		if(m_ShowMonsterKillCount != DEF.MonsterKillCount)
		{
			m_ShowMonsterKillCount = DEF.MonsterKillCount;
			m_UIStageBefore.text = ""+(DEF.STAGE-1);
			m_UIStageNow.text 	 = ""+DEF.STAGE;
			m_UIStageNext.text 	 = ""+(DEF.STAGE+1);
			
			// Gauge = (kills + 1) % 5 fifths: 7 kills gives 3, so 0.6. A result of 0, as at 9
			// kills, shows the gauge full in the highlight color.
			float ttGage = (DEF.MonsterKillCount+1)%5;
			if(ttGage == 0)
			{
				m_UIStageNowGage.color = UG.COLOR(235,173,49);
				ttGage = 1;
			}
			else
			{
				m_UIStageNowGage.color = UG.COLOR(107,72,52);
				ttGage = ttGage / 5.0f;
			}
			m_UIStageNowGage.fillAmount = ttGage;
		}
		
		// At manager level 1 the event ring appears after 100 frames, using the first ring when
		// gPackageRing is 0 and the second one otherwise. Any other manager level hides the first
		// ring.
		if(DEF.gManagerLevel == 1)
		{
			if(DEF.gPackageRing == 0)
			{
				if(!m_UIEventRing.gameObject.activeSelf)
				{
					m_EventRingShowTimer ++;
					if(m_EventRingShowTimer == 100)
					{
						m_UIEventRing.gameObject.SetActive(true);
						m_UIEventRing_Lv2.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				if(m_UIEventRing.gameObject.activeSelf)
					m_UIEventRing.gameObject.SetActive(false);
					
				if(!m_UIEventRing_Lv2.gameObject.activeSelf)
				{
					m_EventRingShowTimer ++;
					if(m_EventRingShowTimer == 100)
					{
						m_UIEventRing_Lv2.gameObject.SetActive(true);
					}
				}
			}
		}
		else
		{
			if(m_UIEventRing.gameObject.activeSelf)
				m_UIEventRing.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Builds each manager attachment name from its focus index + 1, capped per slot (the weapon at
	/// 17), and sets it only where the slot exists. Glove, shoe and cape choices each also set a
	/// second matching slot.
	/// </summary>
	void ChangeManagerCostume()
	{
		if(DEF.gFocusManager >= 0)
		{
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("weapon");
			int ttW = DEF.gFocusManager + 1;
			ttW = ttW > 17 ? 17 : ttW;
			m_TempStr.Append(ttW);
			
			if(m_ManagerSpine.skeleton.FindSlot("weapon") != null)
				m_ManagerSpine.skeleton.SetAttachment("weapon",m_TempStr.ToString());
				
		}

		if(DEF.gFocusManagerDress >= 0)
		{
			int ttW = DEF.gFocusManagerDress + 1;
			ttW = ttW > 3 ? 3 : ttW;
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("body_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("body") != null)
				m_ManagerSpine.skeleton.SetAttachment("body",m_TempStr.ToString());
			
		}
		
		if(DEF.gFocusManagerTiara >= 0)
		{
			int ttW = DEF.gFocusManagerTiara + 1;
			ttW = ttW > 3 ? 2 : ttW;
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("tiara_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("tiara") != null)
				m_ManagerSpine.skeleton.SetAttachment("tiara",m_TempStr.ToString());
			
		}
		
		if(DEF.gFocusManagerGlove >= 0)
		{
			int ttW = DEF.gFocusManagerGlove + 1;
			ttW = ttW > 3 ? 3 : ttW;
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("glove_left_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("glove_left") != null)
				m_ManagerSpine.skeleton.SetAttachment("glove_left",m_TempStr.ToString());

			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("glove_right_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("glove_right") != null)
				m_ManagerSpine.skeleton.SetAttachment("glove_right",m_TempStr.ToString());
			
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("shoulder_right_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("shoulder_right") != null)
				m_ManagerSpine.skeleton.SetAttachment("shoulder_right",m_TempStr.ToString());
		}
		
		if(DEF.gFocusManagerShoes >= 0)
		{
			int ttW = DEF.gFocusManagerShoes + 1;
			ttW = ttW > 3 ? 3 : ttW;
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("shoes_left_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("shoes_left") != null)
				m_ManagerSpine.skeleton.SetAttachment("shoes_left",m_TempStr.ToString());
			
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("shoes_right_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("shoes_right") != null)
				m_ManagerSpine.skeleton.SetAttachment("shoes_right",m_TempStr.ToString());
		}
		
		if(DEF.gFocusManagerCape >= 0)
		{
			int ttW = DEF.gFocusManagerCape + 1;
			ttW = ttW > 3 ? 3 : ttW;
			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("cap_back_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("cap_back") != null)
				m_ManagerSpine.skeleton.SetAttachment("cap_back",m_TempStr.ToString());

			m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("shoulder_left_");
			m_TempStr.Append(ttW);
			if(m_ManagerSpine.skeleton.FindSlot("shoulder_left") != null)
				m_ManagerSpine.skeleton.SetAttachment("shoulder_left",m_TempStr.ToString());
		}
	}
	
	/// <summary>
	/// Outside soul mode the sword comes from page_hero.gSword + 1, capped at 139, and an event
	/// sword replaces it when pop_event_sword.gSword is 0 or more. In soul mode only soul swords 0
	/// to 7 apply, as soul_sword_1 to 8; other values leave the attachment unchanged.
	/// </summary>
	public void ChangeSword(bool nSoulMode)
	{
		if(!nSoulMode)
		{
			int Sword = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD)+1;
			
			Sword = page_hero.gSword +1;
			
			Sword = Sword > 139 ? 139 : Sword;

			
			
			m_TempStr.Remove(0,m_TempStr.Length);	

			if(pop_event_sword.gSword < 0)
			{
				m_TempStr.Append("Sword_");m_TempStr.Append(Sword);
				if(m_HeroSpine.skeleton.FindSlot("Sword") != null)
					m_HeroSpine.skeleton.SetAttachment("Sword",m_TempStr.ToString());
			}
			else
			{
				m_TempStr.Append("event_sword_");m_TempStr.Append(pop_event_sword.gSword+1);
				if(m_HeroSpine.skeleton.FindSlot("Sword") != null)
					m_HeroSpine.skeleton.SetAttachment("Sword",m_TempStr.ToString());
			}

		}
		else
		{
			if(m_HeroSpine.skeleton.FindSlot("Sword") != null)
			{
				int Sword = DEF.GetSoulWeaponInList_OLD(DEF.gSoulFocusSword);
				if(Sword >= 0 && Sword < 8)
				{
					m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("soul_sword_");m_TempStr.Append(Sword+1);
					m_HeroSpine.skeleton.SetAttachment("Sword",m_TempStr.ToString());
				}
			}
			
		}		
	}
	/// <summary>
	/// Shield index = best defense + 1 + (shield costume - 11), capped at 21; best 5 with shield 11
	/// gives defense_6.
	/// </summary>
	private void ChangeDefence(bool nSoulMode)
	{
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("defense_");

		int ttDefenceSet = DEF.gBestDefense+1+(DEF.gShieldCostume-11);
		ttDefenceSet = ttDefenceSet > 21 ? 21 : ttDefenceSet;
		m_TempStr.Append(ttDefenceSet.ToString());
		if(m_HeroSpine.skeleton.FindSlot("defense_1") != null)
			m_HeroSpine.skeleton.SetAttachment("defense_1",m_TempStr.ToString());
	}
	
	/// <summary>
	/// The helmet index is focus + 2 with 2 and 3 swapped, so focus 0 uses Helmet_3 and focus 1
	/// uses Helmet_2. _super is added when that helmet's super is owned and worn.
	/// </summary>
	private void ChangeHelmet(bool nSoulMode)
	{
		int ttFoucs = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.HELMET)+2;
		
		if(ttFoucs == 2) ttFoucs = 3;
		else if(ttFoucs == 3) ttFoucs = 2;

		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Helmet_");m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ttFoucs-2) > 0 && DEF.gTakeON_HelmetSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");

		if(m_HeroSpine.skeleton.FindSlot("Helmet_1") != null)
			m_HeroSpine.skeleton.SetAttachment("Helmet_1",m_TempStr.ToString());
	}
	
	/// <summary>
	/// Armor focus 31 to 34 forces wings 33 to 36. A wing index of 0 or less, as with focus -1,
	/// clears the wing attachment.
	/// </summary>
	private void ChangeWing(bool nSoulMode)
	{
		if(nSoulMode)		
			return;
		
		int ttFoucs = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) +1;
		int ttArmor = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR) +1;
		if(ttArmor == 32)		ttFoucs = 33;
		else if(ttArmor == 33)	ttFoucs = 34;
		else if(ttArmor == 34)	ttFoucs = 35;
		else if(ttArmor == 35)	ttFoucs = 36;
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("wing_");m_TempStr.Append(ttFoucs);
		if(m_HeroSpine.skeleton.FindSlot("wing") != null)
		{
			if(ttFoucs > 0)
				m_HeroSpine.skeleton.SetAttachment("wing",m_TempStr.ToString());
			else				
				m_HeroSpine.skeleton.SetAttachment("wing",null);
		}
	}
	
	/// <summary>
	/// Uses the same 2 and 3 swap as the helmet. The lower arms, shoulders, body and lower legs
	/// take _super when the armor's super is owned and worn; the upper arms and upper legs never
	/// do.
	/// </summary>
	private void ChangeArmor(bool nSoulMode)
	{
		int ttFoucs = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR)+2;
		
		if(ttFoucs == 2) ttFoucs = 3;
		else if(ttFoucs == 3) ttFoucs = 2;
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Arm_L_Lower_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Arm_L_Lower_1",m_TempStr.ToString());
		
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Arm_R_Lower_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Arm_R_Lower_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Arm_L_Upper_");	m_TempStr.Append(ttFoucs);
		m_HeroSpine.skeleton.SetAttachment("Arm_L_Upper_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Arm_R_Upper_");	m_TempStr.Append(ttFoucs);
		m_HeroSpine.skeleton.SetAttachment("Arm_R_Upper_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Shoulder_L_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Shoulder_L_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Shoulder_R_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Shoulder_R_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Body_Upper_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Body_Upper_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Body_Lower_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Body_Lower_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Leg_R_Upper_");	m_TempStr.Append(ttFoucs);
		m_HeroSpine.skeleton.SetAttachment("Leg_R_Upper_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Leg_R_Lower_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Leg_R_Lower_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Leg_L_Upper_");	m_TempStr.Append(ttFoucs);
		m_HeroSpine.skeleton.SetAttachment("Leg_L_Upper_1",m_TempStr.ToString());
		
		m_TempStr.Remove(0,m_TempStr.Length);	m_TempStr.Append("Leg_L_Lower_");	m_TempStr.Append(ttFoucs);
		if(DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ttFoucs-2) > 0 && DEF.gTakeON_ArmorSUPER[ttFoucs-2] > 0)
			m_TempStr.Append("_super");
		m_HeroSpine.skeleton.SetAttachment("Leg_L_Lower_1",m_TempStr.ToString());

	}
	
	public void ChangeMonster(int nIndex,bool nDungen)
	{
		m_UIMonster.Load(nIndex,nDungen);
	}
	float ttGCFrame = 0;
	float ttTestFrame = 0;
	int ttFPS = 0;
	/// <summary>
	/// Counts frames for one second and shows the count. When it is under 45 and more than 5 s have
	/// passed since the last forced collection, it forces another.
	/// </summary>
	void ShowDebug()
	{
		ttGCFrame += Time.deltaTime;
		ttTestFrame += Time.deltaTime;
		
		if(ttTestFrame >= 1)
		{		
			m_UIDebug.text = ttFPS.ToString();
			if(ttFPS < 45 && ttGCFrame > 5)
			{
				ttGCFrame = 0;
				System.GC.Collect();
				
				DEF.DEBUG("GC");
			}			
			ttFPS = 0;
			ttTestFrame = 0;
		}
		else
			ttFPS ++;
	}
	
	/// <summary>
	/// While the alert holds, it flashes red for 20 frames and yellow for 20 in a 40-frame cycle.
	/// </summary>
	void DrawFieldAlert()
	{
		if(CheckFieldAlert)
		{
			m_TimeAlert ++;
			if(m_TimeAlert % 40 <20)
				m_UIFieldAlert.color = UG.COLOR(255,0,0);
			else
				m_UIFieldAlert.color = UG.COLOR(255,255,0);
			
			if(!m_UIFieldAlert.gameObject.activeSelf)
				m_UIFieldAlert.gameObject.SetActive(true);
		}
		else
		{
			if(m_UIFieldAlert.gameObject.activeSelf)
				m_UIFieldAlert.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// True while the sword lock is below 138, the jewel total has reached the bag maximum and the
	/// conversion timer is exactly 0.
	/// </summary>
	bool CheckFieldAlert
	{
		get
		{
			if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) < 138 && DEF.getJewelTotal >= DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel) && m_ChangeTerm == 0)
			{
				return true;
			}
			return false;
		}		
	}
	
	/// <summary>
	/// Frame counter that drives the alert's color flashing.
	/// </summary>
	private int m_TimeAlert;
}
