/*
 * Swaps the two background sprites to the art for a map index, either at once or behind an overlay
 * fade. With nClear true, StartEffect fades the overlay in frame by frame, swaps the background
 * when the overlay is fully opaque, then fades it out. Each swap also publishes the map's name in
 * the static gMapName for other code. Awake looks up the overlay child and the two background
 * siblings, so StartEffect and ChangeBackGround need it to have run.
 */
using UnityEngine;
using System;

public class field_background_effect : MonoBehaviour {

    private UISprite m_UIEffect;
    private UISprite m_UIBackGround1;
    private UISprite m_UIBackGround2;

    /// <summary>
    /// Stays null until ChangeBackGround first runs with an index from 0 to 9; other indexes leave
    /// it unchanged.
    /// </summary>
    public static string gMapName = null;

    private int m_MapIndex;
    private int m_EffectTimer;
    /// <summary>
    /// Matches the ten indexes, 0 to 9, that ChangeBackGround handles.
    /// </summary>
    public const int MAP_COUNT = 10;


    public void StartEffect(int nMapIndex, bool nClear) {
        // Stored now but applied only at swap time, so another call during a fade changes which
        // map appears.
        m_MapIndex = nMapIndex;

        if (nClear) {
            // Setting the timer to 1 starts Update's frame count; the swap comes 20 frames later.
            m_EffectTimer = 1;
            m_UIEffect.alpha = 0f;
            m_UIEffect.gameObject.SetActive(true);
        }
        else {
            ChangeBackGround();
            m_UIEffect.gameObject.SetActive(false);
        }
    }


    private void Awake () {
        m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
        m_UIBackGround1 = transform.parent.Find("background1").GetComponent<UISprite>();
        m_UIBackGround2 = transform.parent.Find("background2").GetComponent<UISprite>();
    }


    private void Update () {
        if (m_EffectTimer > 0) {
            m_EffectTimer++;

            // The first Update raises the timer to 2, so nTimer starts at 0. For nTimer 0 to 19
            // alpha goes from 0 to 0.95; at 20 alpha is 1 and the swap happens. For 21 to 39 alpha
            // falls from 0.95 to 0.05, and at 40 the overlay hides and the count stops. The fade
            // lasts about 40 frames at any frame rate.
            int nTimer = m_EffectTimer - 2;

            if (nTimer < 20) {
                m_UIEffect.alpha = (float)nTimer * 0.05f;
            }
            else if (nTimer == 20) {
                m_UIEffect.alpha = 1f;
                ChangeBackGround();
            }
            else if (nTimer < 40) {
                m_UIEffect.alpha = 1f - (float)(nTimer - 20) * 0.05f;
            }
            else {
                m_UIEffect.alpha = 0f;
                m_UIEffect.gameObject.SetActive(false);
                m_EffectTimer = 0;
            }
        }
    }


    public void ChangeBackGround() {
        // Both sprites drop their atlas and a full garbage collection runs before the new atlas
        // loads, so these sprites no longer hold the previous atlas at that point.
        m_UIBackGround1.atlas = null;
        m_UIBackGround2.atlas = null;
        GC.Collect();

        if (Application.platform == RuntimePlatform.IPhonePlayer) {
        }

        // Each index loads one atlas into both sprites and picks a sprite by name. An index
        // outside 0 to 9 leaves both atlases null, because they were cleared above, and leaves
        // gMapName unchanged.
        if (0 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_forest", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_forest", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "forest";
            m_UIBackGround2.spriteName = "forest";
            gMapName = GLOBAL.MAP1;
        }
        else if (1 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_cemetery", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_cemetery", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "cemetery";
            m_UIBackGround2.spriteName = "cemetery";
            gMapName = GLOBAL.MAP2;
        }
        else if (2 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_desert", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_desert", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "desert";
            m_UIBackGround2.spriteName = "desert";
            gMapName = GLOBAL.MAP3;
        }
        else if (3 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_snow", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_snow", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "snow";
            m_UIBackGround2.spriteName = "snow";
            gMapName = GLOBAL.MAP4;
        }
        else if (4 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_greenhill", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_greenhill", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "greenhill";
            m_UIBackGround2.spriteName = "greenhill";
            gMapName = GLOBAL.MAP5;
        }
        else if (5 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_camping", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_camping", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "camping";
            m_UIBackGround2.spriteName = "camping";
            gMapName = GLOBAL.MAP6;
        }
        else if (6 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_stage6000", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_stage6000", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "stage600";
            m_UIBackGround2.spriteName = "stage600";
            gMapName = GLOBAL.MAP7;
        }
        else if (7 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_7000", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_7000", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "background_7000";
            m_UIBackGround2.spriteName = "background_7000";
            gMapName = GLOBAL.MAP8;
        }
        else if (8 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_stage8000", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_stage8000", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "background_8000";
            m_UIBackGround2.spriteName = "background_8000";
            gMapName = GLOBAL.MAP9;
        }
        else if (9 == m_MapIndex) {
            m_UIBackGround1.atlas = (UIAtlas)Resources.Load("atlas/background_stage9000", typeof(UIAtlas));
            m_UIBackGround2.atlas = (UIAtlas)Resources.Load("atlas/background_stage9000", typeof(UIAtlas));

            m_UIBackGround1.spriteName = "background_9000";
            m_UIBackGround2.spriteName = "background_9000";
            gMapName = GLOBAL.MAP10;
        }

        // The 962 by 1280 size is reapplied after every swap, including for an unmatched index.
        m_UIBackGround1.width = 962;
        m_UIBackGround1.height = 1280;
        m_UIBackGround2.width = 962;
        m_UIBackGround2.height = 1280;
    }
}
