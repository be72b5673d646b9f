/*
 * Shows one soul field entry in pop_soul_field. Init stores the popup and finds the widgets but
 * does not call Refresh, so the caller must call Refresh afterwards. Refresh sets the monster
 * sprite, a per-index position and scale, and the name and text taken from GLOBAL tables by index.
 * It then switches between the open and locked buttons. OnClick_Open hands the index to the popup.
 */
using UnityEngine;

public class scroll_soul_field : MonoBehaviour {

    private int m_Index;
    private pop_soul_field m_POPField;
    private UISprite m_UIMonster;

    private UILabel m_UIName;

    private UISprite m_UIButtonOpen;
    private UILabel m_UITextStage;

    private UISprite m_UIButtonLock;
    private UILabel m_UITextOpen;

    private Vector3 m_TempVec = new Vector3();
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    public void Refresh() 
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("monster_");
        // Sprite numbers are 1-based, so index 0 uses "monster_1".
        m_TempStr.Append(m_Index + 1);
        m_UIMonster.spriteName = m_TempStr.ToString();
        // The icon is reset to white each time, so a field that has since unlocked loses the black
        // silhouette.
        m_UIMonster.color = DEF.getColor(255, 255, 255);

        // The default position is zero, and only indices 1 and 3 are shifted along x.
        m_TempVec.Set(0,0,0);
        switch (m_Index)
        {
            case 1: m_TempVec.Set(7.38f, 0.0f, 0.0f); break;
            case 3: m_TempVec.Set(2.71f, 0.0f, 0.0f); break;
        }
        m_UIMonster.transform.localPosition = m_TempVec;

        // The default scale is 0.35, and indices 2 and 4 are slightly narrower on x only.
        m_TempVec.Set(0.35f, 0.35f, 0.0f);
        switch (m_Index)
        {
            case 2: m_TempVec.Set(0.32f, 0.35f, 0.0f); break;
            case 4: m_TempVec.Set(0.33f, 0.35f, 0.0f); break;
        }
        m_UIMonster.transform.localScale = m_TempVec;

        m_UIName.text = GLOBAL.SOUL_FIELD_NAME[m_Index];

        m_UITextStage.text = GLOBAL.SOUL_FIELD_ITEMINFO[m_Index];
        m_UITextOpen.text = GLOBAL.SOUL_FIELD_LOCK[m_Index];
        // The open state is the default, and the lock test below overrides it.
        m_UIButtonOpen.gameObject.SetActive(true);
        m_UIButtonLock.gameObject.SetActive(false);
        // Index 0 is never locked. Index 1 needs DEF.gFatherLevel nonzero. Indices 2 to 9 need the
        // sword costume star to be at least index minus 2, so index 5 stays locked while the star
        // is below 3. A locked field also shows its monster as a black silhouette.
        if (m_Index == 1 && DEF.gFatherLevel == 0 || 
            m_Index == 2 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 0 ||
            m_Index == 3 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 1 ||
            m_Index == 4 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 2 ||
            m_Index == 5 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 3 ||
            m_Index == 6 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 4 ||
            m_Index == 7 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 5 ||
            m_Index == 8 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 6 ||
            m_Index == 9 && DEF_FIGHT_COSTUME.NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT.SWORD) < 7)
        {
            m_UIButtonOpen.gameObject.SetActive(false);
            m_UIButtonLock.gameObject.SetActive(true);
            m_UIMonster.color = DEF.getColor(0, 0, 0);
        }
    }

    /// <summary>
    /// Does not check the lock state itself. It passes only the index to the popup.
    /// </summary>
    public void OnClick_Open()
    {
        m_POPField.OpenPOPStage(m_Index);
    }

    public void Init(pop_soul_field nPOPField, int nIndex) {
        m_Index = nIndex;
        m_POPField = nPOPField;
        m_UIMonster = transform.Find("icon").GetComponent<UISprite>();
        m_UIName = transform.Find("name").GetComponent<UILabel>();

        m_UIButtonOpen = transform.Find("button").GetComponent<UISprite>();
        m_UITextStage = m_UIButtonOpen.transform.Find("text").GetComponent<UILabel>();

        m_UIButtonLock = transform.Find("button_lock").GetComponent<UISprite>();
        m_UITextOpen = m_UIButtonLock.transform.Find("text").GetComponent<UILabel>();
    }
}
