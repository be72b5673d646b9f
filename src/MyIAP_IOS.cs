/*
 * Connects the game to native iOS in-app purchase functions and applies their results. Purchases,
 * restores and setup go out through the three imported functions, and results come back as strings
 * to the public string-taking methods. The static gProductID must be set before BuyItem, and
 * SendTransactionID must store the transaction id before ResultBuyItem runs. That is because a
 * verified receipt forwards both values to MyIAP.BuyProductIOS. Restored items are matched by ID
 * prefix onto DEF VIP and skill fields, and pop_ios_recovery.gIng records which kind was restored.
 */
using UnityEngine;
using System.Runtime.InteropServices;    // IOS

public class MyIAP_IOS : MonoBehaviour
{
    /// <summary>
    /// BuyItem sends this product and MyIAP receives it after a verified receipt, so it must not
    /// change between the buy call and its result.
    /// </summary>
    public static string gProductID = string.Empty;

    private static MyIAP_IOS _instance;

    [DllImport("__Internal")]
    static extern void MyiOSInAppInit();
    [DllImport("__Internal")]
    static extern void MyiOSBuyItem( string strProductId );
    [DllImport("__Internal")]
    static extern void MyiOSRestoreCompletedTransactions();

    private string m_Log;
    /// <summary>
    /// SendTransactionID fills this field, and ResultBuyItem forwards whatever value is here. If
    /// that call has not come first, it holds null or a previous purchase's id.
    /// </summary>
    private string m_TransactionID;

    /// <summary>
    /// The first call creates a new GameObject carrying this component, and later calls return that
    /// same instance.
    /// </summary>
    public static MyIAP_IOS GetInstance()
    {
        if( _instance == null )
        {
            GameObject mMyIAP = new GameObject("MyIAP_IOS");
            _instance = mMyIAP.AddComponent<MyIAP_IOS>();
        }

        return _instance;
    }

    public void InAppInit()
    {
        MyiOSInAppInit();
    }

    public void BuyItem()
    {
        Debug.Log ("MyIAP_IOS : " + gProductID);

        // This needs a "UI Root" object with a "MyLoading" child. The overlay stays up until
        // PurchaseLoaded hides it or Verification reuses it for an error.
        GameObject.Find ("UI Root").transform.Find ("MyLoading").gameObject.SetActive (true);
        GameObject.Find ("UI Root").transform.Find ("MyLoading").GetComponent<MyLoading>().Loading ();

        MyiOSBuyItem( gProductID );
    }
    public void PurchaseLoaded(string strResult)
    {
        GameObject.Find ("UI Root").transform.Find ("MyLoading").gameObject.SetActive (false);
    }

    public void SendTransactionID(string strResult)
    {
        Debug.Log (" ################# Unity : m_TransactionID ################# : " + strResult);
        m_TransactionID = strResult;
    }

    public void ResultBuyItem(string strResult)
    {
        // These two marker strings mean there is no receipt; any other string is treated as
        // receipt data and posted to the server.
        if( strResult.Equals("cancelIAP") || strResult.Equals("faileIAP") )
        {
            Debug.Log (" ################# IOS Manager : Cancle IAP ################# : ");
        }
        else
        {
            Debug.Log (" ################# IOS Manager : Buy IAP ################# : ");

            WWWForm form = new WWWForm ();
            form.AddField ("page",   "sc_inappcheck_ios");
            form.AddField ("receipData", strResult);

            // An empty id or phone value is sent as the placeholder "_EMPTY" rather than as an
            // empty field.
            if (DEF.gRankingID.Length < 1) form.AddField ("id", "_EMPTY");
            else                             form.AddField ("id", DEF.gRankingID);

            if (DEF_DEVICE.gTEL.Length < 1)  form.AddField ("tel", "_EMPTY");
            else                             form.AddField ("tel", DEF_DEVICE.gTEL);

			form.AddField ("package", RootInit.IOS_PACKAGE_NAME );
            WWW www = new WWW("http://test-gate.example/sc_gate_ver2", form);

            // This spins until the request completes, so the method does not return until the
            // server has answered or failed.
            while( www.isDone == false )
            ;

            if (string.IsNullOrEmpty(www.error))
            {
                string txt = www.text;
                // Only a reply beginning with "SUCCESS$" grants the product; an error or any other
                // reply ends here with nothing granted.
                if( txt.StartsWith("SUCCESS$") == true )
                {
                    MyIAP.GetInstance().BuyProductIOS( gProductID, m_TransactionID );
                }
            }
            else
            {
            }
        }
    }

    public void Verification(string nMsg)
    {
        GameObject.Find ("UI Root").transform.Find ("MyLoading").gameObject.SetActive (true);
        GameObject.Find ("UI Root").transform.Find ("MyLoading").GetComponent<MyLoading>().Error (nMsg);
    }

    public void RestoreCompletedTransactions()
    {
        MyiOSRestoreCompletedTransactions();
    }

