/*
 * Converts emblems (DEF.Emble, a BigInteger) into father emblems. m_Count is the number of father
 * emblems being bought; the count buttons change it, and RefreshInfo recomputes the emblem cost,
 * the ruby price of the doubled trade and every label from it. Both trades go through a confirm
 * popup. The first click checks the cost and opens the popup, and the confirm handler checks again
 * before spending, saving both ways and resetting the count to 1. The bag opens this popup, and
 * Init wires the reset-count popup back to this object.
 */
using UnityEngine;
using ScottGarland;

public class pop_father_emblem_exchange : MonoBehaviour
{
    [SerializeField]
    pop_father_emblem_bag m_POPBag;
    [SerializeField]
    UILabel m_UIx2Ruby;
    [SerializeField]
    UILabel m_UIEmbleFather;
    [SerializeField]
    UILabel m_UIEmble;
    [SerializeField]
    UILabel m_UIEmbleFather_Final;
    [SerializeField]
    UILabel m_UIEmble_Final;
    [SerializeField]
    UILabel m_UIEmbleFather_x1;
    [SerializeField]
    UILabel m_UIEmble_x1;
    [SerializeField]
    UILabel m_UIEmbleFather_x10;
    [SerializeField]
    UILabel m_UIEmble_x10;
    [SerializeField]
    UILabel m_UIExchangeCount;

    /// <summary>
    /// RefreshInfo caches m_NeedEmble and m_DoubleRuby, so the click handlers compare against the
    /// values from the last redraw.
    /// </summary>
    [SerializeField]
    int m_Count;
    [SerializeField]
    int m_DoubleRuby;
    [SerializeField]
    BigInteger m_NeedEmble;

    [SerializeField]
    motion_pop m_POPExchange;
    [SerializeField]
    motion_pop m_POPExchangeX2;

    [SerializeField]
    pop_father_reset_count m_POPFatherResetCount;
    public void Open()
    {
        gameObject.SetActive(true);
        // Reset redraws with a count of 0; the count is then set to 1 and drawn again.
        OnClick_Reset();

        m_Count = 1;
        RefreshInfo();
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    public void RefreshInfo()
    {
        m_UIEmbleFather.text = DEF_String.ShowShort(DEF.gFatherEmblem.ToString());
        m_UIEmble.text = DEF_String.ShowShort(DEF.Emble.ToString());
        
        // The cost of the current total is read with 0 and m_Count as arguments. The x1 and x10
        // labels pass m_Count first, then 1 or 10.
        m_NeedEmble = DEF_Balancing_Emble_Father.EXCHANGE_EMBLEM(0, m_Count);

        // The emble label turns red when the owned amount is below the cost and white otherwise.
        m_TempBigInteger = DEF.Emble;
        m_TempBigInteger -= m_NeedEmble;

        if (m_TempBigInteger < 0)
        {
            m_UIEmble.color = DEF.getColor(255, 0, 0);
        }
        else
        {
            m_UIEmble.color = DEF.getColor(255, 255, 255);
        }
        
        m_UIEmbleFather_Final.text = m_Count.ToString();
        m_UIEmble_Final.text = DEF_String.ShowShort(m_NeedEmble.ToString());

        m_UIEmble_x1.text = DEF_String.ShowShort(DEF_Balancing_Emble_Father.EXCHANGE_EMBLEM(m_Count, 1).ToString());
        m_UIEmbleFather_x1.text = "1";

        m_UIEmble_x10.text = DEF_String.ShowShort(DEF_Balancing_Emble_Father.EXCHANGE_EMBLEM(m_Count, 10).ToString());
        m_UIEmbleFather_x10.text = "10";

        // The doubled trade costs 500 rubies per father emblem; for example, a count of 3 asks
        // 1500.
        m_DoubleRuby = m_Count * 500;
        m_UIx2Ruby.text = DEF_String.GetMoneyText(m_DoubleRuby.ToString());

        //교환 횟수
        m_UIExchangeCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.FATHER_EXCHANGE_TEXT_COUNT).Replace("[N]", (DEF.gFatherExchangeCount + m_Count).ToString());
    }

    public void OnClick_x1()
    {
        // The count goes up only if the emble cost for m_Count + 1 is affordable. Otherwise an
        // alert is shown and the count stays.
        if (DEF_Balancing_Emble_Father.EXCHANGE_EMBLEM(0, m_Count + 1) > DEF.Emble)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_emble");
            return;
        }

