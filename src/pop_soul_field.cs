/*
 * Drives the soul field popup. Init wires up every child popup and clones five field list items.
 * Open then shows the first tab and either resumes a running field or shows the hero preview.
 * Child popups call back through GoField, the OpenPOP methods and the Refresh methods, so this
 * class is the hub between them. Shared game state lives in the static DEF and DEF_SOUL_RING
 * values, which GoField writes and the children read. Init must run before Open or any click
 * handler, because every field reference is assigned only there.
 */
using UnityEngine;
using Spine;
using Spine.Unity;


public class pop_soul_field : MonoBehaviour
{
	private	motion_pop		m_Motion;

	private pop_select_dungeon			m_POPDungeon;
	private pop_hero_soulweapon 		m_POPHeroWeapon;

	private	UISprite[]					m_ImageTap = new UISprite[3];

	private SkeletonAnimation 			m_HeroSpine;
	private GameObject					m_POPMain;

	private	pop_soul_ring				m_POPSoulRing;
	private pop_soul_field_confirm		m_FieldConfirm;
	private pop_soul_field_potion_buy	m_POPPotionBuy;
	private pop_soul_field_bag_upgrade	m_POPBagUpgrade;
	private pop_soul_field_gold_buy		m_POPGoldBuy;
	private pop_soul_field_ing			m_POPFieldING;
	private scroll_soul_field[]			m_ItemField = new scroll_soul_field[5];


	private GameObject					m_POPHeroWeaponWith;
	private	UIScrollView				m_UIScroll;
	private UIGrid						m_UIGrid;

	/// <summary>
	/// Open clears this. FixedUpdate sets it once the hero spine has a state and its equipment has
	/// been applied, so that happens once per opening.
	/// </summary>
	private bool						m_LoadSpine;

	public void Open()
	{
		gameObject.SetActive(true);
		m_LoadSpine	= false;

		OnClick_Tap1();

		// A FIELD of zero or more means a field run is under way, so the running view is reopened
		// instead of the hero preview; GoField is what sets it.
		if( DEF_SOUL_RING.FIELD >= 0 )
		{
			m_HeroSpine.gameObject.SetActive(false);
			m_POPFieldING.Open(false, false);
		}
		else
		{
			// For each slot in DEF.gSoulPotionFieldCount whose potion count is zero, POTION_USE is
			// called with 3.
			for(int i=0; i<DEF.gSoulPotionFieldCount.Length; i++)
			{
				if( DEF_SOUL_RING.COUNT_POTION(i) == 0 )
				{
					DEF_SOUL_RING.POTION_USE(i, 3);
				}
	 		}

			m_HeroSpine.gameObject.SetActive(true);
			// The spine state may not exist yet on the first opening; in that case FixedUpdate
			// applies the equipment later.
			if( m_HeroSpine != null && m_HeroSpine.state != null )
			{
				RefreshHeroSpine();
			}
		}

	}

	public void OnClick_Close()
	{
		// Back navigation closes only the topmost open sub-popup per click, checked in this order,
		// and then returns.
		if( m_FieldConfirm.gameObject.activeSelf 	) 	{ m_FieldConfirm.OnClick_Close();   return; 	}
		if( m_POPPotionBuy.gameObject.activeSelf 	) 	{ m_POPPotionBuy.OnClick_Close();   return;		}
		if( m_POPBagUpgrade.gameObject.activeSelf 	) 	{ m_POPBagUpgrade.OnClick_Close();  return;		}
		if( m_POPGoldBuy.gameObject.activeSelf		)	{ m_POPGoldBuy.OnClick_Close();     return;		}

		// From the soul ring tab, back returns to the first tab instead of leaving the popup.
		if( m_POPSoulRing.gameObject.activeSelf 	) 	{ m_POPSoulRing.OnClick_Close();
			OnClick_Tap1();
		}
		else
		{
			gameObject.SetActive(false);
			// Leaving the popup hands control back to the dungeon select page.
			m_POPDungeon.OpenSelectPage();
		}


	}

	public void OnClick_Tap1()
	{
		RefreshTapFocus(0);

		m_POPMain.gameObject.SetActive( true );

		for(int i=0; i<m_ItemField.Length; i++)
		{
			m_ItemField[i].Refresh();
		}

		// Each tab sets both the main panel and the soul ring panel itself, so the third tab hides
		// both.
		m_POPSoulRing.OnClick_Close();
	}

	public void OnClick_Tap2()
	{
		RefreshTapFocus(1);

		m_POPMain.gameObject.SetActive( false );
		m_POPSoulRing.Open();
	}

	public void OnClick_Tap3()
	{
		RefreshTapFocus(2);

		m_POPMain.gameObject.SetActive( false );
		m_POPSoulRing.OnClick_Close();
	}

	private void RefreshTapFocus(int nTap)
	{
		for(int i=0; i<m_ImageTap.Length; i++)
		{
			m_ImageTap[i].spriteName = "tap3_off";
		}

		// nTap must be 0 to 2. For example, RefreshTapFocus(1) marks tap_2 and resets the other
		// two to the off sprite.
		m_ImageTap[nTap].spriteName 	= "pop_title";
 	}

	public void OpenPOPStage(int nIndex)
	{
		m_FieldConfirm.Open(nIndex);
	}

 	public void OpenPOPPotionBuy(int nField)
	{
		m_POPPotionBuy.Open(nField);
	}

	public void OpenPOPUpgradePotionBag()
	{
		m_POPBagUpgrade.Open(pop_soul_field_bag_upgrade.SORT.POTION);
	}

