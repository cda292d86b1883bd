/*
 * Each frame, bobs the pivot vertically along a sine wave and spins it steadily around its Y axis.
 */
using UnityEngine;

public class Swim : MonoBehaviour
{
    public Transform pivot;
    public float rotSpeed = 20f;
    public float bobHeight = 1f;
    public float bobSpeed = 1.5f;

    // Update is called once per frame
    void Update()
    {
        // Height stays within ±bobHeight, and one full bob takes 2π/bobSpeed seconds.
        pivot.localPosition = new Vector3(0, Mathf.Sin(Time.time * bobSpeed) * bobHeight, 0);
        pivot.Rotate(0, -rotSpeed * Time.deltaTime, 0);
    }

}
