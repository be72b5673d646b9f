/*
 * Shows a cash amount in a popup through ug_drawcash and keeps it for callers to read back through
 * Cash.
 */
using UnityEngine;

public class pop_cancel_crash : MonoBehaviour {

	int m_Cash;

	ug_drawcash m_UICash;

	public void Open(int nCash) {
		gameObject.SetActive(true);
		m_Cash = nCash;
		m_UICash.Count(nCash, ug_drawcash.ICON.CASH);
	}

	public int Cash  { get { return m_Cash; } }

	void Awake() {
		m_UICash = transform.Find("pop").Find("count").GetComponent<ug_drawcash>();
	}

	void Update() {

	}
}