	public void OpenPOPUpgradeRingBag()
	{
		m_POPBagUpgrade.Open(pop_soul_field_bag_upgrade.SORT.RING);
	}
	public void OpenPOPBuyGold()
	{
		m_POPGoldBuy.Open();
	}

	public void GoField(int nField, bool nDouble)
	{
		DEF_SOUL_RING.FIELD = nField;

		// BEST_FIELD only rises: entering field 2 with a best of 4 leaves it at 4.
		if( DEF_SOUL_RING.BEST_FIELD < nField )
		{
			DEF_SOUL_RING.BEST_FIELD = nField;
		}

		m_POPMain.gameObject.SetActive( false );
		// nDouble is passed straight to the running view; the confirm popup passes true only after
		// its cash check.
		m_POPFieldING.Open(true, nDouble);
	}

	public void RefreshConfirmPOP()
	{
		m_FieldConfirm.Refresh();
	}

	public void RefreshPotionPOP()
	{
		m_POPPotionBuy.Refresh();
	}

	public void OnClick_OpenSoulWeapon()
	{
		m_POPHeroWeapon.Open();

		m_POPHeroWeaponWith.gameObject.SetActive(true);
		// The soul weapon view replaces the hero preview. Closing it shows the preview again and
		// reapplies all five equipment slots.
		m_HeroSpine.gameObject.SetActive(false);
	}

	public void OnClick_CloseSoulWeapon()
	{
		m_POPHeroWeapon.Close();

		m_POPHeroWeaponWith.gameObject.SetActive( false );
		m_HeroSpine.gameObject.SetActive(true);

		RefreshHeroSpine();
	}

	public void BackgroundUpdate()
	{
 		m_POPFieldING.BackgroundUpdate();
	}

	/// <summary>
	/// Finds every child by a fixed hierarchy path and hands this popup to the children that call
	/// back into it.
	/// </summary>
	public 	void Init(pop_select_dungeon nPOPDungeon, pop_hero_soulweapon nPOPHeroWeapon)
	{
		m_POPHeroWeapon		= nPOPHeroWeapon;

		m_POPDungeon = nPOPDungeon;

		m_Motion = transform.GetComponent<motion_pop>();

		m_ImageTap[0]				= transform.Find("tap_1").Find("back").GetComponent<UISprite>();
		m_ImageTap[1]				= transform.Find("tap_2").Find("back").GetComponent<UISprite>() ;
		m_ImageTap[2]				= transform.Find("tap_3").Find("back").GetComponent<UISprite>();

		m_POPMain					= transform.Find("pop").gameObject;
		m_HeroSpine					= m_POPMain.transform.Find("spine_hero").GetComponent<SkeletonAnimation>();

		// 탭 2 소울링
		m_POPSoulRing				= transform.Find("pop_soul_ring").GetComponent<pop_soul_ring>();
		m_POPSoulRing.Init();

		// 포션 구매
		m_POPPotionBuy				= transform.Find("pop_soul_field_potion_buy").GetComponent<pop_soul_field_potion_buy>();
		m_POPPotionBuy.Init(this);

 		// 가방 업그레이드
		m_POPBagUpgrade				= transform.Find("pop_soul_field_bag_upgrade").GetComponent<pop_soul_field_bag_upgrade>();
		m_POPBagUpgrade.Init(this);

 		// 골드 구매
		m_POPGoldBuy				= transform.Find("pop_soul_field_gold_buy").GetComponent<pop_soul_field_gold_buy>();
		m_POPGoldBuy.Init(this);

		// 소울 필드 진입중
		m_POPFieldING				= transform.Find("pop_soul_field_ing").GetComponent<pop_soul_field_ing>();
		m_POPFieldING.Init(this);

 		// 필드 진행 확인
		m_FieldConfirm				= transform.Find("pop").Find("pop_soul_field_confirm").GetComponent<pop_soul_field_confirm>();
		m_FieldConfirm.Init(this);
		// The confirm popup sits under the main "pop" panel and starts hidden.
		m_FieldConfirm.gameObject.SetActive(false);

		m_UIScroll					= transform.Find("pop").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid					= m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

		// The template item is cloned five times under its own parent, and each clone gets its
		// index. The template is then hidden so only the clones show.
		scroll_soul_field			tScroll_Field = m_UIGrid.transform.Find("scroll_soul_field").GetComponent<scroll_soul_field>();
		for(int i=0; i<m_ItemField.Length; i++)
		{
			m_ItemField[i] 	= (scroll_soul_field)Instantiate( tScroll_Field, tScroll_Field.transform.position, Quaternion.identity);

			m_ItemField[i].transform.parent 	= tScroll_Field.transform.parent;
			m_ItemField[i].transform.localScale = new Vector3(1, 1, 1);
			m_ItemField[i].gameObject.SetActive(true);

			m_ItemField[i].Init(this, i);
		}
		tScroll_Field.gameObject.SetActive(false);

		// 소울 웨폰
		m_POPHeroWeaponWith			= transform.Find("pop").Find("close_pop_hero_soulweapon").gameObject;
	}



	void FixedUpdate()
	{
		// Polls each physics step until the spine state exists, then applies the equipment once.
		if( m_LoadSpine == false )
		{
			if( m_HeroSpine != null && m_HeroSpine.state != null )
			{
				RefreshHeroSpine();
				m_LoadSpine = true;
			}
		}
 	}

	private void RefreshHeroSpine()
	{
		// All five slots are changed with the same arguments on the preview skeleton.
		pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1, false);
	}
}
