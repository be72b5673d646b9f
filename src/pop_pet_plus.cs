/*
 * Popup with only show and hide, done by toggling its own GameObject.
 */
using UnityEngine;

public class pop_pet_plus : MonoBehaviour
{
	void Start ()
    {
	}
	
	void Update ()
    {
	}

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
