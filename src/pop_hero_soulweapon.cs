using UnityEngine;
using System.Text;
using Spine.Unity;

/// <summary>
/// Soul-weapon hero screen: the six worn pieces as icons (a tap opens that slot's list), the
/// hero's soul-mode stats, the soul item counts and a Spine hero dressed in the worn pieces. Nobody
/// calls an Init for it, so every public entry finds its children on first use.
/// </summary>
public class pop_hero_soulweapon : MonoBehaviour
{
	private bool				m_Init = false;

	private pop_soul_list		m_POPSoulList;
	private pop_soul_shop		m_POPSoulShop;

	/// <summary>
	/// One icon per slot, indexed by DEF.SoulWeapon (SWORD = 0 .. ACCESSORY = 5).
	/// </summary>
	private icon_set_soulweapon[]	m_UIIcon = new icon_set_soulweapon[6];

	private SkeletonAnimation	m_HeroSpine;

	private UILabel				m_UIATT;
	private UILabel				m_UICRT;
	private UILabel				m_UIDEF;
	private UILabel				m_UIHP;

	private UILabel				m_UIBase;
	private UILabel				m_UIPlus;
	private UILabel				m_UIPlusBless;

	private static StringBuilder	gTempStr = new StringBuilder();

	/// <summary>
	/// Armour art covers every body part; each slot gets the piece of the same name.
	/// </summary>
	private static string[]		ARMOR_SLOT = new string[] {
		"Arm_L_Lower_", "Arm_R_Lower_", "Arm_L_Upper_", "Arm_R_Upper_",
		"Shoulder_L_", "Shoulder_R_", "Body_Upper_", "Body_Lower_",
		"Leg_R_Upper_", "Leg_R_Lower_", "Leg_L_Upper_", "Leg_L_Lower_" };

	public void Open()
	{
		Init();

		gameObject.SetActive(true);

		// Sub-popups left open by an earlier visit are closed, so the screen opens on the hero.
		m_POPSoulList.gameObject.SetActive(false);
		m_POPSoulShop.gameObject.SetActive(false);

		Refresh();
	}

	/// <summary>
	/// A player who has entered PvP (an opponent id is stored) sends the worn pieces again, so the
	/// copy other players fight stays current.
	/// </summary>
	public void Close()
	{
		Init();

		gameObject.SetActive(false);

		if(DEF.gPVPUser.Length > 1)
			SaveSoulWeaponInfo();
	}

	public void OnClick_Close()
	{
		Close();
	}

	public void OnClick_OpenShop()
	{
		Init();

		m_POPSoulShop.Open();
	}

	public void Open_pop_soul_list(DEF.SoulWeapon nSort)
	{
		Init();

		m_POPSoulList.Open(nSort);
	}

	public void Refresh()
	{
		Init();

		for(int i=0; i<m_UIIcon.Length; i++)
		{
			m_UIIcon[i].Refresh( DEF.GetFocusSoulWeapon((DEF.SoulWeapon)i) );
		}

		// The screen shows the dungeon values (armour counts in both DEF and HP), the ones the soul
		// dungeon and PvP fight with.
		m_UIATT.text	= DEF_Balancing_SoulMode.nowATT.ToString();
		m_UICRT.text	= DEF_Balancing_SoulMode.nowCRT.ToString();
		m_UIDEF.text	= DEF_Balancing_SoulMode.nowDEF(true).ToString();
		m_UIHP.text		= DEF_Balancing_SoulMode.nowHP(true).ToString();

		RefreshItemCount();

		ChangeSword(m_HeroSpine, true, -1, -1, false);
		ChangeArmor(m_HeroSpine, true, -1, -1, false);
		ChangeHelmet(m_HeroSpine, true, -1, -1, false);
		ChangeShield(m_HeroSpine, true, -1, -1, false);
		ChangeWing(m_HeroSpine, true, -1, -1, false);
	}

	/// <summary>
	/// The item counts follow what the soul dungeon, its entry by base items and PvP rewards spend
	/// and pay while the screen stays shown (pop_select_dungeon shows it again after a soul run
	/// without a Refresh).
	/// </summary>
	void Update()
	{
		if(m_Init)
			RefreshItemCount();
	}

	void RefreshItemCount()
	{
		m_UIBase.text		= DEF.gSoulItemBase.ToString();
		m_UIPlus.text		= DEF.gSoulItemPlus.ToString();
		m_UIPlusBless.text	= DEF.gSoulItemPlusBless.ToString();
	}

