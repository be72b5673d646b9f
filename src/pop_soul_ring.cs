/*
 * Drives the soul-ring screen: a row of eight equip slots, a grid of 100 owned-ring cells, and an
 * info panel that offers to equip a ring, unequip it, or open a slot for rubies. Init clones the
 * slot and owned-ring templates and wires up the assemble and disassemble sub-popups. It must run
 * before Open or Refresh, because both touch every clone. Refresh redraws all clones and then
 * re-applies the focused slot through SetFocusSetting. SetFocusSetting picks which panel and
 * button to show and, for an empty slot, focuses the highest-star owned ring. m_ItemData,
 * m_RubyForOpen and m_HaveFocusRingData carry that focus state into the click handlers.
 */
using UnityEngine;

public class pop_soul_ring : MonoBehaviour
{
    /// <summary>
    /// Ring data that OnClick_SetON equips. Only SetFocusSetting and RefreshInfomation set it, and
    /// only when the shown ring is not the one already in the slot.
    /// </summary>
    int     m_ItemData;
    int     m_FocusSettingSlot;

    /// <summary>
    /// Ruby price for the focused slot, cached by SetFocusSetting so OnClick_OpenSlot charges what
    /// the label shows.
    /// </summary>
    int     m_RubyForOpen;

    /// <summary>
    /// Data of the focused owned ring, or -1 when the last SetFocusHaving call matched nothing; the
    /// assemble and disassemble handlers check it.
    /// </summary>
    int     m_HaveFocusRingData;

    motion_pop                  m_Motion;
    
    pop_soul_ring_assemble_confirm m_POPAssemble;
    pop_soul_ring_disassemble   m_POPDisassemble;

    UILabel     m_UITitle;
    UISprite    m_UITitleIcon;
    UIGrid      m_UIGrid;
    UILabel     m_UITextInfomation;
    UISprite    m_UIButtonSetON;
    UISprite    m_UIButtonSetOFF;

    UILabel     m_UITextOpenSlot;
    UISprite    m_UIOpenSlotRing;
    UISprite    m_UIButtonOpenSlot;
    UILabel     m_UITextOpenSlotRuby;

    UIScrollView m_UIScroll;

    UIGrid                          m_UIGridHave;
    scroll_soul_ring_setting[]      m_RingSetting = new scroll_soul_ring_setting[8];
    scroll_soul_ring_have[]         m_RingHave = new scroll_soul_ring_have[100];

    /// <summary>
    /// Scratch vector reused by SetFocusSetting to scale the open-slot icon.
    /// </summary>
    Vector3                         m_TempVec = new Vector3();

    public void Open()
    {
        gameObject.SetActive(true);

        // Resetting to slot 0 means every Open starts on the first slot, whatever was focused
        // before.
        m_FocusSettingSlot = 0;
        Refresh();
    }

    public void Refresh()
    {
        for(int i=0;i<m_RingSetting.Length;++i)
        {
            m_RingSetting[i].Refresh();
        }

        for(int i=0;i<m_RingHave.Length;++i)
        {
            m_RingHave[i].Refresh();
        }
        m_UIGridHave.Reposition();

        // Passing true lets SetFocusSetting also move the owned-list focus to a ring for this
        // slot.
        SetFocusSetting(m_FocusSettingSlot, true);        
    }

