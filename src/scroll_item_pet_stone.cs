using UnityEngine;
using System.Text;

/// <summary>
/// One offer of the evolution stone shop, list m_Index of DEF.gPetBuyStoneSort (pet sort 10..50),
/// DEF.gPetBuyStoneIndex (stone kind, DEF_Balancing_Pet.PET_STONE_*; -1 once bought) and
/// DEF.gPetBuyStonePrice (cash). Refesh rolls a new offer, RefreshInfo shows the current one.
/// </summary>
public class scroll_item_pet_stone : MonoBehaviour {

    int                 m_Index;
    pop_pet_stone_buy   m_POPStoneBuy;

    UISprite            m_UIIcon;
    UILabel             m_UIName;
    UILabel             m_UIText;
    UISprite            m_UIButton;
    UILabel             m_UICash;
    UISprite            m_UISold;

    StringBuilder       m_TempStr = new StringBuilder();

    /// <summary>
    /// Cash price of one stone of each kind, indexed by PET_STONE_EXP_NORMAL .. PET_STONE_COMBINE.
    /// </summary>
    static int[]        PRICE = new int[] { 500, 1500, 5000, 3000, 10000 };

    //-------------- 새 상품 -----
    /// <summary>
    /// The sort is one of the five pet sorts with stones, each as likely. The kind rolls 0..999:
    /// exp stone 50%, super exp stone 25%, start stone 12%, change stone 10%, combine stone 3%.
    /// </summary>
    public void Refesh() {
        DEF.gPetBuyStoneSort[m_Index] = (Random.Range(0, 10000) % 5 + 1) * 10;

        int tRandom = Random.Range(0, 100000) % 1000;
        int tKind;
        if (tRandom < 500)          tKind = DEF_Balancing_Pet.PET_STONE_EXP_NORMAL;
        else if (tRandom < 750)     tKind = DEF_Balancing_Pet.PET_STONE_EXP_SUPER;
        else if (tRandom < 870)     tKind = DEF_Balancing_Pet.PET_STONE_START;
        else if (tRandom < 970)     tKind = DEF_Balancing_Pet.PET_STONE_CHANGE;
        else                        tKind = DEF_Balancing_Pet.PET_STONE_COMBINE;

        DEF.gPetBuyStoneIndex[m_Index] = tKind;
        DEF.gPetBuyStonePrice[m_Index] = PRICE[tKind];

        RefreshInfo();
    }

    //-------------- 표시 -----
    public void RefreshInfo() {
        int tSort = DEF.gPetBuyStoneSort[m_Index];
        int tKind = DEF.gPetBuyStoneIndex[m_Index];

        // A bought (or never rolled) offer shows only the sold mark.
        if (tSort <= 0 || tKind < 0) {
            m_UISold.gameObject.SetActive(true);
            m_UIIcon.gameObject.SetActive(false);
            m_UIName.gameObject.SetActive(false);
            m_UIText.gameObject.SetActive(false);
            m_UIButton.gameObject.SetActive(false);
            return;
        }

        m_UISold.gameObject.SetActive(false);
        m_UIIcon.gameObject.SetActive(true);
        m_UIName.gameObject.SetActive(true);
        m_UIText.gameObject.SetActive(true);
        m_UIButton.gameObject.SetActive(true);

        m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(DEF_Balancing_Pet.getStoneListIndex(tSort), tKind);

        // The name is tinted with the sort colour, closed by [-], as in the stone list.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.getSkillSortTextColorString(tSort));
        m_TempStr.Append(GLOBAL.get_PET_STONE_NAME(tSort, tKind));
        m_TempStr.Append("[-]");
        m_UIName.text = m_TempStr.ToString();
        m_UIText.text = GLOBAL.get_PET_STONE_TEXT(tSort, tKind);

        m_UICash.text = DEF.gPetBuyStonePrice[m_Index].ToString();
    }

    public void OnClick_Buy() {
        if (DEF.gPetBuyStoneIndex[m_Index] < 0)
            return;

        m_POPStoneBuy.OpenBuyPOP(m_Index, DEF.gPetBuyStonePrice[m_Index], 0, 0);
    }

    //-------------------------- [ INIT ] -------------------------
    public void Init(int nIndex, pop_pet_stone_buy nPOPStoneBuy) {
        m_Index = nIndex;
        m_POPStoneBuy = nPOPStoneBuy;

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();
        m_UIButton = transform.Find("button").GetComponent<UISprite>();
        m_UICash = m_UIButton.transform.Find("cash").GetComponent<UILabel>();
        m_UISold = transform.Find("sold").GetComponent<UISprite>();

        RefreshInfo();
    }
}
