/*
 * Works out what the player earned while away, shows it in a bank popup, and runs the bank's level
 * upgrade. CheckSaveCoin simulates timed attacks on monsters over the elapsed server time. It adds
 * village building gold and merged jewels, credits them, stores the totals in the m_*Save fields
 * and sets the static gCoinAutoSave; it also refills PVP tickets, dungeon tickets and keys.
 * OnClick_Open_Start and OnClick_Open read that flag to choose the plain view (Open) or the reward
 * view (OpenSave). Init must run before all of these, because every widget field is looked up
 * there.
 */
using UnityEngine;
using System.Collections;
using System;

public class pop_bank : MonoBehaviour {

	/// <summary>
	/// Number of resets DEF.gResetCount must reach before offline saving unlocks. Below it, the
	/// popup shows a lock with progress, and CheckSaveCoin skips the reward simulation.
	/// </summary>
	public const int LOCK_COUNT = 2;
	public pop_ranking m_POPRanking;

	public static ScottGarland.BigInteger m_CoinPerSecond = new ScottGarland.BigInteger("0");
	public static ScottGarland.BigInteger m_TempCoin = new ScottGarland.BigInteger("0");

	motion_pop m_POPLoading;
	pop m_POP;
	
	page_village m_PageVillage;

	/// <summary>
	/// Main animated panel; Init finds most widgets as its named children.
	/// </summary>
	motion_pop m_UIPOP;
	UISprite m_UIButtonClose;
	UISprite m_UISave;
	UISprite m_UIGage;
	UILabel m_UILevel;
	UILabel m_UISaveStage;
	UILabel m_UISaveStagePlus;
	UILabel m_UISaveStageBefore;
	UILabel m_UISaveCash;
	UILabel m_UISaveCoin;
	UILabel m_UISaveMosterCoin;
	UILabel m_UISaveJewel;
	UISprite m_UISaveJewelIcon;
	UISprite m_UILock;
	UILabel m_UILockCount;
	UILabel m_UIAttackCount;

	UILabel m_UIAttackSpeed;

	motion_button m_UIUpButton;
	motion_button m_UICashButton;
	motion_button m_UIEmbleButton;
	UILabel m_UICashUP;
	UILabel m_UIEmbleUP;
	UILabel m_UIStage;
	UISprite m_UIStageGage;

	UISprite m_UIManager1;

	UILabel m_UIMax;

	UILabel m_UIText;

	UILabel m_UISoul;
	UILabel m_UIEmble;
	UILabel m_UICash;

	UILabel m_UISaveText;

	/// <summary>
	/// One builder shared by every label write. Each use empties it with Remove(0, Length) first,
	/// otherwise the new text would be appended to the previous one.
	/// </summary>
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();


	RootUI m_UIRoot;
	int m_StartStage;

	pop_confirm m_POPConfirm;

	/// <summary>
	/// Set when the automatic open is skipped.
	/// </summary>
	public static bool gNotFirstOpen = false;
	/// <summary>
	/// Gate for the offline reward simulation in CheckSaveCoin.
	/// </summary>
	public static bool gCheck = true;
	/// <summary>
	/// Set by CheckSaveCoin when anything was earned, and cleared once OnClick_Open shows the
	/// reward view, so the summary appears once per check.
	/// </summary>
	public static bool gCoinAutoSave = false;
	/// <summary>
	/// Level text in the form "LV." followed by the bank level plus one, rebuilt by Init and
	/// RefreshMax.
	/// </summary>
	public static string gStrLevel;

	Vector3 m_TempVec;

	/// <summary>
	/// Entry point for the automatic open. It shows the popup only when the bank is unlocked and
	/// rewards are pending; otherwise it records gNotFirstOpen and leaves the popup hidden.
	/// </summary>
	public void OnClick_Open_Start() {
		if(DEF.gResetCount < LOCK_COUNT || gCoinAutoSave == false) {
			gNotFirstOpen = true;
			return;
		}
		OnClick_Open();
	}

