using UnityEngine;

/// <summary>
/// Ranking ID maker, shown by pop_ranking when the player has no ID. An ID is letters and digits
/// only, at least 3 of them (the tip's rule), and is asked of the server, which refuses one that
/// already exists:
///   page=sc_rankingid_make, id=<id>, phone=<DEF_DEVICE.gTEL>
///   reply "OK" when the ID is now the player's, "EXIST" when it is taken.
/// Once made, the ranking opens again, now with the ID.
/// </summary>
public class pop_ranking_id : MonoBehaviour {

	public const int ID_MIN_LENGTH = 3;

	pop_ranking		m_POPRanking;
	pop				m_POP;

	UIInput			m_UIInput;
	UILabel			m_UITip;

	public void Open() {
		gameObject.SetActive(true);

		m_UIInput.value = string.Empty;
		m_UITip.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_MAKE_ID_TIP);
	}

	public void OnClick_Close() {
		gameObject.SetActive(false);
		m_POPRanking.OnClick_Close();
	}

	public void OnClick_Make() {
		string tID = m_UIInput.value.Trim();

		if( !IsValidID( tID ) ) {
			m_POP.OpenByString( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_MAKE_ID_TIP) );
			return;
		}

		WWWForm tempPacket = new WWWForm ();
		tempPacket.AddField ("page", "sc_rankingid_make");
		tempPacket.AddField ("id", tID);
		tempPacket.AddField ("phone", DEF_DEVICE.gTEL);
		WWW tWWW = new WWW (RootInit.SERVER_URL, tempPacket);
		while (!tWWW.isDone) {}

		if( tWWW.error != null || string.IsNullOrEmpty( tWWW.text ) ) {
			m_POP.OpenByString( GLOBAL.ALERT_NETWORK_RETRY );
			return;
		}

		if( tWWW.text.StartsWith( "EXIST" ) ) {
			m_POP.OpenByString( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_EXIST_ID_TIP) );
			return;
		}

		if( !tWWW.text.StartsWith( "OK" ) ) {
			m_POP.OpenByString( GLOBAL.ALERT_NETWORK_RETRY );
			return;
		}

		DEF.gRankingID = tID;
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		gameObject.SetActive(false);

		// Open does nothing while the ranking is shown, so it is closed first.
		m_POPRanking.OnClick_Close();
		m_POPRanking.Open();
	}

	public static bool IsValidID( string nID ) {
		if( nID.Length < ID_MIN_LENGTH ) {
			return false;
		}

		for( int i = 0; i < nID.Length; i++ ) {
			char c = nID[i];
			if( !( ( c >= 'a' && c <= 'z' ) || ( c >= 'A' && c <= 'Z' ) || ( c >= '0' && c <= '9' ) ) ) {
				return false;
			}
		}

		return true;
	}

	void Awake() {
		m_POPRanking	= transform.parent.GetComponent<pop_ranking>();
		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIInput		= transform.Find("pop").Find("Input").GetComponent<UIInput>();
		m_UITip			= transform.Find("pop").Find("tip").GetComponent<UILabel>();
	}
}
