/*
 * Edits the current I2 Localization translation in place, replacing the {SHOP_SELL} and
 * {MONSTER_GOLD} tokens with fixed strings; a null or empty translation is left as it is.
 */
using UnityEngine;

public class MyLocalize : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnModifyLocalization()
    {
        if (string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation))
        {
            return;
        }

        string neoText = I2.Loc.LocalizationManager.GetTermTranslation("Color/Red");

        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{SHOP_SELL}", "123");
        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{MONSTER_GOLD}", "456");
    }
}