    /// <summary>
    /// Only when nFromSetting is true does this also move the owned-list focus; with false,
    /// whatever owned ring was highlighted stays highlighted.
    /// </summary>
    public void SetFocusSetting(int nSlot, bool nFromSetting)
    {
        m_FocusSettingSlot = nSlot;

        // Both panels start hidden; the branches below show at most one of them.
        m_UITextInfomation.gameObject.SetActive(false);
        m_UITextOpenSlot.gameObject.SetActive(false);

        m_UITitleIcon.spriteName = DEF_SOUL_RING.spriteRing(m_FocusSettingSlot, 6);
        m_UITitleIcon.MakePixelPerfect();

        m_UIOpenSlotRing.spriteName = DEF_SOUL_RING.spriteRing(m_FocusSettingSlot, 6);
        m_UIOpenSlotRing.MakePixelPerfect();
        // The scale is set after MakePixelPerfect, so the icon is drawn at 0.4 of its
        // pixel-perfect size.
        m_TempVec.Set(0.4f, 0.4f, 0.4f);
        m_UIOpenSlotRing.transform.localScale = m_TempVec;

        m_RubyForOpen = DEF_SOUL_RING.Balancing_RUBY_for_openslot(m_FocusSettingSlot);
        m_UITextOpenSlotRuby.text = m_RubyForOpen.ToString();
        

        m_UITextOpenSlot.text = GLOBAL.TEXT_SOULRING_SLOT_OPEN;

        m_UITitle.text = DEF_SOUL_RING.TEXT_SLOT(nSlot);

        bool isNeedFindBestRing = false;

        // -100 shows the ruby open-slot panel, and -1 leaves both panels hidden until an owned
        // ring is found below. Any other value is treated as the data of the ring in the slot.
        if(DEF_SOUL_RING.SETTING_INFO(m_FocusSettingSlot) == -100)
        {
            m_UITextOpenSlot.gameObject.SetActive(true);

            isNeedFindBestRing = true;
        }
        else if(DEF_SOUL_RING.SETTING_INFO(m_FocusSettingSlot) == -1)
        {
            isNeedFindBestRing = true;
        }
        else
        {
            m_UITextInfomation.gameObject.SetActive(true);

            m_UIButtonSetON.gameObject.SetActive(false); 
            m_UIButtonSetOFF.gameObject.SetActive(true); 

            // The text uses the slot index with true and -1, and the owned list highlights the
            // equipped ring.
            if(nFromSetting)
            {
                m_UITextInfomation.text = DEF_SOUL_RING.TEXT_INFOMATION(nSlot, true, -1);
            
                SetFocusHaving(DEF_SOUL_RING.SETTING_INFO(m_FocusSettingSlot));
            }
        }

        for(int i=0;i<m_RingSetting.Length;++i)
        {
            m_RingSetting[i].SetFocus(m_FocusSettingSlot);
        }
        
        // Searches stars 6 down to 1 of the ring kind equal to the slot index and stops at the
        // first one owned; e.g. slot 2 tries DATA(2,6), DATA(2,5) and so on to DATA(2,1). Each
        // SetFocusHaving call clears the focus first, so if none is owned, m_HaveFocusRingData
        // ends at -1.
        if(nFromSetting && isNeedFindBestRing)
        {
            for(int i=0;i<6;++i)
            {
                int nData = DEF_SOUL_RING.DATA(m_FocusSettingSlot, 6 - i);

                bool isHaveIt = SetFocusHaving(nData);
                if(isHaveIt)
                {
                    // For a -100 slot, the owned ring is highlighted but the info panel stays
                    // hidden and nothing is staged for equipping.
                    if(DEF_SOUL_RING.SETTING_INFO(m_FocusSettingSlot) == -1)
                    {
                        m_ItemData = nData;
                        // STAR minus one is passed here, as in the other per-ring TEXT_INFOMATION
                        // calls.
                        m_UITextInfomation.text = DEF_SOUL_RING.TEXT_INFOMATION((int)DEF_SOUL_RING.SORT(m_ItemData), false, DEF_SOUL_RING.STAR(m_ItemData)-1);

                        m_UITextInfomation.gameObject.SetActive(true);
                        m_UIButtonSetON.gameObject.SetActive(true); 
                        m_UIButtonSetOFF.gameObject.SetActive(false); 
                    }
                    break;
                }            
            }
        }
    }

