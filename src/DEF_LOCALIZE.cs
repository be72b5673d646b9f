using UnityEngine;

/// <summary>
/// Start and Update are empty, so attaching this component adds no behavior.
/// </summary>
public class DEF_LOCALIZE : MonoBehaviour
{
		void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{
		
		}
}