    public void ResultRestoreItem(string strRestoreItemId)
    {

        // The input is expected as "itemId#transactionId". For example, "IOS_VIP_VIDEO#T1" yields
        // tItemID "IOS_VIP_VIDEO" and tTransactID "T1". A string without '#' makes tIdList[1]
        // throw.
        string[] tIdList     = strRestoreItemId.Split('#');
        string   tItemID     = tIdList[0];
        string   tTransactID = tIdList[1];

        SetLog( "tItemID : [" + tItemID + "]" );
        SetLog( "tTransactionID : [" + tTransactID + "]" );
        // 0 : CASH , 1 : SOUL , 2 : RUBY

        pop_ios_recovery.gIng = -1;

        // gIng stays -1 when no branch matches; otherwise it is 0 for cash, 1 soul, 2 ruby, 3
        // skill VIP and 4 video VIP. The _UPGRADE checks must come first, because
        // StartsWith("IOS_EVERYDAY_CASH") also matches "IOS_EVERYDAY_CASH_UPGRADE".
        if( tItemID.Equals( "IOS_EVERYDAY_CASH_UPGRADE" ) || tItemID.StartsWith( "IOS_EVERYDAY_CASH_UPGRADE" ) )
        {
            SetLog( "IOS_EVERYDAY_CASH" );
            pop_ios_recovery.gIng = 0;
            // Any value below 100 is replaced with the fixed upgrade value and its timer is reset.
            // Values of 100 or more are left unchanged.
            if (DEF.gVIP < 100) 
            {
                DEF.gVIP = 1011101;
                DEF.gCashVIPTime = 0;
            }
        }
        else if( tItemID.Equals( "IOS_EVERYDAY_SOUL_UPGRADE" ) || tItemID.StartsWith( "IOS_EVERYDAY_SOUL_UPGRADE" ) )
        {
            SetLog( "IOS_EVERYDAY_SOUL" );
            pop_ios_recovery.gIng = 1;
            if (DEF.gVIPSoul < 100) 
            {
                DEF.gVIPSoul = 2022202;
                DEF.gSoulVIPTime = 0;
            }
        }
        else if( tItemID.Equals( "IOS_EVERYDAY_RUBY_UPGRADE" ) || tItemID.StartsWith( "IOS_EVERYDAY_RUBY_UPGRADE" ) )
        {
            SetLog( "IOS_EVERYDAY_RUBY" );
            pop_ios_recovery.gIng = 2;
            if (DEF.gVIPRuby < 100) 
            {
                DEF.gVIPRuby = 3033303;
                DEF.gRubyVIPTime = 0;
            }
        }
        else if( tItemID.Equals( "IOS_EVERYDAY_CASH" ) || tItemID.StartsWith( "IOS_EVERYDAY_CASH" ) )
        {
            SetLog( "IOS_EVERYDAY_CASH" );
            pop_ios_recovery.gIng = 0;
            // The base restore applies only when the field is 0, so it never overwrites a base or
            // upgrade value.
            if (DEF.gVIP == 0) 
            {
                DEF.gVIP = 1;
                DEF.gCashVIPTime = 0;
            }
        }
        else if( tItemID.Equals( "IOS_EVERYDAY_SOUL" ) || tItemID.StartsWith( "IOS_EVERYDAY_SOUL" ) )
        {
            SetLog( "IOS_EVERYDAY_SOUL" );
            pop_ios_recovery.gIng = 1;
            if (DEF.gVIPSoul == 0) 
            {
                DEF.gVIPSoul = 1;
                DEF.gSoulVIPTime = 0;
            }
        }
        else if( tItemID.Equals( "IOS_EVERYDAY_RUBY" ) || tItemID.StartsWith( "IOS_EVERYDAY_RUBY" ) )
        {
            SetLog( "IOS_EVERYDAY_RUBY" );
            pop_ios_recovery.gIng = 2;
            if (DEF.gVIPRuby == 0) 
            {
                DEF.gVIPRuby = 1;
                DEF.gRubyVIPTime = 0;
            }
       }
       else if( tItemID.Equals( "SKILL_GREAT_VIP_RESTORE" ) || tItemID.StartsWith( "SKILL_GREAT_VIP_RESTORE" ) )
       {
            DEF.gSkillVIP = "SKILL_VIP";
            Datamanager.SkillStart( Datamanager.SKILL.ATT,   315360000);
            Datamanager.SkillStart( Datamanager.SKILL.SPEED, 315360000);
            Datamanager.SkillStart( Datamanager.SKILL.JEWEL, 315360000);
            Datamanager.SkillStart( Datamanager.SKILL.PET,   315360000);

            pop_ios_recovery.gIng = 3;
        } 
       else if( tItemID.Equals( "IOS_VIP_VIDEO" ) || tItemID.StartsWith( "IOS_VIP_VIDEO" ) )
       {
            DEF.gVideoVIP = -1;
            pop_ios_recovery.gIng = 4;
        }
        else
        {
        }
    }

    /// <summary>
    /// Only the latest message is kept for GetLog, and it is echoed to the Unity console.
    /// </summary>
    public void SetLog(string _strLog)
    {
        m_Log = _strLog;
        Debug.Log( m_Log );
    }

    public string GetLog()
    {
        return m_Log;
    }
}