	/// <summary>
	/// Sends the worn pieces and the fighting stats to the server (page sc_soulweaponInfo_save),
	/// which keeps them for other players' PvP. "info" holds fields 3 to 16 of the opponent reply
	/// that sc_soulweaponInfo_get_ver5 gives back, '@'-joined in that order: sword, shield,
	/// helmet, armor, wing, accessory, "-", ATT, CRT, DEF, HP, CRTRate, "-", "-". A slot is
	/// "weapon#grade" (weapon is set*6 + part, so the reader's weapon/6 is the set) or "-" when
	/// nothing is worn; the "-" fields are ones the reader skips. The reply is not read; the call
	/// waits for it, as UpdateRankingInfo does.
	/// </summary>
	public void SaveSoulWeaponInfo()
	{
		gTempStr.Remove(0, gTempStr.Length);
		gTempStr.Append(SaveString(DEF.SoulWeapon.SWORD)).Append("@");
		gTempStr.Append(SaveString(DEF.SoulWeapon.SHIELD)).Append("@");
		gTempStr.Append(SaveString(DEF.SoulWeapon.HELMET)).Append("@");
		gTempStr.Append(SaveString(DEF.SoulWeapon.ARMOR)).Append("@");
		gTempStr.Append(SaveString(DEF.SoulWeapon.WING)).Append("@");
		gTempStr.Append(SaveString(DEF.SoulWeapon.ACCESSORY)).Append("@");
		gTempStr.Append("-@");
		gTempStr.Append(DEF_Balancing_SoulMode.nowATT.ToString()).Append("@");
		gTempStr.Append(DEF_Balancing_SoulMode.nowCRT.ToString()).Append("@");
		gTempStr.Append(DEF_Balancing_SoulMode.nowDEF(true).ToString()).Append("@");
		gTempStr.Append(DEF_Balancing_SoulMode.nowHP(true).ToString()).Append("@");
		gTempStr.Append(DEF_Balancing_SoulMode.nowCRTRate.ToString()).Append("@");
		gTempStr.Append("-@-");

		WWWForm form = new WWWForm();
		form.AddField("page", "sc_soulweaponInfo_save");
		form.AddField("rankid", DEF.gRankingID);
		form.AddField("info", gTempStr.ToString());

		WWW www = new WWW(RootInit.SERVER_URL, form);
		while(!www.isDone);

		DEF.DEBUG("### Save Soul Weapon Info ### : " + www.text);
	}

	private static string SaveString(DEF.SoulWeapon nSort)
	{
		struct_soulmode_weapon tWeapon = DEF.GetFocusSoulWeapon(nSort);

		if(tWeapon == null)
			return "-";

		return tWeapon.Weapon.ToString() + "#" + tWeapon.Grade.ToString();
	}

	//-----------------------------------------------
	// Spine: dressing a hero in soul pieces
	//-----------------------------------------------
	// nMine true dresses the hero in the player's worn piece of the slot (set and grade are then
	// ignored). nMine false uses nSet and nGrade as given, as for a PvP opponent; nOff true takes
	// the piece off. A sword is always held: with none worn it is set 0, grade 0. Attachments are
	// named "soul_<slot art>_<set+1>-<grade+1>", following the sprite names of the pieces.

	public static void ChangeSword(SkeletonAnimation nSpine, bool nMine, int nSet = -1, int nGrade = -1, bool nOff = false)
	{
		if(nMine)
		{
			struct_soulmode_weapon tWeapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD);
			nSet	= tWeapon != null ? tWeapon.Set : 0;
			nGrade	= tWeapon != null ? tWeapon.Grade : 0;
			nOff	= false;
		}
		else if(nOff || nSet < 0)
		{
			nSet = 0;
			nGrade = 0;
		}

