/*
 * Swings the object around its starting local position along axis using Mathf.Sin of time.
 */
using UnityEngine;


public class SinMovement : MonoBehaviour
{
	Vector3 strPos;
	public Vector3 axis = Vector3.up;

	void Start()
	{
		strPos = transform.localPosition;
	}

	void Update()
	{
		transform.localPosition = strPos + axis * Mathf.Sin(Time.time);
	}
}
