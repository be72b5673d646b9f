/*
 * An empty MonoBehaviour with only a parameterless constructor and no state.
 */
using UnityEngine;
using LitJson;

public class MyEveryPlay : MonoBehaviour 
{
	public MyEveryPlay()
	{
	}
}
