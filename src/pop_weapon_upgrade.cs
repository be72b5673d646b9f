/*
 * Runs the upgrade popup for one hero item (sword, necklace or defense). It shows the current and
 * next level with their stats and prices, takes coins when the player confirms, and plays a
 * frame-counted upgrade animation; the new level is committed only when the popup is closed. Open
 * sets the item and calls RefreshInfo, then Update drives two frame counters: m_OpenTimer for the
 * pop-in scale and m_UpgradeTimer for the upgrade sequence. OnClick_Close writes and saves the new
 * level, refreshes the hero and field pages and reports achievements, and a short coroutine then
 * hides the popup. m_TempStr and m_TempVec are scratch buffers shared by all these methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class pop_weapon_upgrade : MonoBehaviour 
{
    /// <summary>
    /// Set on the first accepted tap of the coin upgrade and cleared once that tap is handled, so a
    /// second tap in the same moment cannot charge twice.
    /// </summary>
    private bool m_TouchUpgrade = false;
    /// <summary>
    /// Latched by OnClick_Close so the commit of the new level runs once per opening; Open clears
    /// it.
    /// </summary>
    private bool m_Closing = false;

    /// <summary>
    /// Which item this popup upgrades; set by Open and read by every refresh, animation and commit
    /// step.
    /// </summary>
    DEF.WEAPON m_Weapon;

    /// <summary>
    /// Single sprite shown during the upgrade animation, first with the current item and then with
    /// the next one. Its active state also tells the back-key handler whether a paid upgrade is
    /// waiting to be committed.
    /// </summary>
    UISprite m_UIItemChange;
    UILabel m_UIItemChangePercent;
    UILabel m_UIItemChangePlus;
    UISprite m_UIItemChangeOK;
    UILabel m_UIItemChangeName;

    /// <summary>
    /// Side-by-side before and after views, filled by RefreshInfo.
    /// </summary>
    UISprite m_UIItem;
    UISprite m_UIItemAfter;

    UILabel m_UIItemName;
    UILabel m_UIItemAfterName;

    UILabel m_UIItemPercent;
    UILabel m_UIItemPlus;
    UILabel m_UIItemAfterPercent;
    UILabel m_UIItemAfterPlus;

    UILabel m_UICash;
    UILabel m_UICoin;

    UISprite m_UIItemEffect;

    UILabel m_UITitle;

    UISprite m_UIPOP;

    motion_button m_UICloseButton;
    UISprite m_UIClose;

    /// <summary>
    /// Panel shown instead of the before and after views once the item is at its top level.
    /// </summary>
    UIPanel m_POPMax;
    
    pop       m_POP;
    pop_jewel m_PopJewel;
    page_field m_PageField;
    page_hero m_PageHero;

    /// <summary>
    /// Coin price of the next level, set by RefreshInfo and compared against DEF.Coin both for
    /// payment and for dimming the coin label.
    /// </summary>
    ScottGarland.BigInteger m_Coin;
    /// <summary>
    /// Cash price of the next level; it is only shown in m_UICash.
    /// </summary>
    int     m_Cash;

    /// <summary>
    /// Called from OnClick_UpgradeCoin after the coins were taken; it releases the tap guard before
    /// starting the upgrade.
    /// </summary>
    void OnClick_Upgrade_Button()
    {
        m_TouchUpgrade = false;
        Weapon_Upgrade();
    }

    /// <summary>
    /// Pays for and starts an upgrade. Input is ignored while the pop-in animation runs or while an
    /// earlier tap is still being handled. Coins are deducted only when the balance covers m_Coin
    /// and no upgrade animation is running. With too few coins the guard is released and nothing
    /// else changes.
    /// </summary>
    public void OnClick_UpgradeCoin()
    {
        if ( m_OpenTimer > 0 )
            return;
        if ( m_TouchUpgrade )
            return;

        m_TouchUpgrade = true;
        if ( DEF.Coin >= m_Coin )
        {
            if ( m_UpgradeTimer == 0 )
            {
                DEF.MinusCoin( m_Coin );
                this.OnClick_Upgrade_Button();
            } 
        }
        else
        {
            m_TouchUpgrade = false;
        }
    }

    /// <summary>
    /// Starts the upgrade animation by setting m_UpgradeTimer to 1, which Update then advances
    /// every frame. The close sprite is hidden so the popup cannot be dismissed mid-animation. The
    /// item's best-level record becomes the larger of itself and the new level, but the stored
    /// level is not changed here. Example: stored level 3 gives Plus 4, so a best of 2 becomes 4,
    /// while the log key ends with the still-stored 3.
    /// </summary>
    void Weapon_Upgrade()
    {
        m_UpgradeTimer = 1;

        m_UIClose.gameObject.SetActive( false );

        m_TempStr.Remove( 0, m_TempStr.Length );
        int Plus = DEF.GetHeroWeaponPlus( m_Weapon ) + 1;
        if ( m_Weapon == DEF.WEAPON.SWORD )
        {
            DEF.gBestSword = ( DEF.gBestSword > Plus ) ? DEF.gBestSword : Plus;
            m_TempStr.Append( "log_hero_sword_up_" );
        }
        else if ( m_Weapon == DEF.WEAPON.NECKLESS )
        {
            DEF.gBestNeckless = ( DEF.gBestNeckless > Plus ) ? DEF.gBestNeckless : Plus;
            m_TempStr.Append( "log_hero_neckless_up_" );
        }
        else if ( m_Weapon == DEF.WEAPON.DEFENCE )
        {
            DEF.gBestDefense = ( DEF.gBestDefense > Plus ) ? DEF.gBestDefense : Plus;
            m_TempStr.Append( "log_hero_defense_up_" );
        }
        m_TempStr.Append( DEF.GetHeroWeaponPlus( m_Weapon ).ToString() );
        MyIgaw.Log_Retention( m_TempStr.ToString() );
    }

    /// <summary>
    /// Shows the popup for one item. RefreshInfo runs first. Setting m_OpenTimer to 1 starts the
    /// pop-in scale and blocks taps until it ends, and clearing m_UpgradeTimer and m_Closing allows
    /// a fresh upgrade and close.
    /// </summary>
    public void Open( DEF.WEAPON nWeapon )
    {
        m_Weapon = nWeapon;
        this.gameObject.SetActive( true );
        RefreshInfo();
        m_OpenTimer = 1;
        m_UpgradeTimer = 0;
        m_Closing = false;
    }

    /// <summary>
    /// Hides the popup without committing anything; it is ignored during the pop-in animation and
    /// while an upgrade animation is running.
    /// </summary>
    public void OnClick_JustClose()
    {
        if ( m_OpenTimer > 0 )
            return;

        if ( m_UpgradeTimer == 0 )
        {
            this.gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// Commits the purchased level once the animation has finished. The new level is the stored
    /// level plus one. It is written with SetHeroWeaponPlus and saved before the hero and field
    /// pages refresh, so those pages read the new value. A defense item reaching 10 opens the
    /// shield upgrade.
    /// </summary>
    public void OnClick_Close()
    {
        if ( m_OpenTimer > 0 )
            return;
        if ( m_Closing )
            return;

        if ( m_UpgradeTimer == 0 )
        {
            m_Closing = true;
            int Plus = DEF.GetHeroWeaponPlus( m_Weapon ) + 1;
            if ( m_Weapon == DEF.WEAPON.SWORD )
            {
                pop_event_sword.gSword = -1;
                page_hero.gSword = Plus;
            }
            m_PageHero.RefreshSwordFocus( Plus );

            DEF.SetHeroWeaponPlus( m_Weapon, Plus );
            DEF.SAVE();

            m_PageHero.RefreshInfo();
            m_PageField.ChangeCostume();
            if ( m_Weapon == DEF.WEAPON.DEFENCE && Plus == 10 )
            {
                m_PageHero.OpenShieldUpgrade();
            }

            // Every tenth upgrade up to 100 reports full progress for an achievement whose id is
            // the count followed by _weapon. For example, the 30th upgrade reports 30_weapon,
            // while the 110th reports nothing.
            DEF.gWeaponUpCount++;
            if ( DEF.gWeaponUpCount % 10 == 0 &&
                 DEF.gWeaponUpCount <= 100 )
            {
                m_TempStr.Remove( 0, m_TempStr.Length );
                m_TempStr.Append( DEF.gWeaponUpCount.ToString() );
                m_TempStr.Append( "_weapon" );
                MyGameCenter.GetInstance().ReportProgress( m_TempStr.ToString(), 100.0 );
            }

            // Hiding is delayed by a coroutine, and m_Closing keeps further close taps out in the
            // meantime.
            StartCoroutine( OnClick_Close_Button() );
        }
    }

    /// <summary>
    /// Waits 0.15 seconds, fires event 2 after a sword upgrade, then deactivates the popup, which
    /// also stops Update.
    /// </summary>
    IEnumerator OnClick_Close_Button()
    {
        yield return new WaitForSeconds( 0.15f );
        if ( m_Weapon == DEF.WEAPON.SWORD )
            DEF_EVENT.DoEvent( 2 );
        this.gameObject.SetActive( false );
        yield return null;
    }

    /// <summary>
    /// Frame counter for the upgrade animation. 0 means idle and 1 is set by Weapon_Upgrade; Update
    /// raises it each frame until it resets to 0 after frame 140.
    /// </summary>
    int     m_UpgradeTimer = 0;

    /// <summary>
    /// Shared scratch builder. Every use clears it first, so only the order of appends within one
    /// block matters.
    /// </summary>
    StringBuilder m_TempStr    = new StringBuilder();
    /// <summary>
    /// Scratch vector for positions and scales.
    /// </summary>
    Vector3 m_TempVec;

    /// <summary>
    /// Caches scene objects by fixed hierarchy paths. A missing object makes the chained Find or
    /// GetComponent call throw, so the scene layout must match these names. m_UICloseButton and
    /// m_UIItemChangeOK are components on the same button_ok child.
    /// </summary>
    void Awake()
    {
        m_POP           = GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();
        m_PageField     = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_field" ).GetComponent<page_field>();
        m_PageHero      = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_hero" ).GetComponent<page_hero>();
        m_PopJewel      = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_jewel" ).GetComponent<pop_jewel>();

        m_UIPOP         = transform.Find( "pop" ).GetComponent<UISprite>();

        m_UIItemChange         = transform.Find( "pop" ).Find( "change" ).Find( "item_change" ).GetComponent<UISprite>();
        m_UIItem         = transform.Find( "pop" ).Find( "item_before" ).GetComponent<UISprite>();
        m_UIItemAfter    = transform.Find( "pop" ).Find( "item_after" ).GetComponent<UISprite>();
        m_UIItemName      = m_UIItem.transform.Find( "name" ).GetComponent<UILabel>();
        m_UIItemAfterName = m_UIItemAfter.transform.Find( "name" ).GetComponent<UILabel>();
        m_UIItemPercent   = m_UIItem.transform.Find( "percent" ).GetComponent<UILabel>();
        m_UIItemPlus      = m_UIItem.transform.Find( "plus" ).GetComponent<UILabel>();
        m_UIItemAfterPercent   = m_UIItemAfter.transform.Find( "percent" ).GetComponent<UILabel>();
        m_UIItemAfterPlus      = m_UIItemAfter.transform.Find( "plus" ).GetComponent<UILabel>();
        m_UIItemChangePercent   = m_UIItemChange.transform.Find( "percent" ).GetComponent<UILabel>();
        m_UIItemChangeName      = m_UIItemChange.transform.Find( "name" ).GetComponent<UILabel>();
        m_UIItemChangePlus      = m_UIItemChange.transform.Find( "plus" ).GetComponent<UILabel>();
        m_UIItemChangeOK        = m_UIItemChange.transform.Find( "button_ok" ).GetComponent<UISprite>();

        m_UITitle        = transform.Find( "pop" ).Find( "first_title" ).GetComponent<UILabel>();

        m_UICash            = transform.Find( "pop" ).Find( "cash" ).GetComponent<UILabel>();
        m_UICoin            = transform.Find( "pop" ).Find( "coin" ).GetComponent<UILabel>();

        m_UICloseButton     = m_UIItemChange.transform.Find( "button_ok" ).GetComponent<motion_button>();

        m_UIClose        = m_UIPOP.transform.Find( "close" ).GetComponent<UISprite>();

        m_POPMax        = transform.Find( "pop_max" ).GetComponent<UIPanel>();
         
        m_UIItemEffect  = m_UIItemChange.transform.Find( "effect" ).GetComponent<UISprite>();
    }

    /// <summary>
    /// Frame counter for the pop-in animation. 0 means finished; while it is above 0, the click
    /// handlers return at once.
    /// </summary>
    int m_OpenTimer = 0;

    /// <summary>
    /// Runs the pop-in scale and the coin-label dimming every frame. While m_UpgradeTimer is above
    /// 0 it also runs the upgrade animation; when idle it turns a pending back key into a close.
    /// </summary>
    void Update()
    {
        UpdateOpen();
        DrawBuyButtonInfo();

        if ( m_UpgradeTimer > 0 )
        {
            m_UpgradeTimer++;
            // Frame 2 switches to the single animation sprite. It shows the current item (stored
            // level Plus, sprite suffix Plus + 1) at y 25, with its stats, the OK button and the
            // prices hidden.
            if ( m_UpgradeTimer == 2 )
            {
                int Plus = DEF.GetHeroWeaponPlus( m_Weapon );
                m_TempStr.Remove( 0, m_TempStr.Length );
                if ( m_Weapon == DEF.WEAPON.SWORD )
                    m_TempStr.Append( "w_sword_" );
                else if ( m_Weapon == DEF.WEAPON.NECKLESS )
                    m_TempStr.Append( "neckless_" );
                else if ( m_Weapon == DEF.WEAPON.DEFENCE )
                    m_TempStr.Append( "defense_" );
                m_TempStr.Append( ( Plus + 1 ).ToString() );
                m_UIItemChange.spriteName = m_TempStr.ToString();
                m_UIItemChangeName.text = DEF_Balancing_Weapon.getName( m_Weapon, Plus );

                m_TempVec.Set( 0.0f, 25.0f, 0.0f );
                m_UIItemChange.transform.localPosition = m_TempVec;

                m_UIItemChangePercent.gameObject.SetActive( false );
                m_UIItemChangePlus.gameObject.SetActive( false );
                m_UIItemChangeOK.gameObject.SetActive( false );

                m_UICash.gameObject.SetActive( false );
                m_UICoin.gameObject.SetActive( false );

                m_UIItemChange.gameObject.SetActive( true );
                m_UIItem.gameObject.SetActive( false );
                m_UIItemAfter.gameObject.SetActive( false );
                m_UITitle.gameObject.SetActive( false );
            }
            else if ( m_UpgradeTimer > 20 && m_UpgradeTimer < 60 )
            {
                // Frames 21 to 59 shake the sprite by flipping x between -2 and 2 each frame.
                m_TempVec = m_UIItemChange.transform.localPosition;
                if ( m_UpgradeTimer % 2 == 0 )
                    m_TempVec.x = -2.0f;
                else
                    m_TempVec.x = 2.0f;
                m_UIItemChange.transform.localPosition = m_TempVec;
            }
            else if ( m_UpgradeTimer == 60 )
            {
                m_TempVec = m_UIItemChange.transform.localPosition;
                m_TempVec.x = 0.0f;
                m_UIItemChange.transform.localPosition = m_TempVec;
            }
            else if ( m_UpgradeTimer == 65 )
            {
                // Frame 65 swaps the sprite and labels to the new level. Plus here is the stored
                // level plus one, so stored level 3 shows sprite suffix 5 and LV.5.
                m_UIItemChangePercent.gameObject.SetActive( true );
                m_UIItemChangePlus.gameObject.SetActive( true );

                int Plus = DEF.GetHeroWeaponPlus( m_Weapon ) + 1;
                m_TempStr.Remove( 0, m_TempStr.Length );
                if ( m_Weapon == DEF.WEAPON.SWORD )
                    m_TempStr.Append( "w_sword_" );
                else if ( m_Weapon == DEF.WEAPON.NECKLESS )
                    m_TempStr.Append( "neckless_" );
                else if ( m_Weapon == DEF.WEAPON.DEFENCE )
                    m_TempStr.Append( "defense_" );
                m_TempStr.Append( ( Plus + 1 ).ToString() );
                m_UIItemChange.spriteName = m_TempStr.ToString();
                m_UIItemChangeName.text = DEF_Balancing_Weapon.getName( m_Weapon, Plus );

                m_TempStr.Remove( 0, m_TempStr.Length );
                if ( m_Weapon == DEF.WEAPON.SWORD )
                {
                    m_TempStr.Append( GLOBAL.WORD_ATTACK_POWER );
                    m_TempStr.Append( "\n" );
                    m_TempStr.Append( DEF_String.ShowShort( DEF_Balancing_Weapon.getSwordATT( Plus ).ToString() ) );
                }
                else if ( m_Weapon == DEF.WEAPON.NECKLESS )
                {
                    m_TempStr.Append( GLOBAL.WORD_ATTACK_SPD );
                    m_TempStr.Append( "\n+" );
                    m_TempStr.Append( DEF_Balancing_Weapon.getSPDString( Plus ).ToString() );
                    m_TempStr.Append( "%" );
                }
                else if ( m_Weapon == DEF.WEAPON.DEFENCE )
                {
                    m_TempStr.Append( GLOBAL.WORD_DUNGEON_TIME );
                    m_TempStr.Append( "\n" );
                    m_TempStr.Append( "+" );
                    // Defense shows ten percent per level index, so Plus 4 gives +40%.
                    m_TempStr.Append( Plus * 10 );
                    m_TempStr.Append( "%" );
                }
                m_UIItemChangePercent.text = m_TempStr.ToString();
                m_TempStr.Remove( 0, m_TempStr.Length );
                m_TempStr.Append( "LV." );
                m_TempStr.Append( ( Plus + 1 ).ToString() );
                m_UIItemChangePlus.text = m_TempStr.ToString();
            }

            // From frame 61 the effect fades by 0.02 per frame, so its alpha is 0.5 at frame 85
            // and 0 at frame 110.
            if ( m_UpgradeTimer > 60 )
            {
                m_UIItemEffect.color = UG.COLOR( 255, 255, 255 );
                float Alpha     = 1.0f - ( (float)(m_UpgradeTimer - 60) * 0.02f );
                m_UIItemEffect.alpha = Alpha;

                // Frames 110 to 140 raise the sprite 2 units per frame, 62 units over 31 frames.
                // At frame 141 the timer resets and the OK button appears so the player can
                // commit.
                if ( m_UpgradeTimer >= 110 )
                {
                    if ( m_UpgradeTimer <= 140 )
                    {
                        m_TempVec = m_UIItemChange.transform.localPosition;
                        m_TempVec.y += 2.0f;
                        m_UIItemChange.transform.localPosition = m_TempVec;
                    }
                    else
                    {
                        m_UpgradeTimer = 0; 
                        m_UIItemChangeOK.gameObject.SetActive( true );
                    }
                }
            }
            // Back-key presses during the animation are discarded.
            DEF.gBACKKEY = false;
        }
        else
        {
            // When idle, the back key commits and closes if the animation sprite is visible,
            // meaning an upgrade was started in this opening; otherwise it just hides the popup.
            if ( DEF.gBACKKEY == true )
            {
                if ( m_UIItemChange.gameObject.activeSelf )
                    OnClick_Close();
                else
                    OnClick_JustClose();
                DEF.gBACKKEY = false;
            }
        }
    }

    /// <summary>
    /// Fills the before and after views from the stored level. Level indexes are zero-based, while
    /// sprite suffixes and LV labels are one-based: stored level 0 shows suffix 1 and LV.1 before,
    /// and suffix 2 and LV.2 after.
    /// </summary>
    void RefreshInfo()
    {
        m_POPMax.gameObject.SetActive( false );

        int Plus = DEF.GetHeroWeaponPlus( m_Weapon );
        // When the next level would reach DEF_Balancing_Weapon.MAX, only the max panel is shown
        // and the prices are left unchanged.
        if ( Plus + 1 >= DEF_Balancing_Weapon.MAX( m_Weapon ) )
        {
            m_UIItemChange.gameObject.SetActive( false );
            m_POPMax.gameObject.SetActive( true );
            return;
        }
  
        m_Cash = DEF_Balancing_Weapon.getWeapon_UpCash( m_Weapon );
        m_UICash.text = DEF_String.ShowShort( m_Cash.ToString() );

        m_Coin = DEF_Balancing_Weapon.getWeapon_UpGold( m_Weapon );

        m_UICoin.gameObject.SetActive( true );
        // Resets the view left by a previous upgrade animation: the animation sprite is hidden,
        // the before and after views, title and close are shown, and the effect is made fully
        // transparent.
        m_UIItemChange.gameObject.SetActive( false );
        m_UIItem.gameObject.SetActive( true );
        m_UIItemAfter.gameObject.SetActive( true );
        m_UITitle.gameObject.SetActive( true );
        m_UIClose.gameObject.SetActive( true );
        
        m_UIItemEffect.alpha = 0.0f;

        m_TempStr.Remove( 0, m_TempStr.Length );
        if ( m_Weapon == DEF.WEAPON.SWORD )
            m_TempStr.Append( "w_sword_" );
        else if ( m_Weapon == DEF.WEAPON.NECKLESS )
            m_TempStr.Append( "neckless_" );
        else if ( m_Weapon == DEF.WEAPON.DEFENCE )
            m_TempStr.Append( "defense_" );
        m_TempStr.Append( ( Plus + 1 ).ToString() );
        m_UIItem.spriteName = m_TempStr.ToString();
        m_UIItemName.text = DEF_Balancing_Weapon.getName( m_Weapon, Plus );

        m_TempStr.Remove( 0, m_TempStr.Length );
        if ( m_Weapon == DEF.WEAPON.SWORD )
        {
            m_TempStr.Append( GLOBAL.WORD_ATTACK_POWER );
            m_TempStr.Append( "\n" );
            m_TempStr.Append( DEF_String.ShowShort( DEF_Balancing_Weapon.getSwordATT( Plus ).ToString() ) );
        }
        else if ( m_Weapon == DEF.WEAPON.NECKLESS )
        {
            m_TempStr.Append( GLOBAL.WORD_ATTACK_SPD );
            m_TempStr.Append( "\n+" );
            m_TempStr.Append( DEF_Balancing_Weapon.getSPDString( Plus ).ToString() );
            m_TempStr.Append( "%" );
        }
        else if ( m_Weapon == DEF.WEAPON.DEFENCE )
        {
            m_TempStr.Append( GLOBAL.WORD_DUNGEON_TIME );
            m_TempStr.Append( "\n" );
            m_TempStr.Append( "+" );
            m_TempStr.Append( Plus * 10 );
            m_TempStr.Append( "%" );
        }
        m_UIItemPercent.text = m_TempStr.ToString();
        m_TempStr.Remove( 0, m_TempStr.Length );
        m_TempStr.Append( "LV." );
        m_TempStr.Append( ( Plus + 1 ).ToString() );
        m_UIItemPlus.text = m_TempStr.ToString();

        m_TempStr.Remove( 0, m_TempStr.Length );
        if ( m_Weapon == DEF.WEAPON.SWORD )
            m_TempStr.Append( "w_sword_" );
        else if ( m_Weapon == DEF.WEAPON.NECKLESS )
            m_TempStr.Append( "neckless_" );
        else if ( m_Weapon == DEF.WEAPON.DEFENCE )
            m_TempStr.Append( "defense_" );
        m_TempStr.Append( ( Plus + 2 ).ToString() );
        m_UIItemAfter.spriteName = m_TempStr.ToString();
        m_UIItemAfterName.text = DEF_Balancing_Weapon.getName( m_Weapon, Plus + 1 );

        // The after stats use level index Plus + 1, the same values the animation shows at frame
        // 65.
        m_TempStr.Remove( 0, m_TempStr.Length );
        if ( m_Weapon == DEF.WEAPON.SWORD )
        {
            m_TempStr.Append( GLOBAL.WORD_ATTACK_POWER );
            m_TempStr.Append( "\n" );
            m_TempStr.Append( DEF_String.ShowShort( DEF_Balancing_Weapon.getSwordATT( Plus + 1 ).ToString() ) );
        }
        else if ( m_Weapon == DEF.WEAPON.NECKLESS )
        {
            m_TempStr.Append( GLOBAL.WORD_ATTACK_SPD );
            m_TempStr.Append( "\n+" );
            m_TempStr.Append( DEF_Balancing_Weapon.getSPDString( Plus + 1 ).ToString() );
            m_TempStr.Append( "%" );
        }
        else if ( m_Weapon == DEF.WEAPON.DEFENCE )
        {
            m_TempStr.Append( GLOBAL.WORD_DUNGEON_TIME );
            m_TempStr.Append( "\n" );
            m_TempStr.Append( "+" );
            m_TempStr.Append( ( Plus + 1 ) * 10 );
            m_TempStr.Append( "%" );
        }
        m_UIItemAfterPercent.text = m_TempStr.ToString();
        m_TempStr.Remove( 0, m_TempStr.Length );
        m_TempStr.Append( "LV." );
        m_TempStr.Append( ( Plus + 2 ).ToString() );
        m_UIItemAfterPlus.text = m_TempStr.ToString();
    }

    /// <summary>
    /// Dims the coin price to 20% opacity every frame while the balance is below m_Coin.
    /// </summary>
    void DrawBuyButtonInfo()
    {
        if ( DEF.Coin < m_Coin )
            m_UICoin.alpha = 0.2f;
        else
            m_UICoin.alpha = 1.0f;
    }

    /// <summary>
    /// Pop-in scale driven by m_OpenTimer, which Open sets to 1. Timer2 is 0 on the first frame.
    /// Values 0 to 5 scale from 0.98 up to 1.03, values 6 to 8 scale from 1.02 down to 1.00, and 9
    /// sets the scale to 1.0 and ends the animation, about ten frames in all.
    /// </summary>
    void UpdateOpen()
    {
        if ( m_OpenTimer > 0 )
        {
            m_OpenTimer++;

            int Timer2 = m_OpenTimer - 2;
            float fScale = 1.0f;
            if ( Timer2 < 6 )
            {
                fScale = 0.98f + ( (float)Timer2 * 0.01f );
            }
            else if ( Timer2 < 9 )
            {
                fScale = 1.02f - ( ( (float)(Timer2 - 6) * 0.01f ) );
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set( fScale, fScale, fScale );
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
}
