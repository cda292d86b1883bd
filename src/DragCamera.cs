/*
 * Moves this object along world y while the left button is held. The step is the mouse's
 * viewport-space displacement from the press point times dragSpeed, limited by outerLeft and
 * outerRight.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class DragCamera : MonoBehaviour
{
    private Vector3 dragOrigin;
    public float dragSpeed = 2;
    public bool cameraDragging = true;

    public float outerLeft = -10;
    public float outerRight = 10;

    void Update()
    {
        Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

        float topScreen = Screen.height * 0.2f;
        float bottomScreen = Screen.height - Screen.height * 0.2f;
        if (mousePos.y > topScreen)
        {
            cameraDragging = true;
        }
        else if (mousePos.y < bottomScreen)
        {
            cameraDragging = true;
        }

        if (cameraDragging)
        {
            if (Input.GetMouseButtonDown(0))
            {
                dragOrigin = Input.mousePosition;
                return;
            }

            if (!Input.GetMouseButton(0)) return;

            // Measured from the press point, not the last frame, so a held offset keeps moving the
            // object. For example, a tenth of the screen height with dragSpeed 2 moves 0.2 units
            // per frame.
            Vector3 dragDelta = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);

            Vector3 move = new Vector3(0, dragDelta.y * dragSpeed, 0);
            if (move.y > 0)
            {
                // Bounds are checked before moving, so one step can carry y past them.
                if (transform.position.y < outerRight) transform.Translate(move, Space.World);
            }
            else
            {
                if (transform.position.y > outerLeft) transform.Translate(move, Space.World);
            }
        }
    }

}
