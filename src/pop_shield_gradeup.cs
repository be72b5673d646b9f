/*
 * Shows and carries out the promotion of the shield to its next number, comparing the current
 * ability values with the values the next number would give. Init caches the labels and the two
 * linked popups, and it must run before Open. Open fills every label and stores the next number's
 * two table values in m_Next3ValueBase and m_NextTicketValueBase. Either upgrade button checks and
 * spends its currency, then FianlUpgrade writes those stored values into DEF, saves, hides this
 * popup and starts the animation in pop_shield_upgrade. Costs and next values come from step
 * tables keyed by shield number, and the popup will not open at number 21 or above.
 */
using UnityEngine;

public class pop_shield_gradeup : MonoBehaviour {

	/// <summary>
	/// Value that the gold shop, gold monster, material and sword abilities take at the next
	/// number. Open sets it and FianlUpgrade reads it, so an upgrade applies the value from the
	/// last Open.
	/// </summary>
	int			m_Next3ValueBase;
	/// <summary>
	/// Value that the dungeon ticket and boss dungeon abilities take at the next number. Like
	/// m_Next3ValueBase, Open sets it and FianlUpgrade reads it.
	/// </summary>
	int			m_NextTicketValueBase;

	pop			m_POP;
	pop_shield_upgrade	m_POPUpgrade;


	// Text
	UILabel			m_UIRuby;
	UILabel			m_UIVIPPoint;
	UILabel			m_UINowVIPPoint;
	UISprite		m_UIIcon;
	UISprite		m_UIIconNext;
	UILabel			m_UIName;
	UILabel			m_UINameNext;
	UILabel			m_UINumber;
	UILabel			m_UINumberNext;
	UILabel			m_UIText1_Gold_Monster;
	UILabel			m_UIText1_Gold_Monster_Next;
	UILabel			m_UIText2_Gold_Shop;
	UILabel			m_UIText2_Gold_Shop_Next;
	UILabel			m_UIText3_Meterial_Monster;
	UILabel			m_UIText3_Meterial_Monster_Next;
	UILabel			m_UIText4_Attack_Sword;
	UILabel			m_UIText4_Attack_Sword_Next;
	UILabel			m_UIText5_Max_Dungeon_Ticket;
	UILabel			m_UIText5_Max_Dungeon_Ticket_Next;
	UILabel			m_UIText6_Max_Boss_Dungeon;
	UILabel			m_UIText6_Max_Boss_Dungeon_Next;



	public void Open()
	{
		// 마법진 최종업글이면 열리지 않음
		if (DEF.gShieldNumber >= 21)
			return;


		gameObject.SetActive(true);


		m_UIRuby.text = GetNeedRuby().ToString();
		m_UIVIPPoint.text = GetNeedVIPPoint().ToString();
		m_UINowVIPPoint.text = DEF.gShieldPointVIP.ToString();
		m_UIIcon.spriteName = pop_shield_upgrade.GetIconSprite(DEF.gShieldNumber);
		m_UIIconNext.spriteName = pop_shield_upgrade.GetIconSprite(DEF.gShieldNumber + 1);
		// NAME_DEFENSE is indexed by number minus one, so gShieldNumber must be at least 1 here;
		// the next name reads the following slot.
		m_UIName.text = GLOBAL.NAME_DEFENSE[DEF.gShieldNumber - 1];
		m_UINameNext.text = GLOBAL.NAME_DEFENSE[DEF.gShieldNumber];
		m_UINumber.text = DEF.gShieldNumber.ToString();
		m_UINumberNext.text = (DEF.gShieldNumber + 1).ToString();
		// Each label takes its own SHIELD_ABILITY entry with "[P]" replaced by the value: 0 gold
		// shop, 1 gold monster, 2 material, 3 sword, 4 dungeon ticket, 5 boss dungeon. The
		// next-column lines below must keep the same pairing.
		m_UIText1_Gold_Monster.text = GLOBAL.SHIELD_ABILITY [1].Replace ("[P]", DEF.gShieldValue_Gold_Monster.ToString ());
		m_UIText5_Max_Dungeon_Ticket.text = GLOBAL.SHIELD_ABILITY [4].Replace ("[P]", DEF.gShieldValue_DungeonTicket.ToString ());
		m_UIText2_Gold_Shop.text = GLOBAL.SHIELD_ABILITY [0].Replace ("[P]", DEF.gShieldValue_Gold_Shop.ToString ());
		m_UIText3_Meterial_Monster.text = GLOBAL.SHIELD_ABILITY [2].Replace ("[P]", DEF.gShieldValue_Meterial_Monster.ToString ());
		m_UIText4_Attack_Sword.text = GLOBAL.SHIELD_ABILITY [3].Replace ("[P]", DEF.gShieldValue_Sword.ToString());
		m_UIText6_Max_Boss_Dungeon.text = GLOBAL.SHIELD_ABILITY [5].Replace ("[P]", DEF.gShieldValue_BossDungeon.ToString ());

		// Next 눈금 값 설정
		m_Next3ValueBase = Get_Shop_Monster_Meterial_Level_Start_Value (DEF.gShieldNumber + 1);
		m_NextTicketValueBase = Get_Ticket_Value (DEF.gShieldNumber + 1);

		m_UIText1_Gold_Monster_Next.text = GLOBAL.SHIELD_ABILITY [1].Replace ("[P]", m_Next3ValueBase.ToString ());
		m_UIText5_Max_Dungeon_Ticket_Next.text = GLOBAL.SHIELD_ABILITY [4].Replace ("[P]", m_NextTicketValueBase.ToString ());

		m_UIText2_Gold_Shop_Next.text = GLOBAL.SHIELD_ABILITY [0].Replace ("[P]", m_Next3ValueBase.ToString ());
		m_UIText3_Meterial_Monster_Next.text = GLOBAL.SHIELD_ABILITY [2].Replace ("[P]", m_Next3ValueBase.ToString ());
		m_UIText4_Attack_Sword_Next.text = GLOBAL.SHIELD_ABILITY [3].Replace ("[P]", m_Next3ValueBase.ToString ());

		m_UIText6_Max_Boss_Dungeon_Next.text = GLOBAL.SHIELD_ABILITY [5].Replace ("[P]", m_NextTicketValueBase.ToString ());

		// 눈금 색상 변경
		RefreshTextColor(true);
	}
	
