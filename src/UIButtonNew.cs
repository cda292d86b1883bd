using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu and buy button. UIButtonBase already raises onButtonDown and tints the menu icon; this adds
/// access to the pressed Button and to the colour of the button's own graphic.
/// </summary>
public class UIButtonNew : UIButtonBase
{
    /// <summary>
    /// The UI Button that is pressed, e.g. to set interactable.
    /// </summary>
    public Button Button
    {
        get { return this; }
    }

    /// <summary>
    /// Colour of the Image on the button's object; white when it has none.
    /// </summary>
    public Color Color
    {
        get
        {
            Image img = GetComponent<Image>();
            return img ? img.color : Color.white;
        }
        set
        {
            Image img = GetComponent<Image>();
            if (img)
            {
                img.color = value;
            }
        }
    }
}
