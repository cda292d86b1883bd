/*
 * Base for modal panels. On Awake it can pause the game and starts fading in a dark backdrop. On
 * Start it slides the panel in from the top or bottom and accepts input only after 0.5 s.
 * NextButton reverses all of this and destroys the panel. The exit button leads to NextButton, and
 * so does the backdrop when dismissOnBackgroundTouch is set. Every tween ignores time scale, so it
 * still runs while Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBasePanel : MonoBehaviour {

    private Vector3 initPos;

    public GameObject panel;

    public UIButtonBase btnExit;

    public Button bgPanel;

    private RectTransform bgRect;
    /// <summary>
    /// The backdrop starts fully transparent so it can fade in from nothing to 0.8 alpha.
    /// </summary>
    private Color bgColor = new Color(0, 0, 0, 0);

    private Image bgImg;

    public bool pause;

    public bool AnimateFromTop = true;

    public bool dismissOnBackgroundTouch = true;

    public bool buttonsReadyForPlayerTouch;

    public virtual void Awake()
    {
        if (panel)
        {
            initPos = panel.gameObject.transform.position;
        }

        if (pause)
        {
            Time.timeScale = 0;
        }

        // background panel
        if (bgPanel)
        {
            bgPanel.onClick.AddListener(() => {

                if (dismissOnBackgroundTouch)
                {
                    NextButton();
                }
            });
            bgImg = bgPanel.gameObject.GetComponent<Image>();
            bgImg.color = bgColor;
            bgRect = bgImg.gameObject.GetComponent<RectTransform>();
            SetBackDropPanelColor(bgRect);
        }

    }

    public void SetBackDropPanelColor(RectTransform rect)
    {
        // Fades to 80% alpha over 0.4 s; setIgnoreTimeScale lets it run while pause has set
        // Time.timeScale to 0.
        LeanTween.alpha(rect, 0.80f, 0.40f).setEaseOutQuad().setIgnoreTimeScale(true);
    }

    public void SetBackDropFadeout(RectTransform rect)
    {
        LeanTween.alpha(rect, 0.00f, 0.40f).setEaseInQuad().setIgnoreTimeScale(true);
    }

    //Public Functions

    public virtual void Start()
    {
        if(AnimateFromTop)
            SharedAnimations.AnimateFromTopOfScreen(panel);
        else
            SharedAnimations.AnimateFromBottomOfScreen(panel, 0, 0.5f);

        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_SWOOSH, 0.2f, 1.8f);

        LeanTween.delayedCall(0.5f, () => {

            buttonsReadyForPlayerTouch = true;

        }).setIgnoreTimeScale(true);
    }

    public virtual void NextButton() {
        // Taps before Start's 0.5 s delay are ignored, so a panel cannot be dismissed while it is
        // still sliding in.
        if (!buttonsReadyForPlayerTouch) 
            return;

        if (bgPanel)
        {
            SetBackDropFadeout(bgRect);
        }

        Time.timeScale = 1;

        if (btnExit)
            btnExit.interactable = false;

        if (AnimateFromTop)
            SharedAnimations.AnimateToTopOfScreen(panel);
        else
            SharedAnimations.AnimateToBottomOfScreen(panel, 0, 0.4f);

        // Destroy waits 0.6 s so that the 0.4 s slide-out and backdrop fade can finish first.
        Destroy(gameObject, 0.6f);
    }

    public virtual void OnEnable()
    {
        if (btnExit)
        {
            btnExit.onButtonDown += NextButton;
        }
    }

    public virtual void OnDisable()
    {
        if (btnExit)
        {
            btnExit.onButtonDown -= NextButton;
        }
    }

}
