/*
 * Floating text. textSetUp fades the text in, drifts it up with a random sideways offset, then
 * flies it to a target RectTransform. textSetUpToMove fades it and moves it straight to a given
 * position. Both destroy the popup when the move ends, with a 4.5 s Destroy as a backstop.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class UIPopup : MonoBehaviour
{

    public TextMeshProUGUI text;
    public CanvasGroup canvasGroup;

    void Awake()
    {
        canvasGroup.alpha = 0f;
    }

    public void textSetUp(string setText, RectTransform destRect = null, bool slow = false)
    {
        int speed = 1;

        // get position
        GameObject tempObj = new GameObject();
        RectTransform tempRect = tempObj.AddComponent<RectTransform>();
        tempObj.transform.SetParent(GameController.UI.gameObject.transform, false);
        tempRect.position = destRect.position;
        tempObj.transform.localScale = Vector3.one;
        Vector3 destPos = tempRect.localPosition;
        Destroy(tempObj, 0.5f);

        // start popup
        if (ShootingStarController.isClickBoosted) {
            text.text = "<color=#00FF00>" + setText + "</color>";
        } else {
            text.text = setText;
        }
        RectTransform popupRect = gameObject.GetComponent<RectTransform>();
        var rectDest = destRect;
        Destroy(gameObject, 4.5f);

        if (slow){
            // slow doubles every duration: fade 1 s, rise 3 s, final move 1 s.
            speed = 2;
        }

        // alpha 0 to 1
        LeanTween.alphaCanvas(canvasGroup, 1f, 0.5f * speed);

        // X Movement
        LeanTween.moveX(popupRect, popupRect.transform.localPosition.x + Random.Range(-30, 30), 1.5f * speed).setEaseOutQuad();

        // Y Movement
        LeanTween.moveY(popupRect, popupRect.transform.localPosition.y + 160f, 1.5f * speed).setEaseOutSine().setOnComplete(() =>
        {
            // Move To destination
            LeanTween.move(popupRect, destPos, 0.5f * speed).setDestroyOnComplete(true);
            if (slow == false){
                // Keeps the text up to and including the first '>'; with no '>' the index is 0 and
                // the text becomes empty.
                int index = setText.IndexOf(">") + 1;
                if (index <= setText.Length){
                    setText = setText.Substring(0, index);
                    text.text = setText;
                }
            }

        });
    }

    public void textSetUpToMove(string setText, Vector3 pos)
    {
        text.text = setText;
        RectTransform popupRect = gameObject.GetComponent<RectTransform>();
        Destroy(gameObject, 4.5f);
        LeanTween.alphaCanvas(canvasGroup, 1f, 0.3f);
        // The fade-out starts at 1.6 s and ends at 1.9 s, before the 2 s move finishes.
        LeanTween.alphaCanvas(canvasGroup, 0f, 0.3f).setDelay(1.6f);
        LeanTween.move(popupRect, pos, 2f).setDestroyOnComplete(true);
    }

}