        m_Count++;
        RefreshInfo();
    }
    public void OnClick_x10()
    {
        // Adds ten with no cost check; the exchange handlers compare the owned amount against the
        // cost before spending.
        m_Count += 10;
        RefreshInfo();
    }

    public void OnClick_Reset()
    {
        m_Count = 0;
        RefreshInfo();
    }

    public void OnClick_Exchange()
    {
        // The first click only checks the cost and opens the confirm popup. Spending happens in
        // OnClick_Exchange_Confirm, which repeats the check.
        if (DEF.Emble < m_NeedEmble)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_emble");
            return;
        }

        m_POPExchange.gameObject.SetActive(true);
        m_POPExchange.Play();
    }

    public void OnClick_Exchange_Confirm()
    {
        if (DEF.Emble < m_NeedEmble)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_emble");
            return;
        }
            
        // UseEmble is given the cost negated. The amount bought is also added to
        // gFatherExchangeCount, and the count label shows that total plus m_Count.
        DEF.UseEmble(-m_NeedEmble);
        DEF.gFatherEmblem += m_Count;

        // 교환 했으면, 횟수 저장 하고 들어간다.
        DEF.gFatherExchangeCount += m_Count;

        DEF.SAVE();
		DEF.SAVE_DEVICE();

        OnClick_Reset();

        m_Count = 1;
        RefreshInfo();

        m_POPExchange.gameObject.SetActive(false);
    }


    public void OnClick_Exchange_x2()
    {
        // Too few emblems ends here with no alert; too few rubies raises the ruby alert.
        if (DEF.Emble < m_NeedEmble)
        {
            return;
        }


        if (DEF.Ruby < m_DoubleRuby)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_ruby");
            return;
        }

        m_POPExchangeX2.gameObject.SetActive(true);
        m_POPExchangeX2.Play();
    }

    public void OnClick_Exchange_x2_Confirm()
    {
        if (DEF.Emble < m_NeedEmble)
        {
            return;
        }

        if (DEF.Ruby < m_DoubleRuby)
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_less_ruby");
            return;
        }

        // Spends the rubies and the emblems and grants twice the count; for example, a count of 4
        // gives 8 father emblems.
        DEF.UseRuby(-m_DoubleRuby);
        DEF.UseEmble(-m_NeedEmble);
        DEF.gFatherEmblem += (m_Count * 2);

        DEF.SAVE();
		DEF.SAVE_DEVICE();

        OnClick_Reset();

        m_Count = 1;
        RefreshInfo();

        m_POPExchangeX2.gameObject.SetActive(false);
    }
    public void OnClick_OpenReset()
    {
        m_POPFatherResetCount.Open();
    }
    
    public void Init(pop_father_emblem_bag nPOPBag)
    {
        m_POPBag = nPOPBag;

        m_UIx2Ruby = transform.Find("pop").Find("ok_x2").Find("ruby").GetComponent<UILabel>();

        m_UIEmbleFather = transform.Find("pop").Find("emblem_father").GetComponent<UILabel>();
        m_UIEmble = transform.Find("pop").Find("emblem").GetComponent<UILabel>();
        m_UIEmbleFather_Final = transform.Find("pop").Find("icon_father").Find("count").GetComponent<UILabel>();
        m_UIEmble_Final = transform.Find("pop").Find("icon").Find("count").GetComponent<UILabel>();

        m_UIEmbleFather_x1 = transform.Find("pop").Find("icon_father_x1").Find("count").GetComponent<UILabel>();
        m_UIEmble_x1 = transform.Find("pop").Find("icon_x1").Find("count").GetComponent<UILabel>();

        m_UIEmbleFather_x10 = transform.Find("pop").Find("icon_father_x10").Find("count").GetComponent<UILabel>();
        m_UIEmble_x10 = transform.Find("pop").Find("icon_x10").Find("count").GetComponent<UILabel>();

        m_UIExchangeCount = transform.Find("pop").Find("exchange_count").GetComponent<UILabel>();

        m_POPExchange = transform.Find("pop").Find("pop_exchange_confirm").GetComponent<motion_pop>();
        m_POPExchangeX2 = transform.Find("pop").Find("pop_exchange_confirm_x2").GetComponent<motion_pop>();

        m_POPFatherResetCount = transform.Find("pop_father_reset_count").GetComponent<pop_father_reset_count>();
        m_POPFatherResetCount.Init(this);
    }

    /// <summary>
    /// Scratch value that RefreshInfo uses for the owned-minus-cost test.
    /// </summary>
    BigInteger m_TempBigInteger = new BigInteger("0");
}
