/*
 * Shows and grants a jewel reward whose kind and amount come from the static fields
 * page_shop.gJewelSort and gVideoJewel, which are read both when opening and when collecting. They
 * must not change between Open and OnClick_Get, or the grant will differ from what was shown.
 */
using UnityEngine;
using System.Text;

public class pop_shop_jewel : MonoBehaviour {


    //Var---------------------------------

    private UISprite m_UIIcon;
    private UILabel m_UICount;

    private Vector3 m_TempVec;
    private int m_OpenTimer;

    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();


    //Function---------------------------------
    public void Open() {
        gameObject.SetActive(true);
        
        m_TempStr.Remove(0, m_TempStr.Length);
        // Sprite names are one-based, e.g. gJewelSort 0 selects "jewel_1".
        m_TempStr.Append("jewel_");
        m_TempStr.Append((page_shop.gJewelSort+1).ToString());
        m_UIIcon.spriteName = m_TempStr.ToString();
        m_OpenTimer = 1;

        //InitJewel
        m_UICount.text = DEF_String.ShowShort(page_shop.gVideoJewel.ToString());


    }

    public void OnClick_Get() {
        gameObject.SetActive(false);
        DEF.UseJewel(page_shop.gJewelSort, page_shop.gVideoJewel);
        DEF.SAVE();
    }


    //Basic---------------------------------
    public void Init() {
        m_UIIcon = transform.Find("jewel").GetComponent<UISprite>();
        m_UICount = m_UIIcon.transform.Find("count").GetComponent<UILabel>();
    }

    //Logic
    void Update() {
        UpdateOpen();

    }


    void UpdateOpen() {
        // Open sets the timer to 1; the whole object scales from 0.98 up to 1.03, back to 1.00,
        // and stops after ten updates.
        if (m_OpenTimer > 0) {
            m_OpenTimer++;

            int tTimer = m_OpenTimer - 2;
            float tScale = 1.0f;
            if (tTimer < 6) {
                tScale = 0.98f + ((float)tTimer * 0.01f);
            }
            else if (tTimer < 9) {
                tScale = 1.02f - ((float)(tTimer - 6) * 0.01f);
            }
            else {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(tScale, tScale, tScale);
            transform.localScale = m_TempVec;
        }

    }

}
