/*
 * Rotates its transform to match UIManager's orientation: 0° in landscape and -90° about Z
 * otherwise, including Unset. Start subscribes to the change event and applies the current value
 * at once. OnDestroy removes the handler from the static event.
 */
using UnityEngine;

public class UIOrientationChange : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        UIManager.OnOrientationChanged += OrientationChanged;
    	OrientationChanged(UIManager.Orientation);
    }

    void OnDestroy() {
		UIManager.OnOrientationChanged -= OrientationChanged;
	}

    void OrientationChanged(GameOrientation orientation) {
		if(orientation == GameOrientation.Landscape)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }else{
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, -90));
        }
    }

}
