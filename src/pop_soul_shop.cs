/*
 * Runs the soul shop popup, where players buy a currency plus-item or soul weapon draws paid in
 * cash or in soul. The per-package click handlers record a pending draw kind in m_Gatcha, a weapon
 * category in m_Sort and a price in m_Cash, then show the confirm popup. OnClick_Confirm reads
 * those fields to run the matching draw and charge the price against DEF. The left/right arrows
 * cycle m_Sort and reprice through RefreshTitle. Init must run first, because every UI field is
 * found by hierarchy path there.
 */
using UnityEngine;

public class pop_soul_shop : MonoBehaviour
{
    /// <summary>
    /// Pending draw kind for OnClick_Confirm: 0 is the plus-item, 1 is the cash weapon draw, 2 is
    /// the soul weapon draw. The initial -1 matches no branch, so confirming before any package is
    /// chosen does nothing.
    /// </summary>
    private int m_Gatcha = -1;

    /// <summary>
    /// Weapon category passed to the weapon draw: 0 from the sword buttons, 1 to 5 from the arrows,
    /// or 100 from the defense buttons and as the arrows' wrap value.
    /// </summary>
    private int m_Sort = 1;

    private pop m_POP;
    private motion_pop m_UIPOP;
    private pop_hero_soulweapon m_UIBase;
    private pop_soul_gatcha_weapon m_POPGatchaWeapon;
    private pop_soul_gatcha_ring m_POPGatchaRing;
    private pop_gatcha_stone m_POPStoneGatcha;
    private effect_soul_box[] m_UIBox = new effect_soul_box[4];
    private UILabel m_UICash;
    private UILabel m_UISoul;
    /// <summary>
    /// Price of the next weapon draw; it is charged against cash for the small draw and against
    /// soul for the big draw.
    /// </summary>
    private int m_Cash = 3000;
    private UILabel m_Tilte;
    private UISprite m_UITilteIcon;
    private UILabel m_TextWeapon;
    private UILabel m_TextWeaponTip;

    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    private GameObject m_POPShopConfirm;
    private UILabel m_UIConfirmCash;
    private UILabel m_UIConfirmSoul;

    private UISprite[] m_UIEffect = new UISprite[3];
    private UISprite m_UIIconCash;
    private UISprite m_UIIconSoul;

