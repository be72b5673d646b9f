/*
 * Cloud save and load popup that posts the game data to RootInit.SERVER_URL as a form.
 * OpenCloudSave and OpenCloudLoad show the matching panel and hide the status and alert labels.
 * The click handlers check MyGameCenter.gLogin, and for save a ranking ID, then show the
 * in-progress label and start a coroutine. StartMoveData uploads in SAVE mode. StartLoadData
 * fetches in LOAD mode, stores the reply under "gSave", reloads it through DEF.LOAD_DATA and sends
 * a LOAD_END post. Update sends the back key, DEF.gBACKKEY, to whichever panel or alert is showing
 * and then clears it.
 */
using UnityEngine;
using System.Collections;

using System;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using Boomlagoon.JSON;



public class pop_cloud : MonoBehaviour
{
    private motion_pop m_POP;

    private UILabel m_UILoad;
    private UILabel m_UISave;

    private UILabel m_UILoadTip;
    private UILabel m_UISaveTip;

    private UILabel m_UILoadSuccess;
    private UILabel m_UISaveSuccess;

    private UILabel m_UINetworkIng;
    private UILabel m_UINetworkError;

    private UILabel m_UIAlertNeedGoogleID;
    private UILabel m_UIAlertNoData;
    private UILabel m_UIAlertDiffUser;
    private UILabel m_UIAlertDiffUserMail;

    /// <summary>
    /// Shown when the ranking ID is too short to save; OnClick_CloseAlertNeedID hides it.
    /// </summary>
    private UILabel m_POPNeedID;


    public void OpenCloudSave()
    {
        MyGameCenter.SetUserID();

        gameObject.SetActive(true);
        m_POP.Play();

        // Each open resets what is visible so that a result from a previous run does not stay on
        // screen: only the save panel shows.
        m_UISave.gameObject.SetActive(true);
        m_UILoad.gameObject.SetActive(false);

        m_UILoadSuccess.gameObject.SetActive(false);
        m_UISaveSuccess.gameObject.SetActive(false);
        m_UINetworkIng.gameObject.SetActive(false);
        m_UINetworkError.gameObject.SetActive(false);

        m_UIAlertNeedGoogleID.gameObject.SetActive(false);
        m_UIAlertNoData.gameObject.SetActive(false);
        m_UIAlertDiffUser.gameObject.SetActive(false);



        // When logged in, the Play Games user ID is compared with the stored
        // DEF.gGooglePlayGameID; on a mismatch the different-user alert is shown, and saving can
        // still go on.
        if (MyGameCenter.gLogin == false)
        {
            m_UIAlertNeedGoogleID.gameObject.SetActive(true);
        }
        else
        {
            String strLast = "ID";
            strLast = ((PlayGamesPlatform)Social.Active).GetUserId();
            if (!strLast.Equals(DEF.gGooglePlayGameID))
            {
                m_UIAlertDiffUser.gameObject.SetActive(true);

                // A stored mail that starts with "(change)" hides the mail label; any other value
                // is shown in it.
                if(DEF.gGooglePlayMail.StartsWith("(change)"))
                {
                    m_UIAlertDiffUserMail.gameObject.SetActive(false);
                }
                else
                {
                    m_UIAlertDiffUserMail.gameObject.SetActive(true);
                    m_UIAlertDiffUserMail.text = DEF.gGooglePlayMail;
                }
                
            }
        }



        // The texts are assigned again from GLOBAL on every open, as they are in Awake and after a
        // login attempt.
        m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
        m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
        m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
        m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;
    }




    public void OnClick_Save()
    {
        if (MyGameCenter.gLogin == false)
        {
            m_UIAlertNeedGoogleID.gameObject.SetActive(true);
            return;
        }

        // The ranking ID must have at least three characters; "ab" shows pop_need_id and nothing
        // is posted.
        if (DEF.gRankingID.Length < 3)
        {
            m_POPNeedID.gameObject.SetActive(true);
            return;
        }


        // The local saves run before the upload starts and are kept even if the post fails.
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        // The in-progress label stays until the request finishes; the coroutine then hides it
        // whatever the result.
        m_UINetworkIng.gameObject.SetActive(true);
        StartCoroutine(StartMoveData());

        

    }

    public void OnClick_CloseAlertNeedID()
    {
        m_POPNeedID.gameObject.SetActive(false);
    }


    public void OnClick_Save_Cancel()
    {
        gameObject.SetActive(false);
        m_UISave.gameObject.SetActive(false);
    }



    /// <summary>
    /// Unlike the save panel, this does no user ID comparison; only the login state is checked, on
    /// OnClick_Load.
    /// </summary>
    public void OpenCloudLoad()
    {
        MyGameCenter.SetUserID();

        gameObject.SetActive(true);
        m_POP.Play();

        m_UILoad.gameObject.SetActive(true);
        m_UISave.gameObject.SetActive(false);

        m_UILoadSuccess.gameObject.SetActive(false);
        m_UISaveSuccess.gameObject.SetActive(false);
        m_UINetworkIng.gameObject.SetActive(false);
        m_UINetworkError.gameObject.SetActive(false);

        m_UIAlertNeedGoogleID.gameObject.SetActive(false);
        m_UIAlertNoData.gameObject.SetActive(false);
        m_UIAlertDiffUser.gameObject.SetActive(false);

        m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
        m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
        m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
        m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;

    }


