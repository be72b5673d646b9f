// Stand-in for I2 Localization's I2.Loc.LanguageSource and TermData: a source with no terms
// (GetTermData finds nothing).
namespace I2.Loc
{
    public class TermData
    {
        public string Term = string.Empty;
        public string Description = string.Empty;
    }

    public class LanguageSource
    {
        public TermData GetTermData(string term)
        {
            return null;
        }
    }
}
