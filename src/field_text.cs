/*
 * Drives a tutorial hint widget from DEF.gTutorialTalkBox. Steps 1, 2 and 3 show the pet, ring and
 * emblem icons, 101 to 103 show the same icon with a clear mark, and other steps hide the widget.
 * Refresh first resets every part to a default, then turns on what the step needs, including an
 * arrow toward the pet or upgrade page while that page is closed. Init must be called first: it
 * finds the children, takes the two pages and runs Refresh, and after that FixedUpdate calls
 * Refresh every physics step.
 */
using UnityEngine;

public class field_text : MonoBehaviour
{
    UISprite m_UIIcon;

    UISprite m_UIIconPet;
    UISprite m_UIIconRing;
    UISprite m_UIIconEmblem;

    UISprite m_UIArrowPet;
    UISprite m_UIArrpwUpgrade;
    UISprite m_UIClear;

    page_pet m_PagePet;
    page_upgrade m_PageUpgrade;

    pop_field_tutorial m_POPTutorial;

    public void Refresh()
    {
        // Turning the object on first lets an outside call to Refresh bring back a widget that an
        // earlier pass hid.
        DEF.SetActive(this.gameObject, true);

        DEF.SetActive(m_UIIcon.gameObject, true);

        DEF.SetActive(m_UIIconPet.gameObject, false);
        DEF.SetActive(m_UIIconRing.gameObject, false);
        DEF.SetActive(m_UIIconEmblem.gameObject, false);

        DEF.SetActive(m_UIArrowPet.gameObject, false);
        DEF.SetActive(m_UIArrpwUpgrade.gameObject, false);

        DEF.SetActive(m_UIClear.gameObject, false);

        if (DEF.gTutorialTalkBox == 1 || DEF.gTutorialTalkBox == 101)
        {
            DEF.SetActive(m_UIIconPet.gameObject, true);
        }
        else if (DEF.gTutorialTalkBox == 2 || DEF.gTutorialTalkBox == 102)
        {
            DEF.SetActive(m_UIIconRing.gameObject, true);
        }
        else if (DEF.gTutorialTalkBox == 3 || DEF.gTutorialTalkBox == 103)
        {
            DEF.SetActive(m_UIIconEmblem.gameObject, true);
        }
        else if (DEF.gTutorialTalkBox < 1 || DEF.gTutorialTalkBox == 4)
        {
            DEF.SetActive(this.gameObject, false);
            return;
        }

        // In the cleared steps the arrows stay off from the reset above, so only the clear mark is
        // added.
        if (DEF.gTutorialTalkBox == 101 || DEF.gTutorialTalkBox == 102 || DEF.gTutorialTalkBox == 103)
        {
            if(m_UIClear.gameObject.activeSelf == false)
            {
                m_UIClear.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_UIClear.gameObject.activeSelf == true)
            {
                m_UIClear.gameObject.SetActive(false);
            }
            //펫 페이지로 향하라.
            if (DEF.gTutorialTalkBox == 1)
            {
                // The arrow shows only while the pet page is closed, pointing the player toward
                // it.
                if (m_PagePet.gameObject.activeSelf == false)
                {
                    DEF.SetActive(m_UIArrowPet.gameObject, true);
                }
                else
                {
                    DEF.SetActive(m_UIArrowPet.gameObject, false);
                }
            }
            else if (DEF.gTutorialTalkBox == 2)
            {
                //이벤트3이 실행되는 업그레이드 진입전까지는 아이콘 숨김
                if (DEF.Event < 8)
                {
                    DEF.SetActive(m_UIIcon.gameObject, false);
                }
                else
                {
                    DEF.SetActive(m_UIIcon.gameObject, true);

                    // Steps 2 and 3 act alike once DEF.Event reaches 8: the icon shows, and the
                    // upgrade arrow appears only while the upgrade page is closed.
                    if (m_PageUpgrade.gameObject.activeSelf == false)
                    {
                        DEF.SetActive(m_UIArrpwUpgrade.gameObject, true);
                    }
                    else
                    {
                        DEF.SetActive(m_UIArrpwUpgrade.gameObject, false);
                    }
                }
            }
            else if (DEF.gTutorialTalkBox == 3)
            {
                //이벤트3이 실행되는 업그레이드 진입전까지는 아이콘 숨김
                if (DEF.Event < 8)
                {
                    DEF.SetActive(m_UIIcon.gameObject, false);
                }
                else
                {
                    DEF.SetActive(m_UIIcon.gameObject, true);

                    if (m_PageUpgrade.gameObject.activeSelf == false)
                    {
                        DEF.SetActive(m_UIArrpwUpgrade.gameObject, true);
                    }
                    else
                    {
                        DEF.SetActive(m_UIArrpwUpgrade.gameObject, false);
                    }

                }

            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }  

    }


    public void OnClick_Open()
    {
        // Opens the popup only while the icon is visible, so steps 2 and 3 cannot open it before
        // DEF.Event reaches 8.
        if (m_UIIcon.gameObject.activeSelf == true)
        {
            m_POPTutorial.Open();
        }
    }

    public void RefreshScrollTutorial()
    {
        // Forwards to the upgrade page passed to Init.
        m_PageUpgrade.RefreshScrollTutorial();
    }

    public void Init(page_pet nPagePet, page_upgrade nPageUpgrade)
    {
        m_PagePet = nPagePet;
        m_PageUpgrade = nPageUpgrade;

        m_UIClear = transform.Find("clear").GetComponent<UISprite>();

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();

        // The three icons are children of icon, so hiding m_UIIcon also hides whichever one is on.
        m_UIIconPet = transform.Find("icon").Find("icon_pet").GetComponent<UISprite>();
        m_UIIconRing = transform.Find("icon").Find("icon_ring").GetComponent<UISprite>();
        m_UIIconEmblem = transform.Find("icon").Find("icon_emblem").GetComponent<UISprite>();

        m_UIArrowPet= transform.Find("pet_arrow").GetComponent<UISprite>();
        m_UIArrpwUpgrade = transform.Find("emblem_arrow").GetComponent<UISprite>();

        m_POPTutorial = transform.Find("pop_field_tutorial").GetComponent<pop_field_tutorial>();
        // The popup gets this widget back through its own Init.
        m_POPTutorial.Init(this);
        
        // Calling Refresh here sets the right state before the first FixedUpdate.
        Refresh();
    }

    void FixedUpdate()
    {
        Refresh();
    }
}
