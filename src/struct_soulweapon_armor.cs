using UnityEngine;

/// <summary>
/// Empty MonoBehaviour with no data or behaviour.
/// </summary>
public class struct_soulweapon_armor : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
