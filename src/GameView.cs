/*
 * Drives one camera view of the game on a shared camera handler. Init prepares the view and hides
 * it, and Load shows it and sets the camera's position, rotation, height and zoom, along with the
 * sun, fog and vignette. Unload hides the view and stores the camera position and zoom so the next
 * Load resumes there. While the view is active, LateUpdate reads keyboard, mouse and touch input
 * each frame and ignores any press that began over UI. It then pans, scrolls or zooms the camera
 * within set bounds, and pans keep coasting on a decaying velocity after release. Subclasses
 * change how the view starts, loads and unloads by overriding the virtual steps.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using TMPro;

public class GameView : MonoBehaviour {

    public GameViewID viewID;
	public bool allowPan;
    public Transform camSpawnLocation;
	public bool allowZoom;
    public bool allowMouseScroll;
	public float viewHeight;
    public Vector3 rotation;
    public Color vignetteColor = Color.black;

    /// <summary>
    /// A NaN vector means no position is saved yet. Unload sets it and SetStartPosition checks it
    /// before any other fallback.
    /// </summary>
    protected Vector3 lastCamPos = VectorUtility.NaNVector;

    //Camera zoom and pan variables
	public float zoom = 50;
	public float minZoom = 50;
	public float maxZoom = 80;
	/// <summary>
	/// Time used by Vector3.SmoothDamp to decay the coasting pan (toss) toward zero. Smaller values
	/// stop the coast sooner.
	/// </summary>
	public float smoothTime = .05f;
    public SpawnOnPlanet Spawner { get; private set; }

	/// <summary>
	/// Keyboard pan speed in units per second at full axis. At 60 fps and axis 1 the camera moves
	/// 30 * (1/60) = 0.5 units per frame.
	/// </summary>
	static readonly float KeySpeed = 30f;

	static readonly float ZoomSpeedTouch = 0.1f;
    /// <summary>
    /// Not readonly, because SetScrollSpeed overwrites these per operating system. They are static
    /// and so shared by every view.
    /// </summary>
    static float ZoomSpeedMouse = 4.6f;
    static float ScrollSpeedMouse = 4;

    private static StandaloneInputModuleV2 currentInput;
    /// <summary>
    /// Fetched lazily from the current EventSystem. If the module is not a StandaloneInputModuleV2
    /// it stays null, so each access logs the error again.
    /// </summary>
    public static StandaloneInputModuleV2 CurrentInput
    {
        get
        {
            if (currentInput == null)
            {
                currentInput = EventSystem.current.currentInputModule as StandaloneInputModuleV2;
                if (currentInput == null)
                {
                    Debug.LogError("Missing StandaloneInputModuleV2.");
                }
            }
            return currentInput;
        }
    }

    /// <summary>
    /// Finger that began the current single-touch pan. Moves and releases from other fingers are
    /// ignored.
    /// </summary>
    private int panFingerId;

	/// <summary>
	/// True from a press that landed on UI until that press is released. While it is set,
	/// LateUpdate skips all touch and mouse handling.
	/// </summary>
	private bool lastClickOverUI = false;
	private Vector3 lastPanPosition;
	/// <summary>
	/// Coasting pan offset built up while dragging and applied each idle frame. velocity is the
	/// SmoothDamp state that decays it.
	/// </summary>
	private Vector3 toss = Vector3.zero;
	private Vector3 velocity = Vector3.zero;

    /// <summary>
    /// Static, so the Z toggle between scroll-pans and scroll-zooms applies to all views at once.
    /// </summary>
    static bool scrollToZoom;

    /// <summary>
    /// Each pair is [min, max]. PanCamera offsets them by the view's position, while ScrollCamera
    /// uses them as absolute values.
    /// </summary>
    public float[] BoundsX = { -20000, 20000 };
    public float[] BoundsZ = { -20000, 20000 };

    /// <summary>
    /// The search includes inactive children, so the spawner is found even when disabled. The view
    /// then deactivates itself, and it becomes active only through Load.
    /// </summary>
    public virtual void Init()
    {
        Spawner = GetComponentInChildren<SpawnOnPlanet>(true);
        if (Spawner)
            Spawner.Init();

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Order of preference is the position saved by the last Unload, then the spawn transform, then
    /// the view's own position.
    /// </summary>
    protected virtual void SetStartPosition(ItemInfo info)
    {
        // fallback if you didn't load this view from a itemtree
        if (!VectorUtility.IsNaN(lastCamPos))
        {
            GameController.camHandler.PlaceAt(lastCamPos);
        }
        else if (camSpawnLocation)
        {
            GameController.camHandler.PlaceAt(camSpawnLocation.position);
        }
        else
        {
            GameController.camHandler.PlaceAt(transform.position);
        }
    }

    protected virtual void SetStartRotation()
    {
        GameController.camHandler.Rotation = Vector3.zero;
        GameController.camHandler.upVector = Vector3.up;
    }

    /// <summary>
    /// The active check makes a second Load a no-op. The object is activated before the camera is
    /// set up so its children are live when LightData is looked up.
    /// </summary>
    public virtual void Load(ItemInfo info = null)
    {
        if (gameObject.activeSelf)
            return;
        
        gameObject.SetActive(true);

        SetStartPosition(info);
        SetStartRotation();

        GameController.camHandler.ViewHeight = viewHeight;
        GameController.camHandler.FocalDist = zoom;

        // A LightData child replaces the global sun with its own fog settings. Without one the sun
        // is enabled and fog is turned off.
        LightData lightData = gameObject.GetComponentInChildren<LightData>();

        if (lightData)
        {
            GameController.instance.lightSun.gameObject.SetActive(false);
            RenderSettings.fog = lightData.fog;
            RenderSettings.fogDensity = lightData.fogDesity;
            RenderSettings.fogColor = lightData.fogColor;
        }
        else
        {
            GameController.instance.lightSun.gameObject.SetActive(true);
            RenderSettings.fog = false;
        }

        UpdateVignetteColor();
    }

    /// <summary>
    /// Only an active view saves camera state, so a repeated Unload cannot overwrite the saved
    /// position with another view's camera.
    /// </summary>
    public virtual void Unload()
    {
        if (!gameObject.activeSelf)
            return;

        gameObject.SetActive(false);
        lastCamPos = GameController.camHandler.transform.position;
        zoom = GameController.camHandler.FocalDist;
    }

    protected virtual void UpdateVignetteColor()
    {
        // A near-zero alpha hides the vignette object rather than drawing a transparent overlay.
        if (Mathf.Approximately(vignetteColor.a, 0f))
        {
            GameController.UI.vignette.gameObject.SetActive(false);
        }
        else
        {
            GameController.UI.vignette.gameObject.SetActive(true);
            GameController.UI.vignette.color = vignetteColor;
        }
    }

	void LateUpdate() 
	{
		if (allowPan)
		{
            HandleKeyBoard();
		}

		// Only the first touch is examined for press, release and move.
		bool touchReleased = false;
        bool touchBegan = false;
        bool touchMoved = false;
        int touchId = 0;
        if (Input.touchSupported && Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            touchId = touch.fingerId;
            if (touch.phase == TouchPhase.Ended)
            {
                touchReleased = true;
            }
            if (touch.phase == TouchPhase.Began)
            {
                touchBegan = true;
            }
            if (touch.phase == TouchPhase.Moved)
            {
                touchMoved = true;
            }
        }

        if (Input.GetMouseButtonUp(0) || touchReleased)
        {
            lastClickOverUI = false;
        }

        // On a new press, the object under the pointer marks the press as over UI if it has a
        // RectTransform or is tagged "Earth".
        if (Input.GetMouseButtonDown(0) || touchBegan)
        {
            GameObject lastClickUIObject;
            if (touchBegan)
            {
                lastClickUIObject = CurrentInput.GameObjectUnderPointer(touchId);
            }
            else
            {
                lastClickUIObject = CurrentInput.GameObjectUnderPointer();
            }

            if (lastClickUIObject)
            {
                RectTransform rectTrans = lastClickUIObject.gameObject.GetComponent<RectTransform>();
                if (rectTrans)
                {
                    lastClickOverUI = true;
                }
                if (lastClickUIObject.gameObject.tag == "Earth")
                {
                    lastClickOverUI = true;
                }
            }
        }
        else if (!Input.GetMouseButton(0) && !touchMoved && CurrentInput)
        {
            //Running below logic even if user has NOT clicked yet
            //This allows us to continue cancelling clicks when user clicked,  dragged onto ui then let go
            GameObject overUIObject;
            if (touchMoved)
            {
                overUIObject = CurrentInput.GameObjectUnderPointer(touchId);
            }
            else
            {
                overUIObject = CurrentInput.GameObjectUnderPointer();
            }

            // With no button held, hovering a RectTransform object returns early. That skips this
            // frame's mouse and touch handling, including the coasting pan.
            if (overUIObject)
            {
                RectTransform rectTrans = overUIObject.gameObject.GetComponent<RectTransform>();
                if (rectTrans)
                {
                    return;
                }
            }
        }

        if (lastClickOverUI) return;

        // Touch-capable platforms other than WebGL use touch handling, and everything else uses
        // the mouse.
        if (Input.touchSupported && Application.platform != RuntimePlatform.WebGLPlayer)
        {
            HandleTouch();
        }
        else
        {
            HandleMouse();
        }
    }
        
    /// <summary>
    /// Horizontal input maps to x and Vertical to y. The offset is scaled by deltaTime so keyboard
    /// panning runs at the same speed at any frame rate.
    /// </summary>
    void HandleKeyBoard()
    {
        float verticalAxis = Input.GetAxis("Vertical");
        float horizontalAxis = Input.GetAxis("Horizontal");

        Vector3 offset = new Vector3(horizontalAxis * Time.deltaTime * KeySpeed, 
                                     verticalAxis * Time.deltaTime * KeySpeed, 
                                     0);

        GameController.camHandler.PanBy(offset);

        if (Input.GetKeyDown(KeyCode.Z))
        {
            scrollToZoom = !scrollToZoom;
        }
    }

    /// <summary>
    /// One finger pans, two fingers do nothing, and zero or three or more fingers let the coasting
    /// pan run. A release with toss under 0.1 stops the coast outright.
    /// </summary>
    void HandleTouch() 
    {
        switch (Input.touchCount) 
        {
        case 1: // user is panning
            if (allowPan) 
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began) 
                {
                    lastPanPosition = touch.position;
                    panFingerId = touch.fingerId;
                } 
                else if (touch.fingerId == panFingerId && touch.phase == TouchPhase.Moved) 
                {
                    PanCamera(touch.position);
                } else if (touch.fingerId == panFingerId && touch.phase == TouchPhase.Ended) {
                    if (toss.magnitude < 0.1f) {
                        toss = Vector3.zero;
                        velocity = Vector3.zero;
                    }
                }
            }
            break;
        case 2:
            break;
        default:
            if (allowPan)
            {
                GameController.camHandler.PanBy(toss);
            }
            break;
        }
            
        // coast speed on touch end
        toss = Vector3.SmoothDamp(toss, Vector3.zero, ref velocity, smoothTime);
    }
        
    /// <summary>
    /// A press records the start point and cancels any coast, and holding drags the camera. A
    /// release with toss under 0.1 stops the coast, and otherwise the idle frames apply the coast.
    /// Scrolling is handled independently of panning.
    /// </summary>
    void HandleMouse()
    {
        if (allowPan)
        {
            if (Input.GetMouseButtonDown(0)) 
            {
                lastPanPosition = Input.mousePosition;
                toss = Vector3.zero;
            } 
            else if (Input.GetMouseButton(0))
            {
                PanCamera(Input.mousePosition);
            }
            else if (Input.GetMouseButtonUp(0))
            {
                if (toss.magnitude < 0.1f) {
                    toss = Vector3.zero;
                    velocity = Vector3.zero;
                }
            } 
            else 
            {
                GameController.camHandler.PanBy(toss);
            }
                
            // coast pan on mouse end
            toss = Vector3.SmoothDamp(toss, Vector3.zero, ref velocity, smoothTime);
        }
            
        if (allowMouseScroll) 
        {
            // The Z toggle decides whether the vertical wheel zooms or whether both wheel axes
            // scroll the camera.
            var mouseScroll = Input.GetAxis("Mouse ScrollWheel");
            var mouseScrollX = Input.GetAxis ("Mouse ScrollWheel X");

            if (scrollToZoom)
            {
                ZoomCamera (mouseScroll, ZoomSpeedMouse);
            }
            else
            {
                ScrollCamera (new Vector2(mouseScrollX * 1f, mouseScroll * 1f) , ScrollSpeedMouse);
            }
        }
    }

    /// <summary>
    /// Projects the previous and current screen points to world points at the focal distance along
    /// camera rays and drops z from their difference. For example, a world offset of (3, 0) moves
    /// the camera 3 units and adds (0.2, 0) to toss.
    /// </summary>
    void PanCamera(Vector3 newPanPosition) 
    {
        CameraHandler camHandler = GameController.camHandler;
        Camera cam = camHandler.cam;

        // determine how many units we've moved
        Vector3 oldWorld = cam.ScreenPointToRay(lastPanPosition).GetPoint(camHandler.FocalDist);
        Vector3 newWorld = cam.ScreenPointToRay(newPanPosition).GetPoint(camHandler.FocalDist);
        Vector3 offset = oldWorld - newWorld;
        var finalOffset = new Vector3(offset.x, offset.y);

        // toss while panning
        toss += finalOffset / 15;

        Vector3 destPos = GameController.camHandler.transform.position + finalOffset;

        // Set bounds to camera panning
        destPos.x = Mathf.Clamp(destPos.x, BoundsX[0] + gameObject.transform.position.x,
                                           BoundsX[1] + gameObject.transform.position.x);
        destPos.y = Mathf.Clamp(destPos.y, BoundsZ[0] + gameObject.transform.position.y,
                                           BoundsZ[1] + gameObject.transform.position.y);

        GameController.camHandler.PlaceAt(destPos);

        // cache the position
        lastPanPosition = newPanPosition;
    }

    void SetScrollSpeed() {
        switch (Constants.CheckOperatingSystem()) {
            case OPERATING_SYSTEM.WINDOWS:
                ScrollSpeedMouse = 25f;
                ZoomSpeedMouse = 15.000001f;
                break;
            case OPERATING_SYSTEM.MAC:
                ScrollSpeedMouse = 6f;
                ZoomSpeedMouse = .6f;
                break;
            default:
                ScrollSpeedMouse = 4f;
                ZoomSpeedMouse = .6f;
                break;
        }
    }

    /// <summary>
    /// A zero offset does nothing. For example, offset (0, 0.1) at speed 4 moves the camera 0.4 on
    /// y, then clamps to the absolute bounds.
    /// </summary>
    public void ScrollCamera(Vector2 offset, float speed) {
        if (offset == Vector2.zero) return;
        Vector3 scroll = new Vector3 (offset.x * speed, offset.y * speed, 0);
        Vector3 destination = GameController.camHandler.transform.position + scroll;
        Vector3 position = destination;
        position.x = Mathf.Clamp(destination.x, BoundsX[0], BoundsX[1]);
        position.y = Mathf.Clamp(destination.y, BoundsZ[0], BoundsZ[1]);
        GameController.camHandler.PlaceAt(position);
    }

    /// <summary>
    /// Positive offsets reduce the focal distance. For example, 60 - 0.1 * 4.6 = 59.54, which is
    /// then clamped to [minZoom, maxZoom].
    /// </summary>
    public void ZoomCamera(float offset, float speed) {
        if (offset == 0) return;
        var unclampedZoom = GameController.camHandler.FocalDist - offset * speed;
        GameController.camHandler.FocalDist = Mathf.Clamp(unclampedZoom, minZoom, maxZoom);
    }

    /// <summary>
    /// Sets the focal distance directly, with no clamping or smoothing.
    /// </summary>
    public void ZoomMin() {
        GameController.camHandler.FocalDist = minZoom;
    }
    public void ZoomMax() {
        GameController.camHandler.FocalDist = maxZoom;
    }
}
