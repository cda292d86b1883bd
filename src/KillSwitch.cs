using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pressing 1 sets isDead. Nothing here sets it back to false, so later presses change nothing.
/// </summary>
public class KillSwitch : MonoBehaviour {

	// this is the animator, that we will control
	private Animator anim;


	// Use this for initialization
	void Start () {
		//we get the animator, so we can make it interact with the gameobject
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        // this is the key for the animation
        if (Input.GetKeyDown(KeyCode.Alpha1)){
            // here we set our animation to true
            anim.SetBool("isDead", true);

        }

    }
}
