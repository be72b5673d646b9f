/*
 * Provides a static OpenCafe method with an empty body.
 */
using UnityEngine;

public class MyWebLoader : MonoBehaviour
{
	public static void OpenCafe()
	{
	}
}
