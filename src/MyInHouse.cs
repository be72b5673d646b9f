/*
 * Shows a cross-promotion banner and an animated smart icon for other apps. Awake fetches a
 * platform-specific list of '$'-separated "package+link+image" entries and stores them in
 * gBannerData. Each package is passed to the Android plugin's isPackageExisted or the imported iOS
 * function. CheckPackage_Call_From_AndroidLib ignores replies starting "installed", picks the
 * first package missing from the PlayerPrefs click list as the icon target, and starts one banner
 * load from a cached file or a download. DEF.LOAD is set when the banner shows, on any fetch or
 * parse failure, or after ten seconds in Update, which also animates the icon.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;    // IOS
using LitJson;

public class MyInHouse : MonoBehaviour
{
    /// <summary>
    /// This ensures that only one banner load starts, for the first handled package reply.
    /// </summary>
    private bool m_BannerMake = false;
    private UISprite m_Icon;
    private Vector3  m_TempVec;
    private int      m_PADPos;
    /// <summary>
    /// This stays null until a package is chosen, and ShowIcon does nothing while it is null.
    /// </summary>
    private string   SMART_INHOUSE_URL = null;
    private string   PACKAGE_NAME = null;
    private string[] m_LinkList;      // BANNER URL 심기
    private string[] m_ClickedList;   // DONT TOUCH IT!!
    /// <summary>
    /// This is set once the smart icon is clicked, and keeps ShowIcon inert for the rest of this
    /// object's life.
    /// </summary>
    private bool     m_ClickBanner;

	//홍보페이지
	public static string[,] gBannerData;

    [DllImport("__Internal")]
    static extern void MyiOSisPackageExisted(string nPackage);

    void Awake()
    {
        // This requires a child named "icon" with a UISprite. On platforms other than Android and
        // iPhone, nothing is fetched and loading is marked done at once.
        m_Icon = transform.Find ("icon").GetComponent<UISprite>();

        if( Application.platform == RuntimePlatform.Android ) {
            WWW www = new WWW(DEF.ANDROID_SMART_CHECK_URL);
            StartCoroutine(WaitForRequest(www));
        } else if( Application.platform == RuntimePlatform.IPhonePlayer ) {
            WWW www = new WWW(DEF.IOS_SMART_CHECK_URL);
            StartCoroutine(WaitForRequest(www));
        }else {
            DEF.LOAD = true;
        }
    }

    void Start()
    {
        HiddenIcon ();
    }

    private IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            DEF.DEBUG("WWW Ok! Smart InHouse Packet: " + www.text);
            try
            {
                PACKAGE_NAME = null;
                SMART_INHOUSE_URL = null;
                m_ClickedList = null;
                if( PlayerPrefs.HasKey ("Clicked_List") )
                {
                    string tClickedList = PlayerPrefs.GetString ("Clicked_List");
                    DEF.DEBUG( "############## 1. GET PACKAGE CLICKED LIST ############# [" + tClickedList + "]" );
                    // The stored list is '$'-joined with a trailing '$'. Splitting it therefore
                    // yields a final empty entry that never matches a package.
                    m_ClickedList = tClickedList.Split('$');
                }
                else
                {
                    DEF.DEBUG( "############## HAVE NOT CLICKED LIST #############" );
                }
                // All spaces and newlines are removed, so no field in the list can contain a
                // space.
                string tString = www.text.Replace(" ",string.Empty);
                tString = tString.Replace("\n",string.Empty);
                DEF.DEBUG("WWW Ok! Smart InHouse Re Packet: " + tString);        

                // Empty data marks loading done, but parsing continues. The empty string splits
                // into one empty entry, which has fewer than three parts and ends the loop.
                if( tString.Length < 1 )
                {
                    Debug.Log ("[MyInHouse] ################### Data Empty " + www.error);
                    DEF.LOAD = true;
                }
                m_LinkList = tString.Split('$');

				gBannerData = new string[m_LinkList.Length, 3];
                                
                for (int i = 0; i < m_LinkList.Length; i++) {
                    DEF.DEBUG("PACKAGE : " + m_LinkList[i]);
                    string[] m_LinkData  = m_LinkList [i].Split ('+');
                    // An entry with fewer than three '+' parts stops parsing, so entries after a
                    // malformed one are never checked or stored.
                    if( m_LinkData.Length < 3 )
                    {
                        Debug.Log ("[MyInHouse] ################### break ");
                        break;
                    }

					gBannerData[i,0] = m_LinkData[0];
					gBannerData[i,1] = m_LinkData[1];
					gBannerData[i,2] = m_LinkData[2];

                    Debug.Log("[MyInHouse] ################### " + i);
                    if( Application.platform == RuntimePlatform.Android ) {
                        // On Android, only packages starting with "com" are checked; on iPhone,
                        // every entry is checked.
                        if (gBannerData[i,0].StartsWith ("com")) {
                            string nPackage = gBannerData[i,0];
                            MyAndroidPlugin.GetInstance().CallJavaFunc("isPackageExisted",nPackage);;
                        }
                    } else if( Application.platform == RuntimePlatform.IPhonePlayer ) {
                        string nPackage = gBannerData[i,0];
                        MyiOSisPackageExisted(nPackage);
                    }
                }
            }
            catch( System.Exception e )
            {
                // Any exception during parsing sets DEF.LOAD, just as a network error does.
                Debug.Log ("[MyInHouse] ################### Exception : " + e);
                DEF.LOAD = true;
            }
        }
        else
        {
            Debug.Log("[MyInHouse] ################### WWW Error: "+ www.error);
            DEF.LOAD = true;
        }
    }

    private bool FindPackage_FromClickList(string nPackage)
    {
        if( m_ClickedList == null ) return false;
        for (int i = 0; i < m_ClickedList.Length; i++) {
            if( m_ClickedList[i] == nPackage ) return true;
        }
        return false;
    }

    void Update()
    {
        DrawIcon ();
    }
    
    /// <summary>
    /// This is set once a banner is shown, and cleared when the banner is clicked or closed.
    /// </summary>
    public static bool gShowBanner = false;
    private float m_Frame = 0.0f;
    private int  m_Timer = 0;
    /// <summary>
    /// The icon animation advances one step each time more than 0.03 s has built up. After ShowIcon
    /// sets m_Timer to 1, steps 2 to 6 slide x from -275 to -115, minus m_PADPos, at y 290. Steps 7
    /// and 8 ease x on to -120 and -125. From step 9 on, the position holds while the sprite cycles
    /// by m_Timer / 4 % 4: steps 9–11 show smartbanner3, 12–15 smartbanner4 and 16–19 smartbanner1.
    /// Every sprite after the first is held for four steps.
    /// </summary>
    private void DrawIcon()
    {
        CheckBannerWait();

        if( m_Timer > 0 )
        {
            m_Frame += Time.deltaTime;
            if( m_Frame > 0.03f )
            {
                m_Frame = 0.0f;
            }
            else return;

            if( m_Timer > 0 )
            {
                m_Timer++;
                if( m_Timer < 7 )
                {
                    m_TempVec.Set(-315 + (40 * (m_Timer-1)) - m_PADPos, 290, 0);
                }
                else if( m_Timer < 9 )
                {
                    m_TempVec.Set(-115 - (5 * (m_Timer-6)) - m_PADPos, 290, 0);
                }
                else
                {
                    int nIndex = m_Timer / 4 % 4;
                    if( nIndex == 0 ) m_Icon.spriteName = "smartbanner1";
                    else if( nIndex == 1 ) m_Icon.spriteName = "smartbanner2";
                    else if( nIndex == 2 ) m_Icon.spriteName = "smartbanner3";
                    else if( nIndex == 3 ) m_Icon.spriteName = "smartbanner4";
                }
                m_Icon.gameObject.transform.localPosition = m_TempVec;
            }
        }
    }

    public void HiddenIcon()
    {
        m_Icon.gameObject.SetActive( false );
    }

    public void ShowIcon()
    {
        // The icon starts only if there has been no click this session and a target package has
        // been chosen. On a pad layout, everything shifts 40 units left.
        if( m_ClickBanner == false && SMART_INHOUSE_URL != null )
        {
            MyIgaw.Log_Retention( "my_banner_click_smart" );
            m_Timer = 1;
            if( DEF.gPAD == true ) m_PADPos = 40;
            else m_PADPos = 0;
            m_TempVec.Set(-250 - m_PADPos, 0, 0);
            m_Icon.gameObject.transform.localPosition = m_TempVec;
            m_Icon.gameObject.SetActive( true );
        }
    }

    public void OnClick_Banner()
    {   
        gShowBanner = false;
        MyIgaw.Log_Retention( "my_banner_click_banner" );
        // DEF.BANNER_URL holds the link of the package whose banner was loaded.
        Application.OpenURL (DEF.BANNER_URL);
    }

    public void OnClick_BannerClose()
    {   
        gShowBanner = false;
        transform.Find ("Banner").gameObject.SetActive (false);
    }
    
    public void OnClick_SmartBanner()
    {
        // This acts only while the icon is visible, then appends PACKAGE_NAME and '$' to the
        // stored list, so "pkgA$" becomes "pkgA$pkgB$". Hiding the icon and m_ClickBanner keep it
        // from running twice in one session.
        if( m_Icon.gameObject.activeSelf == true )
        {
            MyIgaw.Log_Retention( "my_banner_click_smart" );
            Application.OpenURL (SMART_INHOUSE_URL);
            m_ClickBanner= true;
            HiddenIcon ();
            string tClickedList = PACKAGE_NAME + "$";
            if( PlayerPrefs.HasKey ("Clicked_List") )
            {
                tClickedList = PlayerPrefs.GetString ("Clicked_List");
                tClickedList = tClickedList + PACKAGE_NAME + "$";
            }
            DEF.DEBUG( "############## MAKE CLICKED LIST ############# " + tClickedList );
            PlayerPrefs.SetString ("Clicked_List", tClickedList );
        }
    }

    private float gLoadWait = 0;
    /// <summary>
    /// DEF.LOAD is forced after ten seconds of accumulated frame time while it is still false.
    /// </summary>
    private void CheckBannerWait()
    {
        if( DEF.LOAD == false )
        {
            gLoadWait += Time.deltaTime;
            if( gLoadWait > 10.0f ) 
            {
                DEF.LOAD = true;
                DEF.DEBUG( "[MyInHouse] ############## NO MORE WAIT BANNER ############# " );
            }
        }
    }

    private void CheckPackage_Call_From_AndroidLib(string nResult)
    {
        // Any reply not starting with "installed" is taken to be the package name itself.
        if( nResult.StartsWith ("installed" ) )
        {
            DEF.DEBUG( "############## PACKAGE Already Installed !!!!! ############# " + nResult );
            return;
        }
        else
        {
            // Replies are handled only while no target is chosen. A clicked package leaves
            // PACKAGE_NAME null, so later replies can still be chosen. The banner, however, is
            // made for the first handled reply even if that package was clicked.
            if( PACKAGE_NAME == null )
            {
                if( FindPackage_FromClickList( nResult ) == false )
                {
                    PACKAGE_NAME = nResult;
                    SMART_INHOUSE_URL = GetUrl_By_Package ( PACKAGE_NAME );
                    DEF.DEBUG( "############## SMART INHOUSE SELECT START #############" );
                    DEF.DEBUG( "PACKAGE_NAME : " + PACKAGE_NAME );
                    DEF.DEBUG( "SMART_INHOUSE_URL : " + SMART_INHOUSE_URL );
                    DEF.DEBUG( "############## SMART INHOUSE SELECT END #############" );
                }
                else
                {
                    DEF.DEBUG( "############## PACKAGE Already Clicked !!!!! ############# " + nResult );
                }
                if( m_BannerMake == false )
                {
                    m_BannerMake = true;
                    DEF.BANNER_URL = GetUrl_By_Package(nResult);
                    string nBannerURL = GetBannerUrl_By_Package(nResult);
                    StartCoroutine(LoadBanner(nResult, nBannerURL));
                }
            }
        }
    }

    private IEnumerator LoadBanner(string nPackage, string nBannerURL)
    {
        DEF.DEBUG ("[MyInHouse] ################### Banner Download Start!!");

        // Banners are cached as the package name plus ".jpg" in persistent data, so a later run
        // loads the file and skips the download.
        string tDataPath = Application.persistentDataPath;
        string tFileName = tDataPath + "/" + nPackage + ".jpg";

        if (File.Exists(tFileName))
        {   
            DEF.DEBUG ("[MyInHouse] ################### Banner Load From FILE");
            byte[] tRawImage = File.ReadAllBytes(tFileName);
            Texture2D tTexTmp = new Texture2D(1024,1024, TextureFormat.RGB24, false);
            tTexTmp.LoadImage(tRawImage);  
            tRawImage = null;
            transform.Find ("Banner").GetComponent<UITexture>().mainTexture = tTexTmp;
        }
        else
        {
            DEF.DEBUG ("[MyInHouse] ################### Banner Load From WWW ( and make file )");
            WWW mWWW = new WWW(nBannerURL);
            yield return mWWW;
            // A download error marks loading done and leaves the banner hidden.
            if (!string.IsNullOrEmpty(mWWW.error))
            {
                Debug.Log("[MyInHouse] ################### Banner WWW Error: " + mWWW.error);
                DEF.LOAD = true;
                yield break;
            }
            Texture2D texTmp = new Texture2D(1024,1024, TextureFormat.RGB24, false);
            mWWW.LoadImageIntoTexture(texTmp);
            transform.Find ("Banner").GetComponent<UITexture>().mainTexture = texTmp;

            byte[] rawImage = texTmp.EncodeToJPG();
            File.WriteAllBytes(tFileName, rawImage);
            rawImage = null;
        }

        DEF.DEBUG ("[MyInHouse] ################### Banner Download End!!");
        // The banner becomes visible, and DEF.LOAD is set, only after a texture is in place.
        gShowBanner = true;
        transform.Find ("Banner").gameObject.SetActive (true);
        MyIgaw.Log_Retention( "my_banner_click_banner" );
        DEF.LOAD = true;
    }

    private string GetUrl_By_Package(string nPackage)
    {
        // This returns field 1 of the first entry that starts with the package name, or
        // "error_url" when none matches. A shorter package name can therefore match an earlier
        // entry for a longer one.
        for (int i = 0; i < m_LinkList.Length; i++) 
        {
            if( m_LinkList[i].StartsWith (nPackage ) )
            {
                string[] m_LinkData  = m_LinkList [i].Split ('+');
                DEF.DEBUG( "[MyInHouse] ################### GetUrl_By_Package : " + m_LinkData[1] );
                return m_LinkData[1];
            }
        }
        return "error_url";
    }
    
    private string GetBannerUrl_By_Package(string nPackage)
    {
        // This uses the same prefix search as GetUrl_By_Package but returns field 2, or
        // "error_banner_url" when nothing matches.
        for (int i = 0; i < m_LinkList.Length; i++) 
        {
            if( m_LinkList[i].StartsWith (nPackage ) )
            {
                string[] m_LinkData  = m_LinkList [i].Split ('+');
                DEF.DEBUG( "[MyInHouse] ################### GetBannerUrl_By_Package : " + m_LinkData[2] );
                return m_LinkData[2];
            }
        }
        return "error_banner_url";
    }
}
