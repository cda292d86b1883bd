using UnityEngine;

/// <summary>
/// Turns the object toward the main camera each physics step and on enable.
/// </summary>
public class Billboard : MonoBehaviour {

    private Transform cacheCam;
    
    void FixedUpdate()
    {
        BillboardGameObject();
    }

    void BillboardGameObject()
    {
        if (!cacheCam)
            cacheCam = Camera.main.transform;
        transform.LookAt(cacheCam.position, Vector3.up);
    }
    void OnEnable()
    {
        BillboardGameObject();
    }

}