    /// <summary>
    /// Loading needs no ranking ID length check, but the ranking ID is still sent with the request.
    /// </summary>
    public void OnClick_Load()
    {
        if (MyGameCenter.gLogin == false)
        {
            m_UIAlertNeedGoogleID.gameObject.SetActive(true);
            return;
        }

        m_UINetworkIng.gameObject.SetActive(true);
        StartCoroutine(StartLoadData());


    }

    public void OnClick_Load_Cancel()
    {
        gameObject.SetActive(false);
        m_UILoad.gameObject.SetActive(false);
    }


    public void OnClick_Restart()
    {
        // Passes "RestartGame" with an empty argument to the Android plugin's CallJavaFunc.
        MyAndroidPlugin.GetInstance().CallJavaFunc("RestartGame", string.Empty);
    }

    public void OnClick_Off()
    {
        Application.Quit();
    }


    public void OnClick_NetworkError()
    {
        gameObject.SetActive(false);
        m_UINetworkError.gameObject.SetActive(false);
    }


    /// <summary>
    /// Closes the popup first and then starts the login for iOS or Android; on any other platform
    /// the popup only closes.
    /// </summary>
    public void OnClick_AlertNeedGoogleID()
    {
        gameObject.SetActive(false);
        m_UIAlertNeedGoogleID.gameObject.SetActive(false);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            MyGameCenter.LoginGameCenter_IOS();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            MyGameCenter.LoginGameCenter_Android();
        }


