// Stand-in for TextMesh Pro's TMPro.TMP_Text, TextMeshProUGUI and TMP_InputField: they hold
// their text, colour and size so what the game shows can be read back.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField]
        protected string m_text = "";
        public float fontSize = 36f;

        public virtual string text
        {
            get { return m_text; }
            set { m_text = value ?? ""; }
        }

        public float alpha
        {
            get { return color.a; }
            set
            {
                Color c = color;
                c.a = value;
                color = c;
            }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
    {
        [SerializeField]
        string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }
}