		if(nSpine.skeleton.FindSlot("Sword") != null)
			nSpine.skeleton.SetAttachment("Sword", SoulName("sword_", nSet, nGrade));
	}

	public static void ChangeShield(SkeletonAnimation nSpine, bool nMine, int nSet = -1, int nGrade = -1, bool nOff = false)
	{
		if(nMine)
			MineInfo(DEF.SoulWeapon.SHIELD, ref nSet, ref nGrade, ref nOff);

		if(nSpine.skeleton.FindSlot("defense_1") != null)
		{
			if(nOff || nSet < 0)
				nSpine.skeleton.SetAttachment("defense_1", null);
			else
				nSpine.skeleton.SetAttachment("defense_1", SoulName("defense_", nSet, nGrade));
		}
	}

	public static void ChangeHelmet(SkeletonAnimation nSpine, bool nMine, int nSet = -1, int nGrade = -1, bool nOff = false)
	{
		if(nMine)
			MineInfo(DEF.SoulWeapon.HELMET, ref nSet, ref nGrade, ref nOff);

		if(nSpine.skeleton.FindSlot("Helmet_1") != null)
		{
			// Without a helmet the hero keeps the plain first helmet art.
			if(nOff || nSet < 0)
				nSpine.skeleton.SetAttachment("Helmet_1", "Helmet_1");
			else
				nSpine.skeleton.SetAttachment("Helmet_1", SoulName("Helmet_", nSet, nGrade));
		}
	}

	public static void ChangeArmor(SkeletonAnimation nSpine, bool nMine, int nSet = -1, int nGrade = -1, bool nOff = false)
	{
		if(nMine)
			MineInfo(DEF.SoulWeapon.ARMOR, ref nSet, ref nGrade, ref nOff);

		for(int i=0; i<ARMOR_SLOT.Length; i++)
		{
			string tSlot = ARMOR_SLOT[i] + "1";

			if(nSpine.skeleton.FindSlot(tSlot) == null)
				continue;

			// Without armour each body part keeps its plain first art.
			if(nOff || nSet < 0)
				nSpine.skeleton.SetAttachment(tSlot, tSlot);
			else
				nSpine.skeleton.SetAttachment(tSlot, SoulName(ARMOR_SLOT[i], nSet, nGrade));
		}
	}

	public static void ChangeWing(SkeletonAnimation nSpine, bool nMine, int nSet = -1, int nGrade = -1, bool nOff = false)
	{
		if(nMine)
			MineInfo(DEF.SoulWeapon.WING, ref nSet, ref nGrade, ref nOff);

		if(nSpine.skeleton.FindSlot("wing") != null)
		{
			if(nOff || nSet < 0)
				nSpine.skeleton.SetAttachment("wing", null);
			else
				nSpine.skeleton.SetAttachment("wing", SoulName("wing_", nSet, nGrade));
		}
	}

	private static void MineInfo(DEF.SoulWeapon nSort, ref int nSet, ref int nGrade, ref bool nOff)
	{
		struct_soulmode_weapon tWeapon = DEF.GetFocusSoulWeapon(nSort);

		if(tWeapon == null)
		{
			nOff = true;
			return;
		}

		nSet	= tWeapon.Set;
		nGrade	= tWeapon.Grade;
		nOff	= false;
	}

	private static string SoulName(string nArt, int nSet, int nGrade)
	{
		gTempStr.Remove(0, gTempStr.Length);
		gTempStr.Append("soul_");
		gTempStr.Append(nArt);
		gTempStr.Append((nSet + 1).ToString());
		gTempStr.Append("-");
		gTempStr.Append((nGrade + 1).ToString());
		return gTempStr.ToString();
	}

	//-----------------------------------------------
	// Init
	//-----------------------------------------------
	private void Init()
	{
		if(m_Init)
			return;

		m_Init = true;

		m_POPSoulList = transform.Find("pop_soul_list").GetComponent<pop_soul_list>();
		m_POPSoulList.Init(this);

		m_POPSoulShop = transform.Find("pop_soul_shop").GetComponent<pop_soul_shop>();
		m_POPSoulShop.Init(this);

		Transform tPOP = transform.Find("pop");

		m_UIIcon[(int)DEF.SoulWeapon.SWORD]		= tPOP.Find("icon_sword").GetComponent<icon_set_soulweapon>();
		m_UIIcon[(int)DEF.SoulWeapon.SHIELD]	= tPOP.Find("icon_shield").GetComponent<icon_set_soulweapon>();
		m_UIIcon[(int)DEF.SoulWeapon.HELMET]	= tPOP.Find("icon_helmet").GetComponent<icon_set_soulweapon>();
		m_UIIcon[(int)DEF.SoulWeapon.ARMOR]		= tPOP.Find("icon_armor").GetComponent<icon_set_soulweapon>();
		m_UIIcon[(int)DEF.SoulWeapon.WING]		= tPOP.Find("icon_wing").GetComponent<icon_set_soulweapon>();
		m_UIIcon[(int)DEF.SoulWeapon.ACCESSORY]	= tPOP.Find("icon_accessory").GetComponent<icon_set_soulweapon>();

		for(int i=0; i<m_UIIcon.Length; i++)
		{
			m_UIIcon[i].Init((DEF.SoulWeapon)i, this);
		}

		m_HeroSpine		= tPOP.Find("spine_hero").GetComponent<SkeletonAnimation>();

		m_UIATT			= tPOP.Find("info").Find("att").GetComponent<UILabel>();
		m_UICRT			= tPOP.Find("info").Find("crt").GetComponent<UILabel>();
		m_UIDEF			= tPOP.Find("info").Find("def").GetComponent<UILabel>();
		m_UIHP			= tPOP.Find("info").Find("hp").GetComponent<UILabel>();

		m_UIBase		= tPOP.Find("up").Find("base").GetComponent<UILabel>();
		m_UIPlus		= tPOP.Find("up").Find("plus").GetComponent<UILabel>();
		m_UIPlusBless	= tPOP.Find("up").Find("plus_bless").GetComponent<UILabel>();
	}
}
