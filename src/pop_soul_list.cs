/*
 * Drives a popup that lists the soul equipment of one slot type (sword, helmet, armor, shield,
 * wing or accessory) and shows the details of one entry. Init must run before anything else: it
 * finds every widget by hierarchy path, passes this instance to the five child popups and clones
 * 100 scroll icons from a template. Open and the left/right handlers set m_Weapon. SetArrange then
 * sorts the shared DEF.SoulWeaponList for that slot by the static gArrange order and calls Refresh
 * with the focused index, which fills the detail panel and, through RefreshItem, the icon grid.
 * The button handlers and child popups act on the entry at m_ListIndex, and set/off changes are
 * persisted with DEF.SAVE.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class pop_soul_list : MonoBehaviour
{
	private string m_TempTitle;
	
	private UILabel m_UIEmpty;
	private UISprite m_UIEmptySort;
	
	private UISprite m_UIInfo;

	private UISprite m_UIIcon;
	private UILabel m_UIName;
	private UILabel m_UIPlus;
	private UILabel m_UILevel;
	private UILabel m_UISet;
	private UILabel m_UISetText;
	
	private UISprite m_UIButtonPlus;
	private UISprite m_UIButtonLevel;
	private UISprite m_UIButtonGrade;
	private UISprite m_UIButtonSet;
	private UISprite m_UIButtonOff;
	private info_soul_option m_Option;
	
	private UILabel m_UIMain;
	private UILabel m_UIMain_Value;
	private UILabel m_UIMain_2_1;
	private UILabel m_UIMain_Value_2_1;
	private UILabel m_UIMain_2_2;
	private UILabel m_UIMain_Value_2_2;
	
	private UIScrollView	m_UIScroll;
	private UIGrid			m_UIGrid;
	/// <summary>
	/// Fixed pool of 100 icons, one per list position; list entries at index 100 or above get no
	/// icon. Init fills every slot, and RefreshItem depends on that.
	/// </summary>
	private scroll_item_soulweapon[] m_UIScrollIcon = new scroll_item_soulweapon[100];
	
	private pop m_POP;
	private pop_hero_soulweapon m_POPHero;
	
	private pop_soul_plus	m_POPWeaponPlus;
	private pop_soul_levelup	m_POPWeaponLevelUP;
	private pop_soul_gradeup	m_POPWeaponGradeUP;
	private pop_chnage_soul_sort	m_POPChangeSort;
	private pop_chnage_soul_option	m_POPChangeOption;
	
	//현재 정렬 상태
	public static Arrange gArrange;
	public enum Arrange
	{
		GradeUP,
		GradeDOWN,
	}
	
	private DEF.SoulWeapon	m_Weapon;
	/// <summary>
	/// Index into DEF.SoulWeaponList(m_Weapon); a negative value shows the empty panel. Sorting
	/// moves entries, so SetArrange sets it again from the focused entry instead of keeping the old
	/// number.
	/// </summary>
	private int	m_ListIndex;
	
	private UILabel m_UIWeaponSort;
	private UILabel m_UISortName;
	
	/// <summary>
	/// Set by Refresh when plus is below 10 or level is below its maximum. Either one blocks
	/// grade-up with an alert.
	/// </summary>
	private bool m_AlertGradeLessPlus;
	private bool m_AlertGradeLessLevel;
	
	private ParticleSystem	m_EffectOption;
	private ParticleSystem	m_EffectSet;
	
	private UISprite m_UIChangeOption;
	private UISprite m_UIChangeSet;
	
	
	private StringBuilder	m_TempStr = new StringBuilder();
	
	private Vector3 m_TempVec = new Vector3();


	/// <summary>
	/// m_Weapon must be assigned before SetArrange, because SetArrange sorts and refreshes that
	/// slot's list. The effects start hidden and the change buttons visible until a child popup
	/// hides them.
	/// </summary>
	public void Open(DEF.SoulWeapon nSort)
	{
		gameObject.SetActive(true);
		
		m_EffectOption.gameObject.SetActive(false);
		m_EffectSet.gameObject.SetActive(false);
		m_UIChangeOption.gameObject.SetActive(true);
		m_UIChangeSet.gameObject.SetActive(true);
		
		m_Weapon = nSort;
		SetArrange();
		m_UIScroll.ResetPosition();
	}
	
	/// <summary>
	/// Redraws the current entry without sorting again, and shows the change-option/change-set
	/// buttons that the upgrade handlers hide.
	/// </summary>
	public void RefreshSelf()
	{
		Refresh(m_ListIndex);
		m_UIChangeOption.gameObject.SetActive(true);
		m_UIChangeSet.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Sets the slot label, then either shows the empty panel for a negative index or fills the
	/// detail panel from the list entry at nListIndex, which must then be within the list's range.
	/// </summary>
	public void Refresh(int nListIndex)
	{
		if(m_Weapon == DEF.SoulWeapon.SWORD)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_SWORD;
		else if(m_Weapon == DEF.SoulWeapon.HELMET)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_HELMET;
		else if(m_Weapon == DEF.SoulWeapon.ARMOR)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_ARMOR;
		else if(m_Weapon == DEF.SoulWeapon.SHIELD)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_SHIELD;
		else if(m_Weapon == DEF.SoulWeapon.WING)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_WING;
		else if(m_Weapon == DEF.SoulWeapon.ACCESSORY)
			m_UIWeaponSort.text = GLOBAL.WORD_SOUL_ACCESSORY;
		
		// Stored before the branch, so RefreshItem and the handlers see the new index in the empty
		// case as well.
		m_ListIndex = nListIndex;
		if(m_ListIndex < 0)
		{
			m_UIEmpty.gameObject.SetActive(true);
			m_UIInfo.gameObject.SetActive(false);
			
			if( m_Weapon == DEF.SoulWeapon.SWORD)
				m_UIEmptySort.spriteName = "sword_empty";
			else if(m_Weapon == DEF.SoulWeapon.HELMET)
				m_UIEmptySort.spriteName = "helmet_empty";
			else if(m_Weapon == DEF.SoulWeapon.ARMOR)
				m_UIEmptySort.spriteName = "armor_empty";
			else if(m_Weapon == DEF.SoulWeapon.SHIELD)
				m_UIEmptySort.spriteName = "shield_empty";
			else if(m_Weapon == DEF.SoulWeapon.WING)
				m_UIEmptySort.spriteName = "wing_empty";
			else if(m_Weapon == DEF.SoulWeapon.ACCESSORY)
				m_UIEmptySort.spriteName = "accesory_empty";
		}
		else	
		{
			m_UIEmpty.gameObject.SetActive(false);
			m_UIInfo.gameObject.SetActive(true);

			
			int tWeapon	= DEF.SoulWeaponList(m_Weapon)[nListIndex].Weapon;
			int tGrade	= DEF.SoulWeaponList(m_Weapon)[nListIndex].Grade;
			int tPlus	= DEF.SoulWeaponList(m_Weapon)[nListIndex].Plus;
			int tLevel	= DEF.SoulWeaponList(m_Weapon)[nListIndex].Level;
			int tSetCount	= DEF_Balancing_SoulMode.GetSetCount( DEF.SoulWeaponList(m_Weapon)[nListIndex].Set );
			bool tFocus	= DEF.SoulWeaponList(m_Weapon)[nListIndex].IsFocus;
			
			m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(tWeapon, tGrade);
			m_UIName.text = DEF_Balancing_SoulMode.WeaponName(tWeapon, tGrade);
			m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(tPlus);
			m_UILevel.text = DEF_Balancing_SoulMode.LevelString( DEF.SoulWeaponList(m_Weapon)[nListIndex] );
			m_UISet.text = DEF_Balancing_SoulMode.SetCountString(tSetCount, DEF.SoulWeaponList(m_Weapon)[nListIndex].Set, tGrade);
			m_UISetText.text = DEF_Balancing_SoulMode.SetTextString(DEF.SoulWeaponList(m_Weapon)[nListIndex].Set, tGrade);
			
			if(tFocus == true) 
			{
				m_UIButtonSet.gameObject.SetActive(false);
				m_UIButtonOff.gameObject.SetActive(true);
			}
			else
			{
				m_UIButtonSet.gameObject.SetActive(true);
				m_UIButtonOff.gameObject.SetActive(false);
			}
			
			
			// Cleared on each refresh so that flags from the entry shown before do not carry over.
			m_AlertGradeLessPlus = false;
			m_AlertGradeLessLevel = false;
			
			int tMaxLevel = DEF_Balancing_SoulMode.CardLevelMax(DEF.SoulWeaponList(m_Weapon)[nListIndex]);
			// For example, plus 7 gives an enabled button and sets the alert flag; plus 10 or more
			// disables the button.
			if(tPlus<10)
			{
				m_UIButtonPlus.spriteName = "button_shop_on";
				m_AlertGradeLessPlus = true;
			}
			else
			{
				m_UIButtonPlus.spriteName = "button_shop_off";
			}
			
			if(tLevel<tMaxLevel)
			{
				m_UIButtonLevel.spriteName = "button_shop_on";
				m_AlertGradeLessLevel = true;
			}
			else
			{
				m_UIButtonLevel.spriteName = "button_shop_off";
			}
			
			// Grade-up is enabled only when plus and level are both maxed and grade is below 5.
			// For example, plus 10, level at max and grade 4 turn it on; grade 5 turns it off.
			if(m_AlertGradeLessPlus==false && m_AlertGradeLessLevel==false && tGrade<5)
			{
				m_UIButtonGrade.spriteName = "button_shop_on";
			}
			else
			{
				m_UIButtonGrade.spriteName = "button_shop_off";
			}
			
			//Main Info
			m_UIMain.gameObject.SetActive(false);
			m_UIMain_2_1.gameObject.SetActive(false);
			m_UIMain_2_2.gameObject.SetActive(false);
			
			// Counts the positive values among the four WEAPON_INFO columns for this weapon. A
			// count of 1 shows the single main label, a count of 2 shows the paired labels, and
			// any other count leaves all three hidden.
			int tMainCount = 0;
			for(int i=0; i<4; i++)
			{
				if( DEF_Balancing_SoulMode.WEAPON_INFO[tWeapon, i]>0 )
					tMainCount ++;
			}
				
			int tSetValue = DEF_Balancing_SoulMode.GetSetValue(m_Weapon, DEF.SoulWeaponList(m_Weapon)[nListIndex].Set, tGrade);
			
			if(tMainCount==1)
			{
				m_UIMain.gameObject.SetActive(true);
				DEF_Balancing_SoulMode.MainValue_Title(m_UIMain, 1, tWeapon);
				m_UIMain_Value.text = DEF_Balancing_SoulMode.MainValue_Get(1, tWeapon, tGrade, tPlus, tLevel, tSetValue).ToString();
			}
			else if(tMainCount==2)
			{
				m_UIMain_2_1.gameObject.SetActive(true);
				m_UIMain_2_2.gameObject.SetActive(true);
				DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_1, 1, tWeapon);
				m_UIMain_Value_2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, tWeapon, tGrade, tPlus, tLevel, tSetValue).ToString();
				
				DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_2, 2, tWeapon);
				m_UIMain_Value_2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, tWeapon, tGrade, tPlus, tLevel, tSetValue).ToString();
			}
			
			//Option
			m_Option.Refresh(DEF.SoulWeaponList(m_Weapon)[nListIndex]);
		}
		
		
		// Runs in both branches, so the grid always reflects the current slot and selection.
		RefreshItem();
	}
	
	
	/// <summary>
	/// For each of the 100 icons, draws the entry at the same index when it is within the list and
	/// not deleted, and draws an empty slot otherwise. A deleted entry therefore leaves a gap at
	/// its position. The current m_ListIndex is passed along with each entry.
	/// </summary>
	private void RefreshItem()
	{
		for(int i=0; i<m_UIScrollIcon.Length; i++)
		{
			if(i<DEF.SoulWeaponList(m_Weapon).Count && DEF.SoulWeaponList(m_Weapon)[i].IsDelete==false)
				m_UIScrollIcon[i].Refresh( DEF.SoulWeaponList(m_Weapon)[i], m_ListIndex);
			else
				m_UIScrollIcon[i].RefreshEmpty();
		}
		
		// Re-lays out the grid after the icons change.
		m_UIGrid.Reposition();
	}
	
	/// <summary>
	/// Hides the popup, refreshes every slot list through DEF.SoulWeaponListRefreshAll, then
	/// redraws the hero popup that was passed to Init.
	/// </summary>
	public void OnClick_Close()
	{
		gameObject.SetActive(false);
		DEF.SoulWeaponListRefreshAll();
		
		m_POPHero.Refresh();
	}
	
	/// <summary>
	/// Clears focus on the first focused entry (the loop stops there), focuses the current entry,
	/// then redraws at the index returned by DEF.SetFocusSoulWeapon and saves. It assumes
	/// m_ListIndex is not negative.
	/// </summary>
	public void OnClick_Set()
	{
		for(int i=0; i<DEF.SoulWeaponList(m_Weapon).Count; i++)
		{
			if(DEF.SoulWeaponList(m_Weapon)[i].IsFocus == true)
			{
				DEF.SoulWeaponList(m_Weapon)[i].FocusOff();
				break;
			}
		}
		
		DEF.SoulWeaponList(m_Weapon)[m_ListIndex].FocusOn();
		Refresh( DEF.SetFocusSoulWeapon(m_Weapon) );
		DEF.SAVE();
		
		m_UIButtonOff.gameObject.SetActive(true);
		m_UIButtonSet.gameObject.SetActive(false);
	}

	/// <summary>
	/// Removes focus from the current entry, redraws at the index from DEF.SetFocusSoulWeapon and
	/// saves.
	/// </summary>
	public void OnClick_Off()
	{
		DEF.SoulWeaponList(m_Weapon)[m_ListIndex].FocusOff(); 
		Refresh( DEF.SetFocusSoulWeapon(m_Weapon) );
		DEF.SAVE();
		
		m_UIButtonOff.gameObject.SetActive(false);
		m_UIButtonSet.gameObject.SetActive(true);
	}
	
	public void OnClick_OpenPlusUP()
	{
		// The sprite name that Refresh assigned serves as the enabled state of this button.
		if(m_UIButtonPlus.spriteName.Equals("button_shop_off"))
			return;
			
		// Opening one upgrade popup closes the other two, so at most one of them is open. The
		// change buttons stay hidden until RefreshSelf shows them again.
		m_POPWeaponPlus.Open(m_Weapon, m_ListIndex);
		m_POPWeaponLevelUP.Close();
		m_POPWeaponGradeUP.Close();
		
		m_UIChangeOption.gameObject.SetActive(false);
		m_UIChangeSet.gameObject.SetActive(false);
	}
	
	public void OnClick_OpenLevelUP()
	{
		if(m_UIButtonLevel.spriteName.Equals("button_shop_off"))
			return;
			
		m_POPWeaponPlus.Close();
		m_POPWeaponLevelUP.Open(m_Weapon, m_ListIndex);
		m_POPWeaponGradeUP.Close();
		
		m_UIChangeOption.gameObject.SetActive(false);
		m_UIChangeSet.gameObject.SetActive(false);
	}
	
	public void OnClick_OpenGradeUP()
	{
		// The alert flags are checked before the sprite, so a blocked grade-up shows the reason
		// instead of doing nothing.
		if(m_AlertGradeLessPlus==true)
		{
			m_POP.Open("alert_gradeup_lessplus");
			return;
		}

		if(m_AlertGradeLessLevel==true)
		{
			m_POP.Open("alert_gradeup_lesslevel");
			return;
		}

		if(m_UIButtonGrade.spriteName.Equals("button_shop_off"))
		{
			return;
		}
		
		m_POPWeaponPlus.Close();
		m_POPWeaponLevelUP.Close();
		m_POPWeaponGradeUP.Open(m_Weapon, m_ListIndex);
		
		m_UIChangeOption.gameObject.SetActive(false);
		m_UIChangeSet.gameObject.SetActive(false);
	}
	
	
	public void OnClick_ChangeSorting()
	{
		// Toggles between the two orders and re-sorts immediately.
		if(gArrange == Arrange.GradeUP)
			gArrange = Arrange.GradeDOWN;
		else if(gArrange == Arrange.GradeDOWN)
			gArrange = Arrange.GradeUP;
		
		SetArrange();
	}
	
	/// <summary>
	/// Sorts the slot list in place. GradeUP puts higher grades first and, on equal grade, higher
	/// Weapon values first; for example, (grade 3, weapon 2), (5, 1), (3, 4) become (5, 1), (3, 4),
	/// (3, 2). GradeDOWN reverses only the grade order, so it gives (3, 4), (3, 2), (5, 1).
	/// </summary>
	private void SetArrange()
	{
		if(gArrange == Arrange.GradeUP)
		{
			m_UISortName.text = GLOBAL.WORD_SORT_GRADEUP;
			DEF.SoulWeaponList(m_Weapon).Sort(
				delegate(struct_soulmode_weapon nA, struct_soulmode_weapon nB)
				{
					if(nA.Grade > nB.Grade) return -1;
					if(nA.Grade < nB.Grade) return 1;
					if(nA.Weapon < nB.Weapon) return 1;
					if(nA.Weapon > nB.Weapon) return -1;
					return 0;
				}
			);
		}
		else if(gArrange == Arrange.GradeDOWN)
		{
			m_UISortName.text = GLOBAL.WORD_SORT_GRADEDOWN;
			DEF.SoulWeaponList(m_Weapon).Sort(
				delegate(struct_soulmode_weapon nA, struct_soulmode_weapon nB)
				{
					if(nA.Grade > nB.Grade) return 1;
					if(nA.Grade < nB.Grade) return -1;
					if(nA.Weapon < nB.Weapon) return 1;
					if(nA.Weapon > nB.Weapon) return -1;
					return 0;
				}
			);
		}
		
		// Sorting moves entries, so the index is looked up again from the focused entry.
		Refresh( DEF.SetFocusSoulWeapon(m_Weapon) );
	}
	
	
	
	public void OnClick_Left()
	{
		// Switching slots is blocked while an upgrade popup is open, because that popup was opened
		// with the current slot and index.
		if(m_POPWeaponLevelUP.gameObject.activeSelf || m_POPWeaponGradeUP.gameObject.activeSelf || m_POPWeaponPlus.gameObject.activeSelf)
			return;
					
		// Left cycles SWORD, ACCESSORY, HELMET, WING, ARMOR, SHIELD and back to SWORD;
		// OnClick_Right walks the same ring in reverse.
		if(m_Weapon == DEF.SoulWeapon.SWORD)
			m_Weapon = DEF.SoulWeapon.ACCESSORY;
		else if(m_Weapon == DEF.SoulWeapon.HELMET)
			m_Weapon = DEF.SoulWeapon.WING;
		else if(m_Weapon == DEF.SoulWeapon.WING)
			m_Weapon = DEF.SoulWeapon.ARMOR;
		else if(m_Weapon == DEF.SoulWeapon.ARMOR)
			m_Weapon = DEF.SoulWeapon.SHIELD;
		else if(m_Weapon == DEF.SoulWeapon.SHIELD)
			m_Weapon = DEF.SoulWeapon.SWORD;
		else if(m_Weapon == DEF.SoulWeapon.ACCESSORY)
			m_Weapon = DEF.SoulWeapon.HELMET;
			
		// Refreshes every slot list before the new one is sorted and shown.
		DEF.SoulWeaponListRefreshAll();
		SetArrange();
		m_UIScroll.ResetPosition();
	}
	
	public void OnClick_Right()
	{
		if(m_POPWeaponLevelUP.gameObject.activeSelf || m_POPWeaponGradeUP.gameObject.activeSelf || m_POPWeaponPlus.gameObject.activeSelf)
			return;
				
		if(m_Weapon == DEF.SoulWeapon.SWORD)
			m_Weapon = DEF.SoulWeapon.SHIELD;
		else if(m_Weapon == DEF.SoulWeapon.SHIELD)
			m_Weapon = DEF.SoulWeapon.ARMOR;
		else if(m_Weapon == DEF.SoulWeapon.ARMOR)
			m_Weapon = DEF.SoulWeapon.WING;
		else if(m_Weapon == DEF.SoulWeapon.WING)
			m_Weapon = DEF.SoulWeapon.HELMET;
		else if(m_Weapon == DEF.SoulWeapon.HELMET)
			m_Weapon = DEF.SoulWeapon.ACCESSORY;
		else if(m_Weapon == DEF.SoulWeapon.ACCESSORY)
			m_Weapon = DEF.SoulWeapon.SWORD;
		
		DEF.SoulWeaponListRefreshAll();
		SetArrange();
		m_UIScroll.ResetPosition();
	}
	
	
	public void OnClick_OpenChanagePOPSort()
	{
		// Skipped when the empty panel is shown, since there is no entry to pass.
		if(m_ListIndex<0) return;
		m_POPChangeSort.Open(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
	}
	
	public void OnClick_OpenChanagePOPOption()
	{
		if(m_ListIndex<0) return;
		m_POPChangeOption.Open(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
	}
	
	public void StartChangeOPTION()
	{
		m_EffectOption.gameObject.SetActive(true);
		m_EffectOption.Play();
		StartCoroutine( ChangeOPTION() );
	}
	
	/// <summary>
	/// After 0.8 seconds the option panel animates and redraws with the entry at m_ListIndex at
	/// that moment. After another 1.5 seconds the effect is hidden, about 2.3 seconds in all.
	/// </summary>
	IEnumerator ChangeOPTION()
	{
		yield return new WaitForSeconds(0.8f);
		m_Option.GetComponent<motion_pop>().Play();
		m_Option.Refresh( DEF.SoulWeaponList(m_Weapon)[m_ListIndex] );
		yield return new WaitForSeconds(1.5f);
		m_EffectOption.gameObject.SetActive(false);
		yield return null;
	}
	
	
	
	public void StartChangeSET()
	{
		m_EffectSet.gameObject.SetActive(true);
		m_EffectSet.Play();
		StartCoroutine( ChangeSET() );
	}
	
	
	/// <summary>
	/// Uses the same timing as ChangeOPTION, but redraws the whole panel at the focused index
	/// instead of only the option block.
	/// </summary>
	IEnumerator ChangeSET()
	{
		yield return new WaitForSeconds(0.8f);
		Refresh( DEF.SetFocusSoulWeapon(m_Weapon) );
		yield return new WaitForSeconds(1.5f);
		m_EffectSet.gameObject.SetActive(false);
		yield return null;
	}
	
	
	/// <summary>
	/// Must run before Open. Every path must match the scene hierarchy, or the chained Find and
	/// GetComponent calls fail with a null reference.
	/// </summary>
	public void Init(pop_hero_soulweapon nPOP)
	{
		m_POPHero = nPOP;
		// The shared alert popup is reached by an absolute path from the scene root, not relative
		// to this object.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIEmpty = transform.Find("pop").Find("empty").GetComponent<UILabel>();
		m_UIEmptySort = m_UIEmpty.transform.Find("sort").GetComponent<UISprite>();
		
		m_UIInfo = transform.Find("pop").Find("info").GetComponent<UISprite>();
		m_UIIcon	= m_UIInfo.transform.Find("icon").GetComponent<UISprite>();
		m_UIName	= m_UIIcon.transform.Find("name").GetComponent<UILabel>();
		m_UIPlus	= m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel	= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		m_UISet		= m_UIIcon.transform.Find("set_count").GetComponent<UILabel>();
		m_UISetText	= m_UIIcon.transform.Find("set_text").GetComponent<UILabel>();
		
		m_UIButtonPlus = transform.Find("pop").Find("info").Find("button_plus").GetComponent<UISprite>();
		m_UIButtonLevel = transform.Find("pop").Find("info").Find("button_levelup").GetComponent<UISprite>();
		m_UIButtonGrade = transform.Find("pop").Find("info").Find("button_grade").GetComponent<UISprite>();
		m_UIButtonSet = transform.Find("pop").Find("info").Find("set").GetComponent<UISprite>();
		m_UIButtonOff = transform.Find("pop").Find("info").Find("off").GetComponent<UISprite>();
		
		m_Option = m_UIIcon.transform.Find("option").GetComponent<info_soul_option>();
		
		m_UIMain = m_UIIcon.transform.Find("main_1").GetComponent<UILabel>();
		m_UIMain_Value = m_UIMain.transform.Find("value").GetComponent<UILabel>();
		m_UIMain_2_1 = m_UIIcon.transform.Find("main_2_1").GetComponent<UILabel>();
		m_UIMain_Value_2_1 = m_UIMain_2_1.transform.Find("value").GetComponent<UILabel>();
		m_UIMain_2_2 = m_UIIcon.transform.Find("main_2_2").GetComponent<UILabel>();
		m_UIMain_Value_2_2 = m_UIMain_2_2.transform.Find("value").GetComponent<UILabel>();
		
		m_UIWeaponSort = transform.Find("pop").Find("list").Find("sorting").Find("weapon").Find("name").GetComponent<UILabel>();
		m_UISortName = transform.Find("pop").Find("list").Find("sorting").Find("name").GetComponent<UILabel>();
		
		m_POPWeaponPlus = transform.Find("pop_soul_plus").GetComponent<pop_soul_plus>();
		m_POPWeaponPlus.Init(this);
		
		m_POPWeaponLevelUP = transform.Find("pop_soul_levelup").GetComponent<pop_soul_levelup>();
		m_POPWeaponLevelUP.Init(this);
		
		m_POPWeaponGradeUP = transform.Find("pop_soul_gradeup").GetComponent<pop_soul_gradeup>();
		m_POPWeaponGradeUP.Init(this);
		
		m_POPChangeSort = transform.Find("pop_chnage_soul_sort").GetComponent<pop_chnage_soul_sort>();
		m_POPChangeSort.Init(this);
		
		m_POPChangeOption = transform.Find("pop_chnage_soul_option").GetComponent<pop_chnage_soul_option>();
		m_POPChangeOption.Init(this);
		
		m_UIScroll = transform.Find("pop").Find("list").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>() as UIGrid;
		
		// The template icon is cloned 100 times under its own parent. Each clone's scale is set to
		// 1 and it is given its slot index, then the template is hidden so only the clones appear
		// in the grid.
		scroll_item_soulweapon tScroll = m_UIGrid.transform.Find("icon").GetComponent<scroll_item_soulweapon>() as scroll_item_soulweapon;
		for(int i=0;i<m_UIScrollIcon.Length; i++)
		{
			m_UIScrollIcon[i] = Instantiate(tScroll, tScroll.transform.position, Quaternion.identity) as scroll_item_soulweapon;
			m_UIScrollIcon[i].transform.parent = tScroll.transform.parent;
			m_TempVec.Set(1f, 1f, 1f);
			m_UIScrollIcon[i].transform.localScale = m_TempVec;
			m_UIScrollIcon[i].gameObject.SetActive(true);
			m_UIScrollIcon[i].Init(i, this);
		}
		tScroll.gameObject.SetActive(false);
		
		m_EffectOption = transform.Find("pop").Find("effect_option").GetComponent<ParticleSystem>();
		m_EffectSet = transform.Find("pop").Find("effect_set").GetComponent<ParticleSystem>();
		
		m_UIChangeOption = transform.Find("pop").Find("chnage_option").GetComponent<UISprite>();
		m_UIChangeSet = transform.Find("pop").Find("chnage_sort").GetComponent<UISprite>();
		
		// Each Init starts the list in GradeUP order.
		gArrange = Arrange.GradeUP;
	}
}
