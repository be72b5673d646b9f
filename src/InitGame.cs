
/// <summary>
/// Start-up handling of the device's answer.
/// </summary>
public class InitGame
{
	/// <summary>
	/// Puts the phone value in the national form the server and the test-number checks use:
	/// "+821012345678" becomes "01012345678". Other values (device identifiers, numbers already in
	/// that form) are kept as they are.
	/// </summary>
	public static void DetectTel(string nTel)
	{
		if (nTel.StartsWith("+82"))
			nTel = "0" + nTel.Substring(3);

		DEF_DEVICE.gTEL = nTel;
	}
}
