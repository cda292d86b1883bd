/*
 * Drives a camera rig. The rig's own transform is the pivot, offsetTransform carries the height
 * and distance offset, and the camera found among its children is aimed at the pivot every frame.
 * Each Update also sets the lens shift from the size of the HUD's viewport panel and, when
 * GoFollowing is set, eases the pivot toward that target. PanTo, PanBy and PlaceAt clear the
 * follow target and cancel the running move tween. ZoomTo and MoveViewHeight tween FocalDist and
 * ViewHeight through their own tween ids.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour
{
    public Transform offsetTransform;
    public Camera cam;

    int tweenIdMove;
    int tweenIdViewHeight;
    int tweenIdZoom;
    public Transform GoFollowing;

    Vector3 followDampVel;

    public bool logEvents = false;

    public float topBarHeight = 40;
    public float followSmoothTime = 0.07f;
    public Vector3 upVector = Vector3.up;

    public static ItemInfo lastInfo = null;

    private void Awake()
    {
        cam = GetComponentInChildren<Camera>(true);
    }

    public float ViewHeight
    {
        get { return offsetTransform.localPosition.y; }
        set
        {
            var orgPos = offsetTransform.localPosition;
            offsetTransform.localPosition = new Vector3(orgPos.x, value, orgPos.z);
        }
    }

    public Vector3 Rotation
    {
        get { return transform.eulerAngles; }
        set { transform.eulerAngles = value; }
    }

    /// <summary>
    /// Distance is stored as the negative local z of offsetTransform, so larger values move it
    /// further along its parent's -z.
    /// </summary>
    public float FocalDist
    {
        get { return -offsetTransform.localPosition.z; }
        set
        {
            var orgPos = offsetTransform.localPosition;
            offsetTransform.localPosition = new Vector3(orgPos.x, orgPos.y, -value);
        }
    }

    public Vector3 LensShift
    {
        get { return cam.lensShift; }
        set { cam.lensShift = value; }
    }

    private void Update()
    {
        var hudRect = (GameController.UI.hud.transform as RectTransform);
        if (UIManager.Orientation == GameOrientation.Landscape)
        {
            float viewportWidth = GameController.UI.hud.landscape.viewportPanel.rect.width;
            float hudWidth = hudRect.rect.width;

            // In landscape, half the fraction of HUD width not covered by the viewport panel
            // becomes a negative x lens shift. For example, a 600 panel in a 1000 HUD gives -0.2.
            float widthRatio = viewportWidth / hudWidth;
            float shiftX = (1 - widthRatio) * 0.5f;

            cam.lensShift = new Vector2(-shiftX, 0);
        }
        else
        {
            float viewportHeight = GameController.UI.hud.portrait.viewportPanel.rect.height;
            // Portrait excludes topBarHeight. For example, a HUD of 1040, a top bar of 40 and a
            // panel of 800 give 800/1000, so a y lens shift of -0.1.
            float availableHeight = hudRect.rect.height - topBarHeight;

            float heightRatio = viewportHeight / availableHeight;
            float shiftY = (1 - heightRatio) * 0.5f;

            cam.lensShift = new Vector2(0, -shiftY);
        }
        // Re-aiming every frame keeps the camera on the pivot after height or distance changes.
        cam.transform.LookAt(transform.position, upVector);

        if (GoFollowing)
        {
            var position = GoFollowing.transform.position;

            // followDampVel carries velocity between frames; followSmoothTime is roughly the time
            // taken to catch up.
            transform.position = Vector3.SmoothDamp(transform.position, position, ref followDampVel, followSmoothTime);
        }
    }

    /// <summary>
    /// Tweens the camera rig to pos over duration
    /// </summary>
    public void PanTo(Vector3 pos, float duration)
    {
        if (logEvents) Debug.Log("PanTo: " + pos + " duration: " + duration);
        GoFollowing = null;
        // Cancelling the previous move tween keeps two tweens from moving the rig at once.
        LeanTween.cancel(tweenIdMove);
        tweenIdMove = LeanTween.move(gameObject, pos, duration).id;
    }

    public void PanBy(Vector3 offset)
    {
        if (logEvents) Debug.Log("PanBy: " + offset);
        GoFollowing = null;
        LeanTween.cancel(tweenIdMove);
        transform.position += offset;
    }

    public void PlaceAt(Vector3 pos)
    {
        if (logEvents) Debug.Log("PlaceAt: " + pos);
        GoFollowing = null;
        LeanTween.cancel(tweenIdMove);
        transform.position = pos;
    }

    /// <summary>
    /// Changes zoom of camera over duration
    /// </summary>
    public void ZoomTo(float targetZoom, float duration)
    {
        // Starts from the current FocalDist, so a call made mid-tween continues from where the
        // last one had reached.
        LeanTween.cancel(tweenIdZoom);
        tweenIdZoom = LeanTween.value(gameObject, (float value) =>
        {
            FocalDist = value;
        }, FocalDist, targetZoom, duration).id;
    }

    public void MoveViewHeight(float targetHeight, float duration)
    {
        LeanTween.cancel(tweenIdViewHeight);
        tweenIdViewHeight = LeanTween.value(gameObject, (float value) =>
        {
            ViewHeight = value;
        }, ViewHeight, targetHeight, duration).id;
    }

    void OnDestroy()
    {
        // The static field outlives this component, so it is cleared here.
        lastInfo = null;
    }
}
