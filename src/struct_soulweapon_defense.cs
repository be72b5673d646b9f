using UnityEngine;

/// <summary>
/// Empty MonoBehaviour with no data or behaviour.
/// </summary>
public class struct_soulweapon_defense : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