    /// <summary>
    /// Shows the info for ring nData and picks the button. Take-on shows when the slot is empty
    /// (-1) or holds a different ring; take-off shows when it already holds nData. For -100 or any
    /// other negative value, only the text changes and visibility is left as it was.
    /// </summary>
    public void RefreshInfomation(int nData)
    {
        int nSettingInfo = DEF_SOUL_RING.SETTING_INFO(m_FocusSettingSlot);

        m_UITextInfomation.text = DEF_SOUL_RING.TEXT_INFOMATION((int)DEF_SOUL_RING.SORT(nData), false, DEF_SOUL_RING.STAR(nData)-1);

        if(nSettingInfo == -1) // 장착중인 반지가 없는 경우
        {   
            m_ItemData = nData;
            m_UITextInfomation.gameObject.SetActive(true);
            m_UIButtonSetON.gameObject.SetActive(true); 
            m_UIButtonSetOFF.gameObject.SetActive(false); 
        }
        else if(nSettingInfo >= 0)
        {
            if(nSettingInfo == nData) // 해당 아이템을 장착중인 경우
            {
                m_UITextInfomation.gameObject.SetActive(true);
                m_UIButtonSetON.gameObject.SetActive(false); 
                m_UIButtonSetOFF.gameObject.SetActive(true); 
            }
            else
            {
                m_ItemData = nData;
                m_UITextInfomation.gameObject.SetActive(true);
                m_UIButtonSetON.gameObject.SetActive(true); 
                m_UIButtonSetOFF.gameObject.SetActive(false); 
            }
        }
    }

    /// <summary>
    /// Offers nInfoData to every owned cell and returns whether any accepted it. The loop does not
    /// stop at a match, so every cell gets the call. m_HaveFocusRingData becomes nInfoData on a
    /// match and -1 otherwise.
    /// </summary>
    public bool SetFocusHaving(int nInfoData)
    {
        bool    isFind = false;
        m_HaveFocusRingData = -1;
        for(int i=0;i<m_RingHave.Length;++i)
        {
            if(m_RingHave[i].SetFocus(nInfoData))
            {
                isFind = true;
                m_HaveFocusRingData = nInfoData;
            }
        }

        return isFind;
    }

    /// <summary>
    /// Writes the ring staged in m_ItemData into the focused slot; Refresh then redraws and
    /// re-focuses the same slot.
    /// </summary>
    public void OnClick_SetON()
    {
        DEF_SOUL_RING.CHANGE_SETTING_INFO(m_FocusSettingSlot, m_ItemData);
        Refresh();
    }

