using UnityEngine;

/// <summary>
/// Hidden until Show is called.
/// </summary>
public class field_relic_icon : MonoBehaviour
{
    
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    public void Show()
    {
        this.gameObject.SetActive(true);
    }
}