	public void	OnClick_Close()
	{
		gameObject.SetActive(false);
	}


	public void	OnClick_Upgrade()
	{
		// The cost is read again at click time from the current number, so it matches the label
		// only while the number is unchanged since Open.
		int		nNeed = GetNeedRuby();
		if (DEF.Ruby < nNeed)
		{
			// When rubies are short, the alert is shown and no state changes.
			m_POP.Open("alert_less_ruby");
			return;
		}



		// 루비 사용
		DEF.UseRuby(-nNeed);


		FianlUpgrade();

		return;
	}


	public void	OnClick_Upgrade_Point()
	{
		int		nNeed = GetNeedVIPPoint();
		// Same flow as the ruby button, but here the VIP point balance is checked and reduced
		// directly, and the price is twenty times the ruby price.
		if (DEF.gShieldPointVIP < nNeed)
		{
			m_POP.Open("alert_less_point");
			return;
		}


		// 포인트 사용
		DEF.gShieldPointVIP -= nNeed;

		FianlUpgrade();

		return;
	}



	/// <summary>
	/// Applies a paid promotion: it advances the number, resets progress, equips the new costume,
	/// copies the values Open cached into DEF, saves, hides the popup and starts the upgrade
	/// animation. The new ability values are not recomputed here, so Open must have run for the
	/// current number.
	/// </summary>
	void	FianlUpgrade()
	{
		// 다음 단계로
		DEF.gShieldNumber ++;
		// Level and experience start again from zero at each new number.
		DEF.gShieldLevel = 0;	// 레벨은 0으로 초기화 시키기
		DEF.gShieldExp = 0;		// 경험치도 0으로 초기화 시키기

		// The equipped costume follows the number, so a promotion replaces any costume picked
		// earlier.
		DEF.gShieldCostume = DEF.gShieldNumber;		// 코스튬도 새로 바꾼 것으로 바꿔주자


		// Only the step to 21 adds a star, and the count is capped at 5, so an extra star past 5
		// is dropped.
		if (DEF.gShieldNumber == 21)
		{
			DEF.SHIELDSTAR ++;
			DEF.SHIELDSTAR = (DEF.SHIELDSTAR > 5) ? 5 : DEF.SHIELDSTAR;
		}


		// 상점, 몹, 소재 / 검     던전   보스
		int		nListValue = m_Next3ValueBase;
		int		nDungeonValue = m_NextTicketValueBase;


		// The four shared abilities get one value and the two dungeon abilities share the other.
		// The old values are overwritten, not added to.
		DEF.gShieldValue_Gold_Shop = nListValue;
		DEF.gShieldValue_Gold_Monster = nListValue;
		DEF.gShieldValue_Meterial_Monster = nListValue;
		DEF.gShieldValue_Sword = nListValue;

		DEF.gShieldValue_DungeonTicket = nDungeonValue;
		DEF.gShieldValue_BossDungeon = nDungeonValue;



		DEF.SAVE();
		DEF.SAVE_DEVICE();

		OnClick_Close();


		// 진화 연출 들어가자
		m_POPUpgrade.StartUpgrade();
	}