    public void OnClick_SetOFF()
    {
        // -1 is the value SetFocusSetting treats as an empty slot.
        DEF_SOUL_RING.CHANGE_SETTING_INFO(m_FocusSettingSlot, -1);
        Refresh();
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);        
    }

    /// <summary>
    /// Works only in the Windows editor: it adds one ring of a random kind 0..7 with star 1 or 2.
    /// E.g. rolls 57 and 42 give star 1+57%2=2 and kind 42%8=2.
    /// </summary>
    public void OnClick_TestMakeRing()
    {
        if(Application.platform == RuntimePlatform.WindowsEditor)
        {
            int nStar = 1 + UnityEngine.Random.Range(0, 100) % 2;
            int nRandomSort = UnityEngine.Random.Range(0, 100) % 8;  
            DEF_SOUL_RING.USE_HAVE_INFO(DEF_SOUL_RING.DATA(nRandomSort, nStar), 1);
            Refresh();
        }
        
    }
    public void OnClick_OpenSlot()
    {
        // Compares against the cached price; UseRuby is then given the negated price.
        if(DEF.Ruby < m_RubyForOpen)
        {
            pop.GetInstance().Open("alert_less_ruby");
        }
        else
        {
            DEF.UseRuby(-m_RubyForOpen);
            DEF.DEBUG("m_RubyForOpen : " + m_RubyForOpen);
            // Writes -1, the empty-slot value SetFocusSetting checks for, and saves before Refresh
            // redraws.
            DEF.gSoulRingSetting[m_FocusSettingSlot] = -1;
            DEF_SOUL_RING.SAVE();

            Refresh();
        }
    }

    public void OnClick_OpenAssemble()
    {
        // Needs a focused owned ring; the confirm popup receives only its star, not its kind.
        if(m_HaveFocusRingData >= 0)
        {
            int nStar = DEF_SOUL_RING.STAR(m_HaveFocusRingData);
            m_POPAssemble.Open(nStar);
        }
        else
            pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NO_ASSEMBLE));
       
    }

    public void OnClick_OpenDisassemble()
    {
        // Unlike assemble, the disassemble popup receives the full ring data.
        if(m_HaveFocusRingData >= 0)
            m_POPDisassemble.Open(m_HaveFocusRingData);
        else
            pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NO_DISASSEMBLE));
    }


    /// <summary>
    /// Looks children up by fixed names, so renaming any of them in the prefab breaks Find here.
    /// Both sub-popups get this screen so they can call its Refresh when they close.
    /// </summary>
    public void Init()
    {     
        m_Motion = transform.GetComponent<motion_pop>();

        m_POPAssemble = transform.Find("pop_soul_ring_assemble_confirm").GetComponent<pop_soul_ring_assemble_confirm>();
        m_POPAssemble.Init(this);

        m_POPDisassemble = transform.Find("pop_soul_ring_disassemble").GetComponent<pop_soul_ring_disassemble>();
        m_POPDisassemble.Init(this);

        m_UITitle = transform.Find("title").GetComponent<UILabel>();
        m_UITitleIcon = m_UITitle.transform.Find("icon_ring").GetComponent<UISprite>();
        m_UIGrid = m_UITitle.transform.Find("Grid").GetComponent<UIGrid>();

                
        scroll_soul_ring_setting    TEMP_SOUL_RING = m_UIGrid.transform.Find("scroll_soul_ring_setting").GetComponent<scroll_soul_ring_setting>();
       
        
        // Each clone is parented beside the template, its scale is reset to 1 after reparenting,
        // and Init gives it its index. The template is then hidden so only the clones show.
        for(int i=0; i<m_RingSetting.Length;++i)
        {
            m_RingSetting[i]   = (scroll_soul_ring_setting)Instantiate(TEMP_SOUL_RING, TEMP_SOUL_RING.transform.position, Quaternion.identity);
            m_RingSetting[i].transform.parent = TEMP_SOUL_RING.transform.parent;
            m_RingSetting[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f); 
            m_RingSetting[i].gameObject.SetActive(true);
            m_RingSetting[i].Init(this, i);
        }
        TEMP_SOUL_RING.gameObject.SetActive(false);
        

        m_UITextInfomation  = transform.Find("text_infomation").Find("text").GetComponent<UILabel>();
        m_UIButtonSetON     = transform.Find("text_infomation").Find("text").Find("button_takeON").GetComponent<UISprite>();
        m_UIButtonSetOFF    = transform.Find("text_infomation").Find("text").Find("button_takeOFF").GetComponent<UISprite>();


        m_UITextOpenSlot    = transform.Find("text_infomation").Find("text_open_slot").GetComponent<UILabel>();
        m_UIOpenSlotRing    = transform.Find("text_infomation").Find("text_open_slot").Find("icon_ring").GetComponent<UISprite>();
        m_UIButtonOpenSlot  = transform.Find("text_infomation").Find("text_open_slot").Find("button_open").GetComponent<UISprite>();
        m_UITextOpenSlotRuby = transform.Find("text_infomation").Find("text_open_slot").Find("button_open").Find("ruby").GetComponent<UILabel>();

        
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGridHave = m_UIScroll.transform.Find("Grid_6x8").GetComponent<UIGrid>();
        scroll_soul_ring_have TEMP_SOUL_RING_HAVE = m_UIGridHave.transform.Find("scroll_soul_ring_have").GetComponent<scroll_soul_ring_have>();
  
        // Same cloning for the 100 owned-ring cells.
        for(int i=0; i<m_RingHave.Length;++i)
        {
            m_RingHave[i]   = (scroll_soul_ring_have)Instantiate(TEMP_SOUL_RING_HAVE, TEMP_SOUL_RING_HAVE.transform.position, Quaternion.identity);
            m_RingHave[i].transform.parent = TEMP_SOUL_RING_HAVE.transform.parent;
            m_RingHave[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f); 
            m_RingHave[i].gameObject.SetActive(true);
            m_RingHave[i].Init(this, i);
        }
        TEMP_SOUL_RING_HAVE.gameObject.SetActive(false);
    }
}
