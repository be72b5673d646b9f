using UnityEngine;

/// <summary>
/// One offer of the pet shop, row m_Index of DEF.gPetBuyList: [0] the pet (kind*10 + grade, 0 once
/// bought), [1] the currency and [2] the price. The currency codes are those of
/// DEF_Balancing_Pet.getPetBuyListJewelSortAndCount: 100 cash, 200 soul, 1000 ruby. A bought pet goes
/// to the first free slot of DEF.gPetList, on the field if it has room, otherwise to storage.
/// </summary>
public class scroll_item_pet_buy : MonoBehaviour
{
	public const int CURRENCY_CASH = 100;
	public const int CURRENCY_SOUL = 200;
	public const int CURRENCY_RUBY = 1000;

	private int m_Index;

	private page_pet m_PagePet;
	private pop_confirm m_POPConfirm;

	private pet_icon m_UIIcon;
	private UILabel m_UISkillSort;
	private UISprite m_UIButton;
	private UILabel m_UICash;
	private UILabel m_UISoul;
	private UILabel m_UIRuby;
	private UISprite m_UISold;

	/// <summary>
	/// The offered pet as a fresh level-1 pet, for the icon and the skill popup.
	/// </summary>
	private struct_save_pet m_Pet;

	/// <summary>
	/// Set when the confirm popup opens for this offer. Confirm polls it each frame.
	/// </summary>
	private bool m_WaitConfirm;

	/// <summary>
	/// A 5-star offer not yet bought; the shop asks before a refresh throws it away.
	/// </summary>
	public bool Is5Star
	{
		get
		{
			return DEF.gPetBuyList[m_Index, 0] > 0 && DEF.gPetBuyList[m_Index, 0] % 10 >= 5;
		}
	}

	public void RefeshInfo()
	{
		m_WaitConfirm = false;

		int tPet = DEF.gPetBuyList[m_Index, 0];

		// An empty or bought offer shows only the sold mark.
		if (tPet <= 0)
		{
			m_Pet = null;
			m_UISold.gameObject.SetActive(true);
			m_UIIcon.gameObject.SetActive(false);
			m_UISkillSort.gameObject.SetActive(false);
			m_UIButton.gameObject.SetActive(false);
			return;
		}

		m_UISold.gameObject.SetActive(false);
		m_UISkillSort.gameObject.SetActive(true);
		m_UIButton.gameObject.SetActive(true);

		m_Pet = new struct_save_pet();
		m_Pet.Init(tPet);
		DEF_Balancing_Pet.setPet_DPS(m_Pet);

		m_UIIcon.Refresh(m_Pet, pet_icon.SHOW.PET_GATCHA);

		int tSkillSort = Datamanager.getPetInfo(tPet).SKILL_SORT;
		m_UISkillSort.text = DEF.getSkillSortText(tSkillSort);
		m_UISkillSort.color = DEF.getSkillSortTextColor(tSkillSort);

		int tCurrency = DEF.gPetBuyList[m_Index, 1];
		int tPrice = DEF.gPetBuyList[m_Index, 2];

		m_UICash.gameObject.SetActive(tCurrency == CURRENCY_CASH);
		m_UISoul.gameObject.SetActive(tCurrency == CURRENCY_SOUL);
		m_UIRuby.gameObject.SetActive(tCurrency == CURRENCY_RUBY);
		m_UICash.text = tPrice.ToString();
		m_UISoul.text = tPrice.ToString();
		m_UIRuby.text = tPrice.ToString();
	}

	public void OnClick_Info()
	{
		if (m_Pet == null)
			return;

		m_PagePet.OpenSkillPOPFromBuy(m_Pet);
	}

	public void OnClick_Buy()
	{
		if (DEF.gPetBuyList[m_Index, 0] <= 0)
			return;

		m_UIButton.GetComponent<motion_button>().Play();

		pop_confirm.ICON tIcon = pop_confirm.ICON.CASH;
		if (DEF.gPetBuyList[m_Index, 1] == CURRENCY_SOUL)
			tIcon = pop_confirm.ICON.SOUL;
		else if (DEF.gPetBuyList[m_Index, 1] == CURRENCY_RUBY)
			tIcon = pop_confirm.ICON.RUBY;

		m_POPConfirm.Open(DEF.gPetBuyList[m_Index, 2], tIcon);
		m_WaitConfirm = true;
	}

	/// <summary>
	/// Puts the pet in the first slot with a negative Index. A full field sends it to storage.
	/// </summary>
	private static void GivePet(int nPet)
	{
		for (int i = 0; i < DEF.gPetList.Length; i++)
		{
			if (DEF.gPetList[i].Index < 0)
			{
				bool tFieldFull = DEF.PetFieldCount >= DEF.gPetMaxCount;

				DEF.PetGet(i, nPet);
				if (tFieldFull)
					DEF.gPetList[i].MoveToSave();

				DEF_Balancing_Pet.setPet_DPS(DEF.gPetList[i]);
				break;
			}
		}
	}

	public void Init(int nIndex)
	{
		m_Index = nIndex;

		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		m_POPConfirm = m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();

		m_UIIcon = transform.Find("pet_show").GetComponent<pet_icon>();
		m_UISkillSort = transform.Find("sort").GetComponent<UILabel>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UICash = m_UIButton.transform.Find("cash").GetComponent<UILabel>();
		m_UISoul = m_UIButton.transform.Find("soul").GetComponent<UILabel>();
		m_UIRuby = m_UIButton.transform.Find("ruby").GetComponent<UILabel>();
		m_UISold = transform.Find("sold").GetComponent<UISprite>();
	}

	private void Update()
	{
		Confirm();
	}

	/// <summary>
	/// UseItem takes the price; the offer is marked bought (0) only when it did.
	/// </summary>
	private void Confirm()
	{
		if (!m_WaitConfirm)
			return;

		if (m_POPConfirm.IsOK())
		{
			m_WaitConfirm = false;

			if (m_POPConfirm.UseItem())
			{
				GivePet(DEF.gPetBuyList[m_Index, 0]);
				DEF.gPetBuyList[m_Index, 0] = 0;
				DEF_MISSION.MissionComplete(1);

				DEF.SAVE();
				DEF.SAVE_DEVICE();

				RefeshInfo();
				m_PagePet.ListRefresh(false);
				m_PagePet.SaveListRefresh();
			}
		}
		else if (m_POPConfirm.IsCancel())
		{
			m_WaitConfirm = false;
		}
	}
}
