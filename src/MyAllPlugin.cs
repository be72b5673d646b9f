using UnityEngine;

/// <summary>
/// The device's share, store, mail and web calls. Share and mail go through the Android plugin
/// (nothing happens off Android); the store and the community page open with Application.OpenURL.
/// </summary>
public class MyAllPlugin
{
	private static MyAllPlugin _instance;

	public static MyAllPlugin GetInstance()
	{
		if (_instance == null)
			_instance = new MyAllPlugin();
		return _instance;
	}

	/// <summary>
	/// The device's share sheet, with the store page of this build.
	/// </summary>
	public void Share()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("Share", DEF.ANDROID_URL);
	}

	/// <summary>
	/// Opens the store page to rate the game: the App Store on iPhone, otherwise the page that
	/// MyLicense chose for the market.
	/// </summary>
	public void Rate()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
			Application.OpenURL(DEF.IOS_URL);
		else
			Application.OpenURL(DEF.ANDROID_URL);
	}

	/// <summary>
	/// The device's mail composer for support, as Story.OnClick_Mail calls it.
	/// </summary>
	public void Email()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("SendEmail", DEF.ANDROID_URL);
	}

	/// <summary>
	/// Every caller passes 0, the maker's community page.
	/// </summary>
	public void GoMelnerenFacebookPage(int nPage)
	{
		Application.OpenURL(DEF.FACEBOOK_URL);
	}
}