	/// <summary>
	/// Finds the shared alert popup at the fixed path "UI Root/Camera/pop" and caches each label
	/// and sprite by child name. Open and RefreshTextColor use these references without null
	/// checks, so Init must come first.
	/// </summary>
	public void Init(pop_shield_upgrade nPOPUpgrade)
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPUpgrade = nPOPUpgrade;


		m_UIRuby = transform.Find("button").Find("ruby").GetComponent<UILabel>();
		m_UIVIPPoint = transform.Find("button_vip_point").Find("point").GetComponent<UILabel>();
		m_UINowVIPPoint = transform.Find("point_vip").GetComponent<UILabel>();
		m_UIIcon = transform.Find("icon_now").GetComponent<UISprite>();
		m_UIIconNext = transform.Find("icon_next").GetComponent<UISprite>();
		m_UIName = transform.Find("icon_now").Find("name").GetComponent<UILabel>();
		m_UINameNext = transform.Find("icon_next").Find("name").GetComponent<UILabel>();
		m_UINumber = transform.Find("icon_now").Find("number").GetComponent<UILabel>();
		m_UINumberNext = transform.Find("icon_next").Find("number").GetComponent<UILabel>();
		m_UIText1_Gold_Monster = transform.Find("text_now").Find("gold_monster").GetComponent<UILabel>();
		m_UIText2_Gold_Shop = transform.Find("text_now").Find("gold_shop").GetComponent<UILabel>();
		m_UIText3_Meterial_Monster = transform.Find("text_now").Find("meterial_monster").GetComponent<UILabel>();
		m_UIText4_Attack_Sword = transform.Find("text_now").Find("attack_sword").GetComponent<UILabel>();
		m_UIText5_Max_Dungeon_Ticket = transform.Find("text_now").Find("max_dungeon_ticket").GetComponent<UILabel>();
		m_UIText6_Max_Boss_Dungeon = transform.Find("text_now").Find("max_boss_dungeon").GetComponent<UILabel>();
		m_UIText1_Gold_Monster_Next = transform.Find("text_next").Find("gold_monster").GetComponent<UILabel>();
		m_UIText2_Gold_Shop_Next = transform.Find("text_next").Find("gold_shop").GetComponent<UILabel>();
		m_UIText3_Meterial_Monster_Next = transform.Find("text_next").Find("meterial_monster").GetComponent<UILabel>();
		m_UIText4_Attack_Sword_Next = transform.Find("text_next").Find("attack_sword").GetComponent<UILabel>();
		m_UIText5_Max_Dungeon_Ticket_Next = transform.Find("text_next").Find("max_dungeon_ticket").GetComponent<UILabel>();
		m_UIText6_Max_Boss_Dungeon_Next = transform.Find("text_next").Find("max_boss_dungeon").GetComponent<UILabel>();
	}












	/// <summary>
	/// Rows unlock cumulatively with DEF.SHIELDSTAR: gold monster at 0, dungeon ticket at 1, gold
	/// shop at 2, material at 3, sword at 4, boss dungeon at 5. With nLevelChange true the current
	/// value stays white and the next value turns green; with false both turn green. For example, 2
	/// stars light the gold monster, dungeon ticket and gold shop rows and leave the other three
	/// dimmed.
	/// </summary>
	public void RefreshTextColor(bool nLevelChange)
	{
		// Every row is first reset to white at 0.2 alpha, so a row lit by an earlier call dims
		// again if the star count is now lower.
		m_UIText1_Gold_Monster.color = UG.COLOR (255, 255, 255);
		m_UIText1_Gold_Monster.alpha = 0.2f;

		m_UIText2_Gold_Shop.color = UG.COLOR (255, 255, 255);
		m_UIText2_Gold_Shop.alpha = 0.2f;

		m_UIText3_Meterial_Monster.color = UG.COLOR (255, 255, 255);
		m_UIText3_Meterial_Monster.alpha = 0.2f;

		m_UIText4_Attack_Sword.color = UG.COLOR (255, 255, 255);
		m_UIText4_Attack_Sword.alpha = 0.2f;

		m_UIText5_Max_Dungeon_Ticket.color = UG.COLOR (255, 255, 255);
		m_UIText5_Max_Dungeon_Ticket.alpha = 0.2f;

		m_UIText6_Max_Boss_Dungeon.color = UG.COLOR (255, 255, 255);
		m_UIText6_Max_Boss_Dungeon.alpha = 0.2f;

		m_UIText1_Gold_Monster_Next.color = UG.COLOR (255, 255, 255);
		m_UIText1_Gold_Monster_Next.alpha = 0.2f;

		m_UIText2_Gold_Shop_Next.color = UG.COLOR (255, 255, 255);
		m_UIText2_Gold_Shop_Next.alpha = 0.2f;

		m_UIText3_Meterial_Monster_Next.color = UG.COLOR (255, 255, 255);
		m_UIText3_Meterial_Monster_Next.alpha = 0.2f;

		m_UIText4_Attack_Sword_Next.color = UG.COLOR (255, 255, 255);
		m_UIText4_Attack_Sword_Next.alpha = 0.2f;

		m_UIText5_Max_Dungeon_Ticket_Next.color = UG.COLOR (255, 255, 255);
		m_UIText5_Max_Dungeon_Ticket_Next.alpha = 0.2f;

		m_UIText6_Max_Boss_Dungeon_Next.color = UG.COLOR (255, 255, 255);
		m_UIText6_Max_Boss_Dungeon_Next.alpha = 0.2f;


		// Each check uses >= with no else, so a higher star count also keeps every lower row lit;
		// a negative count lights none.
		if (DEF.SHIELDSTAR >= 0)
		{
			if (nLevelChange)
			{
				m_UIText1_Gold_Monster.color = UG.COLOR (255, 255, 255);
				m_UIText1_Gold_Monster_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText1_Gold_Monster.color = UG.COLOR (93, 255, 0);
				m_UIText1_Gold_Monster_Next.color = UG.COLOR (93, 255, 0);
			}

			m_UIText1_Gold_Monster.alpha = 1f;
			m_UIText1_Gold_Monster_Next.alpha = 1f;
		}
		
		if (DEF.SHIELDSTAR >= 1)
		{
			if (nLevelChange)
			{
				m_UIText5_Max_Dungeon_Ticket.color = UG.COLOR (255, 255, 255);
				m_UIText5_Max_Dungeon_Ticket_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText5_Max_Dungeon_Ticket.color = UG.COLOR (93, 255, 0);
				m_UIText5_Max_Dungeon_Ticket_Next.color = UG.COLOR (93, 255, 0);
			}

			m_UIText5_Max_Dungeon_Ticket.alpha = 1f;
			m_UIText5_Max_Dungeon_Ticket_Next.alpha = 1f;
		}
		
		if (DEF.SHIELDSTAR >= 2)
		{
			if (nLevelChange)
			{
				m_UIText2_Gold_Shop.color = UG.COLOR (255, 255, 255);
				m_UIText2_Gold_Shop_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText2_Gold_Shop.color = UG.COLOR (93, 255, 0);
				m_UIText2_Gold_Shop_Next.color = UG.COLOR (93, 255, 0);
			}
			m_UIText2_Gold_Shop.alpha = 1f;
			m_UIText2_Gold_Shop_Next.alpha = 1f;
		}

		if (DEF.SHIELDSTAR >= 3)
		{
			if (nLevelChange)
			{
				m_UIText3_Meterial_Monster.color = UG.COLOR (255, 255, 255);
				m_UIText3_Meterial_Monster_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText3_Meterial_Monster.color = UG.COLOR (93, 255, 0);
				m_UIText3_Meterial_Monster_Next.color = UG.COLOR (93, 255, 0);
			}

			m_UIText3_Meterial_Monster.alpha = 1f;
			m_UIText3_Meterial_Monster_Next.alpha = 1f;
		}

		if (DEF.SHIELDSTAR >= 4)
		{
			if (nLevelChange)
			{
				m_UIText4_Attack_Sword.color = UG.COLOR (255, 255, 255);
				m_UIText4_Attack_Sword_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText4_Attack_Sword.color = UG.COLOR (93, 255, 0);
				m_UIText4_Attack_Sword_Next.color = UG.COLOR (93, 255, 0);
			}

			m_UIText4_Attack_Sword.alpha = 1f;
			m_UIText4_Attack_Sword_Next.alpha = 1f;
		}

		if (DEF.SHIELDSTAR >= 5)
		{
			if (nLevelChange)
			{
				m_UIText6_Max_Boss_Dungeon.color = UG.COLOR (255, 255, 255);
				m_UIText6_Max_Boss_Dungeon_Next.color = UG.COLOR (93, 255, 0);
			}
			else
			{
				m_UIText6_Max_Boss_Dungeon.color = UG.COLOR (93, 255, 0);
				m_UIText6_Max_Boss_Dungeon_Next.color = UG.COLOR (93, 255, 0);
			}

			m_UIText6_Max_Boss_Dungeon.alpha = 1f;
			m_UIText6_Max_Boss_Dungeon_Next.alpha = 1f;
		}
	}


	// 승급에 필요한 루비 개수
	int     GetNeedRuby()
	{
		// The price rises by 1000 per number, from 2000 at 11 or below to 5000 at 14. Numbers 15
		// to 20 also cost 5000.
		if (DEF.gShieldNumber <= 11)		// 시작 ~ 진화 했지만, 1별이 미달 상태
			return 2000;
		if (DEF.gShieldNumber <= 12)		// 진화 했지만, 2별이 미달 상태
			return 3000;
		if (DEF.gShieldNumber <= 13)		// 진화 했지만, 3별이 미달 상태
			return 4000;
		if (DEF.gShieldNumber <= 14)		// 진화 했지만, 4별이 미달 상태
			return 5000;

		return 5000;                    // 최종단계면
	}

	// VIP 포인트는 그것의 20배
	int     GetNeedVIPPoint()
	{
		// Example: at number 12 the ruby price is 3000, so the point price is 60000.
		return GetNeedRuby() * 20;
	}




	// 각각 n만큼 레벨등급(프라나) 올리기 
	int		Get_Shop_Monster_Meterial_Level_Start_Value(int nNumber)
	{
		// The input is the number being promoted to. Values grow from 0 at 11 or below through 50,
		// 250 and 600 up to 7500 at 21. Anything above 21 falls through to 0, and Open never asks
		// for that because it stops at 21.
		if (nNumber <= 11)				// 시작 ~ 진화 했지만, 1별이 미달 상태
			return 0;

		if (nNumber <= 12)				// 진화 했지만, 2별이 미달 상태
			return 50;

		if (nNumber <= 13)				// 진화 했지만, 3별이 미달 상태
			return 250;

		if (nNumber <= 14)				// 진화 했지만, 4별이 미달 상태
			return 600;



		if (nNumber <= 15)
			return 1100;

		if (nNumber <= 16)
			return 1700;

		if (nNumber <= 17)
			return 2500;

		if (nNumber <= 18)
			return 3500;

		if (nNumber <= 19)
			return 4700;

		if (nNumber <= 20)
			return 6200;

		if (nNumber <= 21)
			return 7500;

		return 0;
	}


	// 시작 ~       1개
	// 시작+1 ~    +2개 = 3개
	// 시작+2 ~    +3개 = 6개
	// 시작+3 ~    +4개 = 10개
	// 시작+4 ~    +5개 = 15개
	// 시작+5 ~    +6개 = 21개
	// 시작+6 ~    +7개 = 28개
	// 시작+7 ~    +8개 = 36개
	// 시작+8 ~    +9개 = 45개
	// 시작+9 ~    +10개 = 55개
	// 시작+10 ~   +11개 = 66개
	int		Get_Ticket_Value(int nNumber)
	{
		// The returns are triangular numbers: for n from 11 to 21 the value is k(k+1)/2 with k = n
		// - 10, so n = 14 gives k = 4 and 10. Numbers up to 11 give 1, and numbers above 21 give
		// 0.
		if (nNumber <= 11)				// 시작 ~ 진화 했지만, 1별이 미달 상태
			return 1;

		if (nNumber <= 12)				// 진화 했지만, 2별이 미달 상태
			return 3;

		if (nNumber <= 13)				// 진화 했지만, 3별이 미달 상태
			return 6;

		if (nNumber <= 14)				// 진화 했지만, 4별이 미달 상태
			return 10;



		if (nNumber <= 15)
			return 15;

		if (nNumber <= 16)
			return 21;

		if (nNumber <= 17)
			return 28;

		if (nNumber <= 18)
			return 36;

		if (nNumber <= 19)
			return 45;

		if (nNumber <= 20)
			return 55;

		if (nNumber <= 21)
			return 66;

		return 0;
	}
}
