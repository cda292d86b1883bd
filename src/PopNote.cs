using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small notification in the HUD's notification column: the unlocked item's name and icon, or a
/// generic "new unlock" text, removed after a few seconds.
/// </summary>
public class PopNote : MonoBehaviour
{
    public TextMeshProUGUI text;
    public Image icon;
    const float lifeTime = 4f;

    public void InitNote(ItemInfo item = null)
    {
        if (item != null)
        {
            text.text = item.DisplayName;
            if (icon)
            {
                icon.sprite = item.icon;
            }
        }
        else
        {
            text.text = LocalizationManager.GetTranslation("w_new_unlock");
        }
        // Real time, so a note shown beside a pausing message still goes away.
        LeanTween.delayedCall(lifeTime, () => {
            if (this)
            {
                Destroy(gameObject);
            }
        }).setIgnoreTimeScale(true);
    }
}
