// Stand-in for I2 Localization's I2.Loc.Localize: the component that shows a term on the label of
// its object. SetTerm stores the term and puts its translation (the term, here) on that UILabel.
// MainTranslation is the translation being applied, which the game's callbacks may edit.
using UnityEngine;

namespace I2.Loc
{
    public class Localize : MonoBehaviour
    {
        public static string MainTranslation;

        public string Term { get; set; }

        public void SetTerm(string primary)
        {
            Term = primary;
            OnLocalize();
        }

        public void OnLocalize()
        {
            if (string.IsNullOrEmpty(Term)) return;
            MainTranslation = LocalizationManager.GetTermTranslation(Term);
            UILabel label = GetComponent<UILabel>();
            label.text = MainTranslation;
        }
    }
}
