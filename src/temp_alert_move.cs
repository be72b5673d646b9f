using UnityEngine;

/// <summary>
/// A temporary notice on the intro screen telling players the game has moved to another app
/// (DEF.ANDROID_ORIGINAL_URL). It shows only when m_Show is set on the object; when it shows, the
/// game does not start from the intro.
/// </summary>
public class temp_alert_move : MonoBehaviour
{
	/// <summary>
	/// Set in the scene when the notice is in force.
	/// </summary>
	public bool m_Show = false;

	/// <summary>
	/// Shows the notice if it is in force and reports whether it did.
	/// </summary>
	public bool Open()
	{
		if(!m_Show)
			return false;

		gameObject.SetActive(true);
		return true;
	}

	public void OnClick_Move()
	{
		Application.OpenURL(DEF.ANDROID_ORIGINAL_URL);
	}

	public void Init()
	{
		gameObject.SetActive(false);
	}
}
