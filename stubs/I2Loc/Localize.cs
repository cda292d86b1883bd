// Stand-in for I2 Localization's I2.Loc.Localize component: writes its term's translation into the
// Text or TextMeshProUGUI on its GameObject when enabled and when the language changes.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public class Localize : MonoBehaviour
    {
        public string Term;

        void OnEnable()
        {
            LocalizationManager.live.Add(this);
            OnLocalize();
        }

        void OnDisable()
        {
            LocalizationManager.live.Remove(this);
        }

        // A term the table lacks leaves the text as it is.
        public void OnLocalize(bool Force = false)
        {
            string translation = LocalizationManager.GetTranslation(Term);
            if (translation == null)
            {
                return;
            }
            Text text = GetComponent<Text>();
            if (text)
            {
                text.text = translation;
            }
            TextMeshProUGUI tmp = GetComponent<TextMeshProUGUI>();
            if (tmp)
            {
                tmp.text = translation;
            }
        }
    }
}
