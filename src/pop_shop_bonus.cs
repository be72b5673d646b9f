/*
 * Runs the IAP point bonus box popup for the shop page. Open shows the box with its level label
 * and computes the ruby count from DEF.gIAPPointBoxOpen. OnClick_BoxOpen swaps the box for the
 * result panel. OnClick_GetBonus pays out, subtracts that level's gauge cost from DEF.gIAPPoint,
 * advances the level, saves and asks page_shop to refresh. Init must run first, because every
 * other method and FixedUpdate use the fields it looks up.
 */
using UnityEngine;
using System.Text;

public class pop_shop_bonus : MonoBehaviour {

    //Var---------------------------------
    private motion_pop m_Box;
    private UILabel m_UIBoxLevel;
    private motion_pop m_Result;
    private UISprite m_UIEffect;
    private UILabel m_UICount;

    private page_shop m_PageShop;
    private StringBuilder m_TempStr = new StringBuilder();
    private Vector3 m_TempVec = new Vector3();

    //Function---------------------------------
    public void Open() {
        gameObject.SetActive(true);
        m_Box.gameObject.SetActive(true);
        m_Box.Play();

        //박스 넘버
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");

  
        
        // Levels 0 to 4 are shown one-based, e.g. 2 gives "LV.3"; 5 and above show "LV.MAX".
        if (DEF.gIAPPointBoxOpen < 5) {
            m_TempStr.Append((DEF.gIAPPointBoxOpen + 1).ToString());
        }
        else
        {
            m_TempStr.Append("MAX");
        }
        m_UIBoxLevel.text = m_TempStr.ToString();

        //결과 연출
        m_Result.gameObject.SetActive(false);
       

        //결과창 계산
        m_UICount.text = BonusCount(DEF.gIAPPointBoxOpen).ToString();
    }

    public void OnClick_BoxOpen() {
        m_Box.gameObject.SetActive(false);

        //결과 연출
        m_Result.gameObject.SetActive(true);
        m_Result.Play();
    }

    public void OnClick_GetBonus() {
        int tRuby = BonusCount(DEF.gIAPPointBoxOpen);

        //보상 획득
        DEF.UseRuby(tRuby);

      
        // 게이지 소진
        DEF.gIAPPoint = DEF.gIAPPoint - BonusMaxGage(DEF.gIAPPointBoxOpen);
        // The increment must come after the subtraction above, which uses the current level's
        // cost; e.g. level 1 passes 50 to DEF.UseRuby, takes 30 points and becomes level 2.
        DEF.gIAPPointBoxOpen++;
        DEF.SAVE();
        
        //상점
        m_PageShop.RefreshIAPGage();
        // BonusLevelUP runs only when the new level is 5 or less, that is, when the opened box was
        // level 4 or below.
        if (DEF.gIAPPointBoxOpen <= 5)
        {
            m_PageShop.BonusLevelUP();
        }

        gameObject.SetActive(false);
    }


    //Basic---------------------------------
    public void Init(page_shop nShop) {
        m_PageShop = nShop;
       
        m_Box = transform.Find("box").GetComponent<motion_pop>();
        m_UIBoxLevel = m_Box.transform.Find("level").GetComponent<UILabel>();

        m_Result = transform.Find("result").GetComponent<motion_pop>();
        m_UIEffect = m_Result.transform.Find("effect").GetComponent<UISprite>();
        m_UICount = m_Result.transform.Find("count").GetComponent<UILabel>();
    }

    //Logic
    void FixedUpdate() {
        m_TempVec = m_UIEffect.transform.eulerAngles;
        m_TempVec.z++;
        m_UIEffect.transform.eulerAngles = m_TempVec;
    }

    //Function---------------------
    public static int BonusCount(long nLevel) {
        //박스 획득 개수
        if (nLevel == 0) return 10;
        if (nLevel == 1) return 50;
        if (nLevel == 2) return 100;
        if (nLevel == 3) return 200;
        if (nLevel == 4) return 300;
        else if (nLevel == 5) return 500;
        // Any level outside 0 to 4, negatives included, gets the top values 500 here and 150 in
        // BonusMaxGage.
        return 500;		
    }

    public static int BonusMaxGage(long nLevel) {
        //박스 Max 게이지
        if (nLevel == 0) return 10;
        if (nLevel == 1) return 30;
        if (nLevel == 2) return 50;
        if (nLevel == 3) return 80;
        if (nLevel == 4) return 100;
        else if (nLevel == 5) return 150;
        return 150;
    }
}
