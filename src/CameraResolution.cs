/*
 * Fits the camera's viewport to a 16:9 aspect, adding bars top and bottom or at the sides. It only
 * recomputes when the screen size changes. Outside the editor, each frame it clears the whole
 * screen to black before culling, so the bars are black.
 */
using UnityEngine;

public class CameraResolution : MonoBehaviour {

    private int ScreenSizeX;
    private int ScreenSizeY;
    private void RescaleCamera()
    {
        // The last applied size is cached so the work is skipped when nothing changed.
        if (Screen.width == ScreenSizeX && Screen.height == ScreenSizeY)
        {
            return;
        }

        float targetaspect = 1920f / 1080f;

        float windowaspect = (float)Screen.width / Screen.height;
        // At 1920x1440 the window aspect is 1.333, giving 0.75.
        float scaleheight = windowaspect / targetaspect;

        Camera camera = GetComponent<Camera>();

        if (scaleheight < 1.0f)
        {  
            Rect rect = camera.rect;

            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0;
            // Centres the view: the 0.75 height leaves 0.125 above and below.
            rect.y = (1.0f - scaleheight) / 2.0f;

            camera.rect = rect;
        }
        else // add pillarbox
        {
            // At 2560x1080 the scale is 1.333, giving a width of 0.75 and 0.125 on each side.
            float scalewidth = 1.0f / scaleheight;
            Rect rect = camera.rect;

            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }
        ScreenSizeX = Screen.width;
        ScreenSizeY = Screen.height;
    }

    private void OnPreCull()
    {
        if (Application.isEditor)
            return;
        Rect savedRect = Camera.main.rect;

        // Briefly widens to the full screen so the clear also covers the bar areas, then restores
        // the viewport.
        Camera.main.rect = new Rect(0, 0, 1, 1);
        GL.Clear(true, true, Color.black);

        Camera.main.rect = savedRect;
    }

    private void Start () {
        RescaleCamera();
	}
	
	private void Update () {
    RescaleCamera();
	}
}
