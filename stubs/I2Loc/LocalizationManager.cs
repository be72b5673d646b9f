// Stand-in for I2 Localization's I2.Loc.LocalizationManager: one language source with no terms, so
// a term's translation is the term itself.
using System.Collections.Generic;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static List<LanguageSource> Sources = new List<LanguageSource> { new LanguageSource() };

        public static string GetTermTranslation(string Term)
        {
            return Term;
        }
    }

    public static class ScriptLocalization
    {
        public static string Get(string Term)
        {
            return LocalizationManager.GetTermTranslation(Term);
        }
    }
}
