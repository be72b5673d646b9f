using UnityEngine;

/// <summary>
/// Device and build facts. MyLicense.SetDeviceInfo fills most of them from the device's answer
/// (Android version, phone, version code and name, GMT offset, package); screen_grade reads the
/// update codes from the server's sc_version5 reply.
/// </summary>
public class DEF_DEVICE
{
	public static string gANDROID_VERSION = string.Empty;

	/// <summary>
	/// The phone number, or a device identifier where there is none. The server keys the player's
	/// data by it.
	/// </summary>
	public static string gTEL = string.Empty;

	/// <summary>
	/// Numeric text: screen_intro parses it with int.Parse.
	/// </summary>
	public static string gVERSION_CODE = "0";
	public static string gVERSION_NAME = string.Empty;

	/// <summary>
	/// Offset such as "0900" or "-0500", once MyLicense has removed '+' and ':'.
	/// </summary>
	public static string gGMT = string.Empty;
	public static string gPackage = string.Empty;

	/// <summary>
	/// Game service ID of the signed-in player (Google Play or Game Center); empty when not signed
	/// in.
	/// </summary>
	public static string gGameID = string.Empty;

	// A version code below the force code must update; below the now code, an update is offered.
	public static int gForceUpdateCode = 0;
	public static string gForceUpdateCodeName = string.Empty;
	public static int gNowUpdateCode = 0;
	public static string gNowUpdateCodeName = string.Empty;

	/// <summary>
	/// The ID shown in the settings popup for support and recovery: the phone value that the
	/// player's data is kept under.
	/// </summary>
	public static string MAKE_ID
	{
		get { return gTEL; }
	}

	/// <summary>
	/// On iPhone a non-renewable product can only be restored on another device with a Game Center
	/// login. Without one, the warning opens on nPOP and false is returned, so the caller asks
	/// before buying. Everywhere else, and when signed in, it returns true.
	/// </summary>
	public static bool CheckNonRenewableProductRestore(pop nPOP)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer && gGameID.Length == 0)
		{
			nPOP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NON_RENEWABLE_RESTORE));
			return false;
		}
		return true;
	}
}
