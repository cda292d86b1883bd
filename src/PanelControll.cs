using UnityEngine;

/// <summary>
/// Handles the UI panel.
/// This panel is for activating the death animations.
/// </summary>
public class PanelControll : MonoBehaviour {
   
	// Use this for initialization
	void Start () {
		
	}

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Toggles the panel.
    /// </summary>
    public void PanelToggle(){
        // Only flips this object's active state, so it is meant to be called from another object's
        // button.
        if (this.gameObject.activeSelf){
            this.gameObject.SetActive(false);
        } else {
            this.gameObject.SetActive(true);
        }
    }
}
