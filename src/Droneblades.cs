using UnityEngine;

public class Droneblades : MonoBehaviour {

    public GameObject blade1;
    public GameObject blade2;
    public GameObject blade3;
    public GameObject blade4;
    float speed = 10;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Rotation is applied per frame and not scaled by Time.deltaTime, so the spin rate follows
        // the frame rate.
        blade1.transform.Rotate(0, 0, 1 * speed);    
        blade2.transform.Rotate(0, 0, 1 * speed);    
        blade3.transform.Rotate(0, 0, 1 * speed);    
        blade4.transform.Rotate(0, 0, 1 * speed);    
    }
}
