/*
 * Drags the main camera with the left mouse button and returns it to its start position while the
 * right button is held. On press, the world point under the cursor is stored as Origin. Each frame
 * the camera is then placed at Origin minus the cursor's offset from the camera, which keeps that
 * point under the cursor.
 */
using UnityEngine;

public class CameraDragMove : MonoBehaviour
{
    private Vector3 ResetCamera;
    private Vector3 Origin;
    private Vector3 Diference;
    private bool Drag;

    void Start()
    {
        ResetCamera = Camera.main.transform.position;
    }

    void LateUpdate()
    {
        if (Input.GetMouseButton(0))
        {
            Diference = Camera.main.ScreenToWorldPoint(Input.mousePosition) - Camera.main.transform.position;
            if (!Drag)
            {
                Drag = true;
                Origin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            }
        }
        else
        {
            Drag = false;
        }

        if (Drag)
        {
            Camera.main.transform.position = Origin - Diference;
        }

        // right mouse button puts the camera back where it started
        if (Input.GetMouseButton(1))
        {
            Camera.main.transform.position = ResetCamera;
        }
    }
}
