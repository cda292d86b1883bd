/*
 * Button subclass that plays a press sound and raises the onButtonDown action, either at once or
 * after a 0.25 s unscaled delay. It then lets the base Button raise onClick. SetActiveMenuItem
 * tints an optional icon.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class UIButtonBase : Button
{
    public Action onButtonDown;

    public bool delay, sfx;

    public Image icon;

    public Color activeIconColor = Color.cyan;
    public Color inactiveIconColor = Color.grey;

    public override void OnPointerClick(PointerEventData eventData)
    {
        // Like a Button's onClick, nothing is raised while it is inactive or not interactable.
        if (!IsActive() || !IsInteractable()) return;
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_STONE_BTN, 1f, 1f, 0);
        if (onButtonDown != null)
        {
            if (delay)
            {
                LeanTween.delayedCall(0.25f, () =>
                {
                    // Checked again because listeners may unsubscribe during the delay, for
                    // example when their panel is disabled.
                    if (onButtonDown != null)
                        onButtonDown.Invoke();

                }).setIgnoreTimeScale(true);
            }
            else
            {
                onButtonDown.Invoke();
            }

        }
        if (sfx)
        {
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_BUTTON_CLICK, 0.5f, 1f, 0);
        }
        // The base call keeps the normal onClick event working alongside onButtonDown.
        base.OnPointerClick(eventData);
    }

    public void SetActiveMenuItem(bool active = false)
    {
        if (active)
        {

            if (icon)
            {
                icon.color = activeIconColor;
            }
        }
        else
        {
            if (icon)
                icon.color = inactiveIconColor;
        }
    }
}