        m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
        m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
        m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
        m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;
    }

    public void OnClick_AlertNoData()
    {
        gameObject.SetActive(false);
        m_UIAlertNoData.gameObject.SetActive(false);
    }

    public void OnClick_AlertDiffUser()
    {
        gameObject.SetActive(false);
        m_UIAlertDiffUser.gameObject.SetActive(false);
    }


    //==========================================================//
    void Awake()
    {
        m_POP = transform.Find("pop").GetComponent<motion_pop>();
        m_UILoad = transform.Find("pop").Find("load").GetComponent<UILabel>();
        m_UISave = transform.Find("pop").Find("save").GetComponent<UILabel>();
        m_UILoadTip = m_UILoad.transform.Find("tip").GetComponent<UILabel>();
        m_UISaveTip = m_UISave.transform.Find("tip").GetComponent<UILabel>();

        m_UILoadSuccess = transform.Find("pop").Find("load_success").GetComponent<UILabel>();
        m_UISaveSuccess = transform.Find("pop").Find("save_success").GetComponent<UILabel>();

        m_UINetworkIng = transform.Find("pop").Find("network_ing").GetComponent<UILabel>();
        m_UINetworkError = transform.Find("pop").Find("network_error").GetComponent<UILabel>();

        m_UIAlertNeedGoogleID = transform.Find("pop").Find("alert_need_googleid").GetComponent<UILabel>();
        m_UIAlertNoData = transform.Find("pop").Find("alert_no_data").GetComponent<UILabel>();
        m_UIAlertDiffUser = transform.Find("pop").Find("alert_diffrent_user").GetComponent<UILabel>();
        m_UIAlertDiffUserMail = m_UIAlertDiffUser.transform.Find("login_id").GetComponent<UILabel>();

        m_POPNeedID = transform.Find("pop").Find("pop_need_id").GetComponent<UILabel>();


        m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
        m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
        m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
        m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;
    }


    void Update()
    {
        // Each check is separate, so more than one handler can run for one press. The load and
        // save panels are not cancelled while their success label shows. The flag is cleared at
        // the end so that one press is handled once.
        if(DEF.gBACKKEY)
        {
            if (m_UILoad.gameObject.activeSelf == true && m_UILoadSuccess.gameObject.activeSelf == false)
            {
                OnClick_Load_Cancel();
            }

            if (m_UISave.gameObject.activeSelf == true && m_UISaveSuccess.gameObject.activeSelf == false)
            {
                OnClick_Save_Cancel();
            }

            if (m_UINetworkError.gameObject.activeSelf == true)
            {
                OnClick_NetworkError();
            }

            if (m_UIAlertNeedGoogleID.gameObject.activeSelf == true)
            {
                OnClick_AlertNeedGoogleID();
            }

            if (m_UIAlertNoData.gameObject.activeSelf == true)
            {
                OnClick_AlertNoData();
            }

            if (m_UIAlertDiffUser.gameObject.activeSelf == true)
            {
                OnClick_AlertDiffUser();
            }

            DEF.gBACKKEY = false;
        }
    }


    /// <summary>
    /// Posts the save data and waits by yielding one frame at a time until the request is done.
    /// </summary>
    private IEnumerator StartMoveData()
    {
        DEF.DEBUG("StartMoveData : " + DEF.getSaveData().Length);

        WWWForm form = new WWWForm();
        form.AddField("page", "sc_movedata3");
        form.AddField("googleid", DEF.gGooglePlayGameID);
        form.AddField("rankid", DEF.gRankingID);
        form.AddField("version", DEF_DEVICE.gVERSION_CODE);
        form.AddField("data", DEF.getSaveData());
        // The local clock, formatted as year-month-day-hour-minute-second separated by dashes.
        form.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
        form.AddField("mode", "SAVE");



        WWW www = new WWW(RootInit.SERVER_URL, form);
        while (www.isDone == false) yield return null;

        m_UINetworkIng.gameObject.SetActive(false);


        // A null error means the request itself completed. The body "OK" is success, "FALSE_DATA@"
        // carries a message to show, any other body shows the generic error with "(1)", and a
        // transport error shows it with "(2)".
        if (www.error == null)
        {
            if (www.text.Equals("OK"))
            {
                DEF.DEBUG("[##########] velmebex save success " + www.text);

                MyGameCenter.gResetPOP = true;

                // After a successful upload the in-memory save string is emptied, that empty
                // string is written under "gSave", and the device save runs.
                DEF.gSaveData = string.Empty;
                EncryptedPlayerPrefs.SetString("gSave", DEF.gSaveData);

                DEF.SAVE_DEVICE();

                m_UISaveSuccess.gameObject.SetActive(true);
            }
            else if (www.text.StartsWith("FALSE_DATA@"))
            {
                // Only the prefix is removed, so "FALSE_DATA@Too old" shows "Too old".
                m_UINetworkError.text = www.text.Replace("FALSE_DATA@", string.Empty);
                m_UINetworkError.gameObject.SetActive(true);
            }
            else
            {
                DEF.DEBUG("[##########] velmebex save error : " + www.text);

                m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "(1)";
                m_UINetworkError.gameObject.SetActive(true);
            }

        }
        else
        {
            DEF.DEBUG("[##########] velmebex load error : " + www.error);

            m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "(2)";
            m_UINetworkError.gameObject.SetActive(true);
        }



        yield return null;
    }


    /// <summary>
    /// Asks the server for the stored data in LOAD mode and applies the reply to the local game
    /// state when it is not one of the known failure bodies.
    /// </summary>
    private IEnumerator StartLoadData()
    {
        WWWForm form = new WWWForm();
        form.AddField("page", "sc_movedata3");
        form.AddField("googleid", DEF.gGooglePlayGameID);
        form.AddField("rankid", DEF.gRankingID);
        form.AddField("data", string.Empty);
        form.AddField("version", DEF_DEVICE.gVERSION_CODE);
        form.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
        form.AddField("mode", "LOAD");

        WWW www = new WWW(RootInit.SERVER_URL, form);
        while (www.isDone == false) yield return null;

        m_UINetworkIng.gameObject.SetActive(false);

        if (www.error == null)
        {
            // NOUSER and NODATA both show the same no-data alert.
            if (www.text.Equals("NOUSER"))
            {
                DEF.DEBUG("[##########] velmebex load fail nouser");
                m_UIAlertNoData.gameObject.SetActive(true);
            }
            else if (www.text.Equals("NODATA"))
            {
                DEF.DEBUG("[##########] velmebex load fail nodata");
                m_UIAlertNoData.gameObject.SetActive(true);
            }
            else if (www.text.StartsWith("UPGRADE@"))
            {
                // Any reply beginning with "UPGRADE@" shows the need-update text; the rest of the
                // reply is not used.
                m_UINetworkError.gameObject.SetActive(true);
                m_UINetworkError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_UPDATE);
            }
            else
            {
                DEF.DEBUG("[##########] velmebex load success " + www.text);

                MyGameCenter.gResetPOP = true;

                // Any other body is treated as save data: it is stored under "gSave" and the
                // device save runs before LOAD_DATA(null) applies it.
                EncryptedPlayerPrefs.SetString("gSave", www.text);

                DEF.SAVE_DEVICE();

                DEF.LOAD_DATA(null);

                WWWForm formLoadEnd = new WWWForm();
                formLoadEnd.AddField("page", "sc_movedata3");
                formLoadEnd.AddField("googleid", DEF.gGooglePlayGameID);
                formLoadEnd.AddField("rankid", DEF.gRankingID);
                formLoadEnd.AddField("version", DEF_DEVICE.gVERSION_CODE);
                formLoadEnd.AddField("data", string.Empty);
                formLoadEnd.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
                formLoadEnd.AddField("mode", "LOAD_END");
                // This request is started but never waited on or read; the success label appears
                // right away.
                WWW www2 = new WWW(RootInit.SERVER_URL, formLoadEnd); //only save server log

                m_UILoadSuccess.gameObject.SetActive(true);
            }
        }
        else
        {
            Debug.Log("[##########] velmebex load error : " + www.error);

            // A transport error here shows the base message with no number suffix, unlike the save
            // path.
            m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR;
            m_UINetworkError.gameObject.SetActive(true);
        }

        yield return null;
    }
}
