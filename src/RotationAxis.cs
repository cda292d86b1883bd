using UnityEngine;

/// <summary>
/// Turns its transform about an axis by speed degrees every frame.
/// </summary>
public class RotationAxis : MonoBehaviour
{
    public Vector3 axis = Vector3.up;
    public float speed;

    void Update()
    {
        transform.Rotate(axis * speed);
    }
}
