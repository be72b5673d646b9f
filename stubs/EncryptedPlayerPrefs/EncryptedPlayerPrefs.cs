// Stand-in for the community script EncryptedPlayerPrefs: strings are kept through
// UnityEngine.PlayerPrefs as they are (no encryption here).
using UnityEngine;

public class EncryptedPlayerPrefs
{
    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static string GetString(string key, string defaultValue = "")
    {
        return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : defaultValue;
    }
}
