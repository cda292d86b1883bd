/*
 * Switches between the photo panel and its opening button, and hides the panel during a shot.
 * Alpha, interactable and blocksRaycasts change together, so a hidden panel is invisible and
 * ignores input. PreShot hides it and shows the overlay; PostShot reverses both.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhotoManager : MonoBehaviour
{
    public CanvasGroup photoGroup;
    public GameObject photoBtn, overlay;

    public void Init()
    {
        photoGroup.gameObject.SetActive(false);
        overlay.SetActive(false);
    }

    public void fadeInPhotoTaker()
    {
       
        photoGroup.gameObject.SetActive(true);
        photoBtn.SetActive(false);
        photoGroup.interactable = true;
        photoGroup.blocksRaycasts = true;
        photoGroup.alpha = 1.0f;


    }

    public void fadeOutPhotoTaker()
    {
        // Unlike Init, this keeps the group's object active and only makes it invisible.
        AudioController.getSingleton().PlaySFX(SoundClipId.SFX_SWOOSH);
        photoBtn.SetActive(true);
        photoGroup.interactable = false;
        photoGroup.blocksRaycasts = false;
        photoGroup.alpha = 0;


    }
    public void PreShot()
    {
        photoGroup.interactable = false;
        photoGroup.blocksRaycasts = false;
        photoGroup.alpha = 0;
        overlay.SetActive(true);
    }

    public void PostShot()
    {

        photoGroup.gameObject.SetActive(true);
        photoGroup.interactable = true;
        photoGroup.blocksRaycasts = true;
        photoGroup.alpha = 1.0f;
        overlay.SetActive(false);
    }
}
