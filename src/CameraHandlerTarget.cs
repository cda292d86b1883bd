/*
 * Holds a camera offset that defaults to (0, 9, -9).
 */
using UnityEngine;

public class CameraHandlerTarget : MonoBehaviour
{
	public Vector3 offset = Vector3.back * 9 + Vector3.up * 9;
}
