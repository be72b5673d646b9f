using UnityEngine;

/// <summary>
/// Empty component. It has no fields or logic.
/// </summary>
public class Scroll_item_relice : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