    private Vector3 m_TempVec = new Vector3();

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
        // Lets the owning hero soul weapon screen redraw after purchases made while the shop was
        // open.
        m_UIBase.Refresh();
    }

    public void OnClick_First_Gatcha_Close()
    {
        m_POPShopConfirm.gameObject.SetActive(false);
    }

    public void OnClick_First_Gatcha_Plus()
    {
        // The plus-item price is written as fixed text, and m_Cash is left unchanged, because
        // OnClick_Gatcha_Plus always charges 1000 itself.
        m_Gatcha = 0;
        m_POPShopConfirm.gameObject.SetActive(true);
        m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_UIConfirmCash.gameObject.SetActive(true);
        m_UIConfirmSoul.gameObject.SetActive(false);
        m_UIConfirmCash.text = "1000";
    }

    public void OnClick_First_Gatcha_Defense_Small()
    {
        m_Sort = 100;
        // Defense draws cost 2000 against 3000 for sword draws; the all-parts title is shown and
        // its tip is hidden.
        m_Gatcha = 1;
        m_Cash = 2000;
        m_POPShopConfirm.gameObject.SetActive(true);
        m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_UIConfirmCash.gameObject.SetActive(true);
        m_UIConfirmSoul.gameObject.SetActive(false);
        m_UIConfirmCash.text = m_Cash.ToString();

        m_TextWeapon.gameObject.SetActive(true);
        m_TextWeaponTip.gameObject.SetActive(false);
        m_TextWeapon.text = GLOBAL.WORD_SOUL_ALL_PARTS;
    }

    public void OnClick_First_Gatcha_Defense_Big()
    {
        m_Sort = 100;
        m_Gatcha = 2;
        m_Cash = 2000;
        m_POPShopConfirm.gameObject.SetActive(true);
        m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        // Big draws are paid in soul, so only the soul price label is shown.
        m_UIConfirmCash.gameObject.SetActive(false);
        m_UIConfirmSoul.gameObject.SetActive(true);
        m_UIConfirmSoul.text = m_Cash.ToString();

        m_TextWeapon.gameObject.SetActive(true);
        m_TextWeaponTip.gameObject.SetActive(false);
        m_TextWeapon.text = GLOBAL.WORD_SOUL_ALL_PARTS;
    }

    public void OnClick_First_Gatcha_Sword_Small()
    {
        m_Sort = 0;
        m_Gatcha = 1;
        m_Cash = 3000;
        m_POPShopConfirm.gameObject.SetActive(true);
        m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_UIConfirmCash.gameObject.SetActive(true);
        m_UIConfirmSoul.gameObject.SetActive(false);
        m_UIConfirmCash.text = m_Cash.ToString();
        // Sword draws hide the weapon title that the defense buttons turn on.
        m_TextWeapon.gameObject.SetActive(false);
    }
    
    public void OnClick_First_Gatcha_Sword_Big()
    {
        m_Sort = 0;
        m_Gatcha = 2;
        m_Cash = 3000;
        m_POPShopConfirm.gameObject.SetActive(true);
        m_POPShopConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_UIConfirmCash.gameObject.SetActive(false);
        m_UIConfirmSoul.gameObject.SetActive(true);
        m_UIConfirmSoul.text = m_Cash.ToString();
        m_TextWeapon.gameObject.SetActive(false);
    }

    public void OnClick_Confirm()
    {
        // Each branch runs the draw before hiding the confirm popup. m_Gatcha is not reset, so a
        // later confirm repeats the last choice.
        if (m_Gatcha == 0)
        {
            OnClick_Gatcha_Plus();
            OnClick_First_Gatcha_Close();
        }
        else if (m_Gatcha == 1)
        {
            OnClick_Gatcha_Weapon_Small();
            OnClick_First_Gatcha_Close();
        }
        else if (m_Gatcha == 2)
        {
            OnClick_Gatcha_Weapon_Big();
            OnClick_First_Gatcha_Close();
        }
    }

    public void OnClick_Gatcha_Plus()
    {
        // Cost is fixed at 1000 and passed to UseCash negated.
        if (DEF.Cash >= 1000)
        {
            DEF.UseCash(-1000);

            // Picks an amount that is always a multiple of 10. Rolls below 8000 (80%) give 30 to
            // 60, for example 7999 % 4 = 3, so 10 * 6 = 60. Higher rolls give 30 to 100, for
            // example 9005 % 8 = 5, so 10 * 8 = 80. Both ranges reuse the same roll.
            int TempIndex = UnityEngine.Random.Range(0, 10000);

            if (TempIndex < 8000)
            {
                TempIndex = 10 * ((TempIndex % 4) + 3);
            }
            else
            {
                TempIndex = 10 * ((TempIndex % 8) + 3);
            }

            DEF.gSoulItemPlus += TempIndex;

            DEF.gSoulStoneGatcha += 1;
            DEF.SAVE();
            // The popup shows the amount added, after the new total has been saved.
            m_POPStoneGatcha.Open(TempIndex);


		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}

    public void OnClick_Gatcha_Weapon_Small()
    {
        int TempCount = 0;

        // Sums the owned sword, armor, helmet, shield and wing lists. Once the total passes 500,
        // buying is refused before any cash is checked or spent.
        TempCount += DEF.SoulWeaponList(DEF.SoulWeapon.SWORD).Count;
        TempCount += DEF.SoulWeaponList(DEF.SoulWeapon.ARMOR).Count;
        TempCount += DEF.SoulWeaponList(DEF.SoulWeapon.HELMET).Count;
        TempCount += DEF.SoulWeaponList(DEF.SoulWeapon.SHIELD).Count;
        TempCount += DEF.SoulWeaponList(DEF.SoulWeapon.WING).Count;
        if (TempCount > 500)
        {
            m_POP.Open("alert_over_weapon");
            return;
        }

		if (DEF.Cash >= m_Cash )
		{
			DEF.UseCash(-m_Cash);

			DEF.gSoulCashGatcha += 1;
			// The first argument is false for the cash draw and true in the soul draw; m_Sort
			// picks the category.
			m_POPGatchaWeapon.Open (false, false, m_Sort);
			DEF.SAVE();

			// Reports the purchase to analytics with the price as both label and value; this finds
			// the analytics object by name on every purchase.
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Gatcha", "Small", m_Cash.ToString(), m_Cash);
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}

	public void OnClick_Gatcha_Weapon_Big()
	{
		if (DEF.Soul >= m_Cash )
		{
			// Charges soul, not cash, at the same m_Cash price that the small draw uses.
			DEF.UseSoul(-m_Cash);

			DEF.gSoulSoulGatcha += 1;
			m_POPGatchaWeapon.Open (true, false, m_Sort);

			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Gatcha", "Big", m_Cash.ToString(), m_Cash);
		}
		else
		{
			m_POP.Open("alert_less_soul");
		}
	}

    public void OnClick_Left()
    {
        // Stepping left cycles 100, 5, 4, 3, 2, 1, then back to 100: from 1 the value drops to 0,
        // which the check turns into 100.
        if (m_Sort == 100)
        {
            m_Sort = 5;
        }
        else
        {
            m_Sort--;
            m_Sort = (m_Sort <= 0) ? 100 : m_Sort;
        }

        RefreshTitle();
    }

    public void OnClick_Right()
    {
        // Stepping right cycles 100, 1, 2, 3, 4, 5, then back to 100: from 5 the value becomes 6,
        // which is over 5 and wraps.
        if (m_Sort == 100)
        {
            m_Sort = 1;
        }
        else
        {
            m_Sort++;
            m_Sort = (m_Sort > 5) ? 100 : m_Sort;
        }

        RefreshTitle();
    }

    private void RefreshTitle()
    {
        // Defaults to the single-part price with yellow labels. The default branch overrides these
        // for any m_Sort that matches none of the five named categories.
        m_Cash = 3000;
        m_UIConfirmCash.color = DEF.getColor(255, 255, 0);
        m_UIConfirmSoul.color = DEF.getColor(255, 255, 0);
        m_TextWeaponTip.gameObject.SetActive(true);

        switch ((DEF.SoulWeapon)m_Sort)
        {
            case DEF.SoulWeapon.ARMOR:
                m_TextWeapon.text = GLOBAL.WORD_SOUL_ARMOR;
                break;

            case DEF.SoulWeapon.HELMET:
                m_TextWeapon.text = GLOBAL.WORD_SOUL_HELMET;
                break;

            case DEF.SoulWeapon.SHIELD:
                m_TextWeapon.text = GLOBAL.WORD_SOUL_SHIELD;
                break;

            case DEF.SoulWeapon.WING:
                m_TextWeapon.text = GLOBAL.WORD_SOUL_WING;
                break;

            case DEF.SoulWeapon.ACCESSORY:
                m_TextWeapon.text = GLOBAL.WORD_SOUL_ACCESSORY;
                break;

            default:
                m_Cash = 2000;
                m_UIConfirmCash.color = DEF.getColor(255, 255, 255);
                m_UIConfirmSoul.color = DEF.getColor(255, 255, 255);
                m_TextWeapon.text = GLOBAL.WORD_SOUL_ALL_PARTS;
                m_TextWeaponTip.gameObject.SetActive(false);
                break;
        }

        // Both labels get the same price, since only one of them is visible at a time.
        m_UIConfirmCash.text = m_Cash.ToString();
        m_UIConfirmSoul.text = m_Cash.ToString();
    }

    public void Init(pop_hero_soulweapon nPOP)
    {
        // The shared alert popup is found by absolute path under the UI root.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_UIBase = nPOP;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_POPGatchaWeapon = transform.Find("pop_soul_gatcha_weapon").GetComponent<pop_soul_gatcha_weapon>();
        m_POPGatchaWeapon.Init(this);

        m_POPGatchaRing = transform.Find("pop_soul_gatcha_ring").GetComponent<pop_soul_gatcha_ring>();
        m_POPGatchaRing.Init();

        m_UIBox[0] = m_UIPOP.transform.Find("treasure_1").GetComponent<effect_soul_box>();
        m_UIBox[1] = m_UIPOP.transform.Find("treasure_2").GetComponent<effect_soul_box>();
        m_UIBox[2] = m_UIPOP.transform.Find("treasure_3").GetComponent<effect_soul_box>();
        m_UIBox[3] = m_UIPOP.transform.Find("treasure_4").GetComponent<effect_soul_box>();

        // Each treasure box gets its index 0 to 3 and a reference back to this shop.
        for (int i = 0; i < m_UIBox.Length; ++i)
        {
            m_UIBox[i].Init(i, gameObject.GetComponent<pop_soul_shop>());
        }

        m_Tilte = transform.Find("pop").Find("title").Find("title").GetComponent<UILabel>();
        m_UITilteIcon = transform.Find("pop").Find("title").Find("icon").GetComponent<UISprite>();
        m_UICash = transform.Find("pop").Find("package_cash").Find("button").Find("soul").GetComponent<UILabel>();
        m_UISoul = transform.Find("pop").Find("package_soul").Find("button").Find("soul").GetComponent<UILabel>();

        m_POPStoneGatcha = transform.Find("pop_gatcha_stone").GetComponent<pop_gatcha_stone>();
        m_POPStoneGatcha.Init();

        m_POPShopConfirm = transform.Find("pop_shop_confirm").gameObject;
        m_UIConfirmCash = m_POPShopConfirm.transform.Find("pop").Find("button_cash").Find("cash").GetComponent<UILabel>();
        m_UIConfirmSoul = m_POPShopConfirm.transform.Find("pop").Find("button_cash").Find("soul").GetComponent<UILabel>();

        m_TextWeapon = m_POPShopConfirm.transform.Find("pop").Find("title_weapon").GetComponent<UILabel>();
        m_TextWeaponTip = m_TextWeapon.transform.Find("tip").GetComponent<UILabel>();

        // The three rotating glow sprites for the stone, cash and soul packages, which Update
        // spins.
        m_UIEffect[0] = transform.Find("pop").Find("package_stone").Find("icon").Find("effect").GetComponent<UISprite>();
        m_UIEffect[1] = transform.Find("pop").Find("package_cash").Find("icon").Find("effect").GetComponent<UISprite>();
        m_UIEffect[2] = transform.Find("pop").Find("package_soul").Find("icon").Find("effect").GetComponent<UISprite>();

        m_UIIconCash = transform.Find("pop").Find("package_cash").Find("icon").GetComponent<UISprite>();
        m_UIIconSoul = transform.Find("pop").Find("package_soul").Find("icon").GetComponent<UISprite>();
    }

    void Update()
    {
        // Turns each effect sprite a fixed amount per frame, 1 degree if it is active and 0.3
        // degrees otherwise. The speed therefore depends on frame rate.
        for (int i = 0; i < m_UIEffect.Length; ++i)
        {
            m_TempVec = m_UIEffect[i].transform.eulerAngles;
            if (m_UIEffect[i].gameObject.activeSelf == true)
            {
                m_TempVec.z -= 1f;
            }
            else
            {
                m_TempVec.z -= 0.3f;
            }
            m_UIEffect[i].transform.eulerAngles = m_TempVec;
        }
    }
}