	public void OnClick_Open() {
		// Locked: shows the lock overlay with reset progress, e.g. gResetCount 1 gives "1 / 2",
		// then the plain view.
		if(DEF.gResetCount < LOCK_COUNT) {
			m_UILock.gameObject.SetActive(true);
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gResetCount);
			m_TempStr.Append(" / ");
			m_TempStr.Append(LOCK_COUNT);
			m_UILockCount.text = m_TempStr.ToString();
			Open();
		} else {

			m_UILock.gameObject.SetActive(false);
			// Unlocked: only the upgrade button is shown; the cash and emble choices appear after
			// it is pressed.
			m_UIUpButton.gameObject.SetActive(true);
			m_UICashButton.gameObject.SetActive(false);
			m_UIEmbleButton.gameObject.SetActive(false);
			if( gCoinAutoSave == true)
			{
				// Cleared before OpenSave so a reopened popup falls back to the plain view.
				gCoinAutoSave = false;
				OpenSave();
			} else {
				Open();
			}
		}
	}

	/// <summary>
	/// Resets to the info view: the save panel and loading overlay are hidden and the gauge is
	/// zeroed until RefreshMax fills it.
	/// </summary>
	public void Open() {
		gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);
		m_UISave.gameObject.SetActive(false);
		m_UIText.gameObject.SetActive(true);
		m_UIButtonClose.gameObject.SetActive(true);
		m_POPLoading.gameObject.SetActive(false);
		m_UIGage.fillAmount = 0f;
		m_UIPOP.Play();
		SetManagerImage();
		RefreshMax();
	}

	public void OpenSave() {
		gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);
		// Open resets every view, so the close button is hidden and RefreshSave runs after it; the
		// player must leave through OnClick_SaveGet or the back key.
		Open();
		m_UIButtonClose.gameObject.SetActive(false) ;
		RefreshSave();
	}

	/// <summary>
	/// Level 0 uses the hidden sprite; any other level sets the open sprite and hides the object.
	/// </summary>
	void SetManagerImage(){
		if( DEF.gManagerLevel == 0 ) {
			m_UIManager1.spriteName = "manager_hidden";
		} else {
			m_UIManager1.spriteName = "manager_open";
			m_UIManager1.gameObject.SetActive(false);
		}
	}

	public void OnClick_Upgrade_Emble(){
		m_UIEmbleButton.Play();

		// Opens the shared confirm popup with the soul cost. m_WaitConfirm makes Confirm, polled
		// from Update, finish the purchase.
		m_POPConfirm.Open(DEF_Balancing.BankUPEmble,pop_confirm.ICON.SOUL);
		m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_BANK);
		m_WaitConfirm = true;

	}

	public void OnClick_Upgrade_Cash(){
		m_UICashButton.Play();
		
		// Same confirm flow as the emble path, paid in cash; both end in Confirm.
		m_POPConfirm.Open(DEF_Balancing.BankUPCash,pop_confirm.ICON.CASH);
		m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_BANK);
		m_WaitConfirm = true;
	}

	public void OnClick_Upgrade() {
		// Level 9 is the top; RefreshMax shows it as LV.MAX.
		if(DEF.gBankLevel >= 9) {
			return;
		}
		m_UIUpButton.Play();
		StartCoroutine(OnClick_Upgrade_Button());
	}
	

	IEnumerator OnClick_Upgrade_Button() {

		// Waits 0.15 s so the press animation plays, then swaps the upgrade button for the two
		// payment choices.
		yield return new WaitForSeconds(0.15f);

		m_UIUpButton.gameObject.SetActive(false);
		m_UICashButton.gameObject.SetActive(true);
		m_UIEmbleButton.gameObject.SetActive(true);

		yield return null;
	}
	
	public void OnClick_Close() {
		gameObject.SetActive(false);
	}

	public void OnClick_SaveGet(){
		// Ignored while the loading overlay is up, so a double press cannot start a second claim.
		if(m_POPLoading.gameObject.activeSelf == false) {
			
			if(m_CashSave > 0) {
				// The cash reward is passed as a positive amount, while purchases elsewhere pass a
				// negative one. It is zeroed so it cannot be claimed twice.
				DEF.UseCash(m_CashSave);
				m_CashSave = 0;
			}
			
			// With a ranking ID shorter than 3 characters, ShowLoading is not started and the
			// popup stays open.
			if(DEF.gRankingID.Length >=3 ){
				StartCoroutine(ShowLoading());
			}
			
		}	
	}

	/// <summary>
	/// Plays the loading overlay, opens the ranking popup once any reset happened, then hides the
	/// overlay and this popup after 0.1 s.
	/// </summary>
	IEnumerator ShowLoading() {
		
		m_POPLoading.Play();
		if(DEF.gResetCount > 0) {
			m_POPRanking.Open();
		}
		yield return new WaitForSeconds(0.1f);
		
		m_POPLoading.gameObject.SetActive(false);
		
		gameObject.SetActive(false);
		
		yield return null;
	}
	/// <summary>
	/// Looks up every widget by fixed hierarchy names. If a child is renamed, Find returns null and
	/// the following GetComponent throws a NullReferenceException.
	/// </summary>
	public void Init() {

		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		
		m_POPLoading = transform.Find("pop_network_check").GetComponent<motion_pop>();
		
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIButtonClose = m_UIPOP.transform.Find("close").GetComponent<UISprite>();
		m_UISave = m_UIPOP.transform.Find("save").GetComponent<UISprite>();
		m_UIGage = m_UIPOP.transform.Find("gage").GetComponent<UISprite>();
		m_UILevel= m_UIPOP.transform.Find("level").GetComponent<UILabel>();
		m_UISaveStage = m_UISave.transform.Find("stage").GetComponent<UILabel>();
		m_UISaveStagePlus	= m_UISaveStage.transform.Find("plus").GetComponent<UILabel>();
		m_UISaveStageBefore	= m_UISaveStage.transform.Find("before").GetComponent<UILabel>();
		
		m_UISaveMosterCoin = m_UISave.transform.Find("monster").GetComponent<UILabel>();
		
		m_UISaveCash = m_UISave.transform.Find("cash").GetComponent<UILabel>();
		m_UISaveCoin = m_UISave.transform.Find("coin").GetComponent<UILabel>();
		m_UISaveJewel = m_UISave.transform.Find("jewel").GetComponent<UILabel>();
		
		m_UISaveJewelIcon = m_UISaveJewel.transform.Find("icon").GetComponent<UISprite>();
		
		m_UIAttackCount= m_UIPOP.transform.Find("attack_count").GetComponent<UILabel>();
		
		m_UIAttackSpeed= m_UIPOP.transform.Find("attack_speed").GetComponent<UILabel>();
	
		m_UILock = m_UIPOP.transform.Find("button_lock").GetComponent<UISprite>();
		m_UILockCount = m_UILock.transform.Find("text").Find("count").GetComponent<UILabel>();

		m_UIUpButton = m_UIPOP.transform.Find("button_up").GetComponent<motion_button>();
		m_UICashButton = m_UIPOP.transform.Find("button_cash").GetComponent<motion_button>();
		m_UIEmbleButton = m_UIPOP.transform.Find("button_emble").GetComponent<motion_button>();
		m_UICashUP	= m_UIPOP.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UIEmbleUP	= m_UIPOP.transform.Find("button_emble").Find("cash").GetComponent<UILabel>();
		m_UIStage	= m_UIPOP.transform.Find("stage").GetComponent<UILabel>();
		m_UIStageGage = m_UIPOP.transform.Find("stage_gage").GetComponent<UISprite>();

		m_UIMax = m_UIPOP.transform.Find("max").GetComponent<UILabel>();

		m_UIText = m_UIPOP.transform.Find("text").GetComponent<UILabel>();
		m_UISaveText = m_UISave.transform.Find("text").GetComponent<UILabel>();
		
		m_UISoul = m_UIPOP.transform.Find("soul").GetComponent<UILabel>();
		m_UIEmble = m_UIPOP.transform.Find("emble").GetComponent<UILabel>();
		m_UICash = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();

		m_UIManager1	= m_UIText.transform.Find("manager").GetComponent<UISprite>();

		m_StartStage = DEF.STAGE;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.gBankLevel+1);
		gStrLevel = m_TempStr.ToString();

		m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();
	}
	
	void RefreshMax(){
	
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.gBankLevel+1);
		gStrLevel = m_TempStr.ToString();
		m_UILevel.text = m_TempStr.ToString();
		
		m_UIAttackSpeed.text = m_TempStr.ToString();
		
		// nLevel is a float, so the division is not truncated: level 2 gives 3/9 ≈ 0.33 and level
		// 8 gives 1.0.
		float nLevel = DEF.gBankLevel+1;
		nLevel /= 9;
		m_UIGage.fillAmount = nLevel;
		
		m_UIAttackCount.text = ""+DEF_Balancing.getBankAttackCount(DEF.gBankLevel);
		
		m_UICashUP.text = ""+DEF_Balancing.BankUPCash;
		m_UIEmbleUP.text = ""+DEF_Balancing.BankUPEmble;
		
		m_UIMax.gameObject.SetActive(false);
		
		// At the top level the payment choices and stage widgets are hidden; the upgrade button
		// stays visible, but OnClick_Upgrade ignores it.
		if( DEF.gBankLevel >= 9) {
			m_UICashButton.gameObject.SetActive(false);
			m_UIEmbleButton.gameObject.SetActive(false);
			
			m_UIStage.gameObject.SetActive(false);
			m_UIStageGage.gameObject.SetActive(false);
			m_UILevel.text = "LV.MAX";
			m_UIMax.gameObject.SetActive(true);
			
			m_UIUpButton.gameObject.SetActive(true);
			
			m_UIAttackSpeed.text = "LV.MAX";
		}
		
		m_UISoul.text = DEF.Soul.ToString();
		m_UIEmble.text = DEF_String.ShowShort(DEF.Emble.ToString());
		m_UICash.text = DEF.Cash.ToString();
	}
	
	/// <summary>
	/// Example: if CheckSaveCoin started at stage 100 and DEF.STAGE is now 130, m_StageSave is 30,
	/// "before" shows 100 and "plus" shows 130.
	/// </summary>
	void RefreshSave() {
		m_UIText.gameObject.SetActive(false);
		m_UISave.gameObject.SetActive(true);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_StageSave);
		m_UISaveStage.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.STAGE-m_StageSave);
		
		m_UISaveStageBefore.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.STAGE.ToString());

		m_UISaveStagePlus.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_MonsterCoinSave.ToString()));
		
		m_UISaveMosterCoin.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_CashSave);

		m_UISaveCash.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_CoinSave.ToString()));
		
		m_UISaveCoin.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_String.ShowShort(m_JewelSave.ToString()));
		
		m_UISaveJewel.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		// Icon of the target jewel tier, e.g. gJewelTarget 2 gives "jewel_3".
		m_TempStr.Append("jewel_");
		m_TempStr.Append(DEF.gJewelTarget+1);

		m_UISaveJewelIcon.spriteName = m_TempStr.ToString(); 
		
	}

	/// <summary>
	/// Filled by CheckSaveCoin and read by RefreshSave and OnClick_SaveGet.
	/// </summary>
	int m_StageSave;
	int m_CashSave;
	ScottGarland.BigInteger m_CoinSave;
	ScottGarland.BigInteger m_MonsterCoinSave;
	ScottGarland.BigInteger m_JewelSave;

	public void CheckSaveCoin() {
		DEF.DEBUG("[pop_bank][CheckSaveCoin] : "+DEF.gServerTime);
		m_StageSave = 0;
		m_CoinSave = 0;
		m_CashSave = 0;
		m_MonsterCoinSave = 0;
		m_JewelSave = 0;

		// The simulation needs the bank unlocked and both timestamps to have the same number of
		// decimal digits. Ticket and key refills below run in any case.
		if( DEF.gResetCount >= LOCK_COUNT && DEF.gServerTime.ToString().Length == DEF.gSaveTime.ToString().Length) {
			if( gCheck == true ) {
			

				DEF.DEBUG("$$$$$$$$$$ OffLine Check End NowStage : "+DEF.STAGE);
				m_StageSave = DEF.STAGE;
				// Times are divided by 1000 to get seconds. The number of attacks is seconds
				// divided by attack speed, capped by the level's attack count. Example: 3600 s at
				// speed 10 gives 360 attacks, cut to 200 if the count is 200.
				long nElapsed = ((DEF.gServerTime-DEF.gSaveTime)/1000);
				long nCheckTime = nElapsed/DEF_Balancing.getBankAttackSpeed(DEF.gBankLevel);
				long nCheckCount = DEF_Balancing.getBankAttackCount(DEF.gBankLevel);
				
				if(nCheckCount < nCheckTime) {
					nCheckTime = nCheckCount;
				}
				
				ScottGarland.BigInteger nJewelGet = 0;
				
				int nKillCount = 0; 
	
				ScottGarland.BigInteger nGoldGet = 0;
				
				ScottGarland.BigInteger nCatchGet = 0;
				
				ScottGarland.BigInteger[] nJewelSave = new ScottGarland.BigInteger[9];
				for(int i=0; i<nJewelSave.Length;i++)
				{
					nJewelSave[i] = new ScottGarland.BigInteger("0");
				}
				
				ScottGarland.BigInteger[] nVillageCoinSave = new ScottGarland.BigInteger[25];
				for(int i=0; i<nVillageCoinSave.Length;i++)
				{
					nVillageCoinSave[i] = new ScottGarland.BigInteger("0");
				}
				
				ScottGarland.BigInteger nCurAttack = (ScottGarland.BigInteger)0;
				ScottGarland.BigInteger nCurMonsterHP = (ScottGarland.BigInteger)0;
				
				nCurAttack = DEF_Balancing.Damage;
				
				// Attack is the highest of base damage and each active pet's attack (Index ≥ 0,
				// State 0); petCount only feeds the debug log.
				int petCount = 0;
				for(int i=0; i<DEF.gPetList.Length; i++)
				{
					if(DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0 && nCurAttack < DEF_Balancing_Pet.getPet_ATT(DEF.gPetList[i])){
						nCurAttack = DEF_Balancing_Pet.getPet_ATT(DEF.gPetList[i]);
						petCount++;
						
						DEF.DEBUG("SET ATTACK PET : "+petCount);
					}
				}
				nCurMonsterHP = DEF_Balancing_Monster.getMonsterHP;
				
				for(int i=0; i<nCheckTime; i++) {
					// After a kill, HP resets to full, so overkill damage is lost. A kill drops
					// getFromMonster(false); a hit without a kill drops getFromMonster(true).
					nCurMonsterHP -= nCurAttack;
					
					if(nCurMonsterHP <= 0) {
						nKillCount++;
						
						nGoldGet += DEF_Balancing_Monster.getMonsterGold;
						
						nJewelGet = DEF_Balancing_Jewel.getFromMonster(false);
						DEF.gHeroMonsterKillCount++;

						nCurMonsterHP = DEF_Balancing_Monster.getMonsterHP;
						DEF_Balancing_Monster.SetMonsterGold();
					} else {
						nJewelGet = DEF_Balancing_Jewel.getFromMonster(true);
					}

					// A drop is kept only while existing jewels, this drop and those already
					// pending stay under the bag limit.
					if(DEF.getJewelTotal + nJewelGet + m_JewelSave < DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel)) {
						int nSort = DEF_Balancing_Jewel.MakeJewel();

						nJewelSave[nSort] += nJewelGet;

						if(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) < 138) {
							if( DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) < DEF.gBestSword ||
							    DEF.getJewelBagLevel >= 12) {
								// Moves each tier from nSort up to just below the target into the
								// next tier, at half rate, or 1/100 from tier 7. Example with
								// integer division, target 2: 10 in tier 0 become 5 in tier 1,
								// then 2 in tier 2.
								for(int j=nSort; j<DEF.gJewelTarget; j++) {
									nJewelGet = nJewelSave[j];
									nJewelSave[j] = 0;
									if(j==7) {
										nJewelSave[j+1] += nJewelGet/100;
									} else {
										nJewelSave[j+1] += nJewelGet/2;
									}
								}
								// The bag check above counts every tier still waiting, merged or not.
								m_JewelSave = 0;
								for(int k=0; k<nJewelSave.Length; k++) {
									m_JewelSave += nJewelSave[k];
								}
							} else {
								// Without merging, the drop is counted here and also stays in
								// nJewelSave[nSort].
								m_JewelSave += nJewelGet;
							}
						} else {
							m_JewelSave += nJewelGet;
						}
						
					}
				}
				
				// The array first holds accumulated time, then gold. nMax counts how often a
				// period was added while elapsed still exceeded the total, capped at 100. Example:
				// period 60, elapsed 200 gives 60, 120, 180, 240, so nMax is 3.
				for(int i=0; i<25; i++) {
					nVillageCoinSave[i] = 0;
					if(DEF.VillageBuildingLevel(i) > 0) {
						int nMax = 0;
						nVillageCoinSave[i] += (int)(DEF_Balancing_Village.getVillage_Time_Original(i));
						while(nElapsed > nVillageCoinSave[i] && nMax < 100){
							nVillageCoinSave[i] += (int)(DEF_Balancing_Village.getVillage_Time_Original(i));
							nMax++;
						};
						nVillageCoinSave[i] = ( nMax * DEF_Balancing_Village.getVillage_GetGold(i, false) );
					}
				}
				DEF_Balancing_Monster.m_Stage = -1;
				
				ScottGarland.BigInteger nCoinVillage = 0;
								
				for(int i=0;i<nVillageCoinSave.Length;i++) {
					nCoinVillage += nVillageCoinSave[i];
				}
				
				// Gold, village coin and every jewel tier are credited here, before the player
				// opens the summary.
				DEF.PlusCoin(nGoldGet);
				DEF.PlusCoin(nCoinVillage);
				
				for(int i=0;i<DEF.gJewel.Length;i++) {
					DEF.UseJewel(i, nJewelSave[i]);
				}
				
				gCoinAutoSave = false;
				// A summary is kept only if something was earned; m_JewelSave is then replaced by
				// the target tier alone.
				if(nGoldGet > (ScottGarland.BigInteger)0 || nKillCount > 0 || nJewelSave[DEF.gJewelTarget] > (ScottGarland.BigInteger)0 || nCoinVillage > 0 ){
					int nStageTemp = m_StageSave;
					m_StageSave = DEF.STAGE-m_StageSave;
					m_MonsterCoinSave = nGoldGet;
					m_CoinSave = nCoinVillage;
					m_JewelSave = nJewelSave[DEF.gJewelTarget];
					
					gCoinAutoSave = true;
					
					// Half the stages gained, truncated: 31 stages give 15 cash.
					m_CashSave = (int)(m_StageSave/2);
					
					// Each mission fires only if this check crossed its threshold: going from 950
					// to 1600 completes 7 and 8.
					if(nStageTemp < 501) {
						if(DEF.STAGE >= 501) {
							DEF_MISSION.MissionComplete(6);
						}
					}
					if(nStageTemp < 1001) {
						if(DEF.STAGE >= 1001) {
							DEF_MISSION.MissionComplete(7);
						}
					}
					if(nStageTemp < 1501) {
						if(DEF.STAGE >= 1501) {
							DEF_MISSION.MissionComplete(8);
						}
					}
					if(nStageTemp < 2001) {
						if(DEF.STAGE >= 2001) {
							DEF_MISSION.MissionComplete(9);
						}
					}
					if(nStageTemp < 2501) {
						if(DEF.STAGE >= 2501) {
							DEF_MISSION.MissionComplete(10);
						}
					}
					if(nStageTemp < 3001) {
						if(DEF.STAGE >= 3001) {
							DEF_MISSION.MissionComplete(11);
						}
					}
				}
			}
		}

		// Adds one PVP ticket per full period below the cap of 5, advancing gPVPTime by one period
		// each time so the leftover time carries over. At the cap, the time stops advancing.
		long nPVPTicket = (DEF.gServerTime-DEF.gPVPTime)/1000;
		nPVPTicket = nPVPTicket/pop_select_dungeon_pvp.PVP_TICKET_TIME;
		for(int i=0; i<nPVPTicket; i++) {
			if(DEF.gPVPTicket < 5) {
				DEF.gPVPTime += pop_select_dungeon_pvp.PVP_TICKET_TIME*1000;
				DEF.MakePVPTicket();
			} else {
				break;
			}
		}

		// Same refill for dungeon tickets, up to DungeonTicketMax.
		long nTemp = (DEF.gServerTime-DEF.gDungeonTime)/1000;
		nTemp = nTemp/pop_select_dungeon.DUNGEON_TICKET_MAKE_TIME;
		DEF.DEBUG("[pop_bank][CheckSaveCoin] Ticket Count : "+nTemp);
		for(int i=0; i<nTemp; i++) {
			if(DEF.DungeonTicket < DEF.DungeonTicketMax) {
				DEF.DEBUG("[pop_bank][CheckSaveCoin] Ticket Make ");
				DEF.gDungeonTime += pop_select_dungeon.DUNGEON_TICKET_MAKE_TIME*1000;
				DEF.MakeDungeonTicket();
			} else {
				break;
			}
		}
		nTemp = (DEF.gServerTime-DEF.gDungeonTime)/1000;

		// The difference is divided by 10,000,000 and then by 300, and gKeyTime advances by the
		// same 300 × 10,000,000 for each key, so each key uses exactly one counted period.
		Int64 Diff =  (DEF.GetSystemTime() - DEF.gKeyTime) / 10000000L;
		Diff = Diff/300L;

		for(int i=0; i<Diff; i++) {
			if(DEF.gKey < DEF.MAX_TREASURE_KEY()) {
				long nPlus = 10000000L;
				DEF.gKeyTime += 300L*nPlus;
				DEF.MakeKey();
			} else {
				break;
			}
		}

	}

	void Update() {
		Confirm();
		// While the tutorial is hidden, both text blocks are re-enabled each frame.
		if(!m_UIRoot.Tutorial.gameObject.activeSelf) {
			if(!m_UIText.gameObject.activeSelf) {
				m_UIText.gameObject.SetActive(true);
			}
			if(!m_UISaveText.gameObject.activeSelf) {
				m_UISaveText.gameObject.SetActive(true);
			}
		}
		if(m_UISave.gameObject.activeSelf) {
			// Moves the gauge up by 0.02 per frame until it reaches m_Percent; going from 0 to 1
			// takes 50 frames.
			m_UIGage.fillAmount = m_PercentIng;

			if(m_PercentIng < m_Percent) {
				m_PercentIng += 0.02f;
			} else {
				m_PercentIng = m_Percent;
			}

			// The back key claims rewards in the save view and closes the popup otherwise. It is
			// acted on only while the message popup is closed, and the flag is cleared once used.
			if(DEF.gBACKKEY) {
				if(m_POP.gameObject.activeSelf == false) {
					OnClick_SaveGet();
					DEF.gBACKKEY = false;
				}
			}
		} else {
			if(DEF.gBACKKEY) {
				if(m_POP.gameObject.activeSelf == false) {
					OnClick_Close();
					DEF.gBACKKEY = false;
				}
			}
		}
	}

	float m_Percent;
	float m_PercentIng;
	private ScottGarland.BigInteger m_CoinMax;

	/// <summary>
	/// Set by the upgrade clicks and polled by Confirm every frame until the player answers.
	/// </summary>
	bool m_WaitConfirm;

	void Confirm() {
		if(m_WaitConfirm) {
			if(m_POPConfirm.IsOK()){
				// Charges the cost, then clears the flag so the level rises once. The level is
				// then saved and the widgets refreshed.
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;
				MyIgaw.Log_Retention("cash_bank_upgrade");

				DEF.BankLevelUP();
				DEF.SAVE();
				
				RefreshMax();
			} else if(m_POPConfirm.IsCancel()) {
				m_WaitConfirm = false;
			}
		}
	}
}
