/*
 * Slides a notifications panel in or out as the game view or HUD layout changes. Init must run
 * before Refresh, since it caches the RectTransform the tweens move and subscribes both handlers;
 * OnDestroy unsubscribes them.
 */
using UnityEngine;

public class NotificationsUI : MonoBehaviour
{
    /// <summary>
    /// Tracks whether the panel is shown, so repeated Load or Unload calls start no new tween.
    /// </summary>
    bool isLoaded = false;
    RectTransform rect;

    public void Init()
    {
        rect = GetComponent<RectTransform>();

        GameController.OnViewChange += this.OnViewChange;
        Hud.OnLayoutChange += this.OnLayoutChange;
    }

    void OnDestroy()
    {
        GameController.OnViewChange -= this.OnViewChange;
        Hud.OnLayoutChange -= this.OnLayoutChange;
    }

    public void Refresh()
    {
        if( GameController.currentViewID == GameViewID.INTRO )
        {
            Unload();
            return;
        }

        if( Hud.layoutMode == LayoutMode.Maximize )
        {
            Unload();
            return;
        }

        Load();
    }

    public void OnViewChange( GameViewID view )
    {
        Refresh();
    }

    public void OnLayoutChange( LayoutMode mode )
    {
        Refresh();
    }

    public void Load()
    {
        if( !isLoaded )
        {
            isLoaded = true;
            // Ignoring time scale lets the slide finish even when the game is paused.
            LeanTween.moveX(rect,0,0.15f).setEaseOutExpo().setIgnoreTimeScale(true);
        }
    }

    public void Unload()
    {
        if( isLoaded )
        {
            isLoaded = false;
            LeanTween.moveX(rect,-60,0.15f).setEaseOutExpo().setIgnoreTimeScale(true);
        }
    }
}
