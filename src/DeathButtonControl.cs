using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dynamically spawns one or multiple button prefabs.
/// </summary>
public class DeathButtonControl : MonoBehaviour {

    // Inspector Properties
    public int countOfAnimations;
    public Button button;

    // Use this for initialization
    void Start() {
        // Generates a button for each death animation.
        for (int i = 0; i < countOfAnimations; i++) {
            // Button properties.
            float width = button.GetComponent<RectTransform>().sizeDelta.x;
            float height = button.GetComponent<RectTransform>().sizeDelta.y;
            // Buttons stack upward from 115. With a height of 40 they sit at 115, 155 and 195.
            Vector2 buttonPos = new Vector2(0, (115 + (height * i)));

            Button newButton = Instantiate(button, buttonPos, Quaternion.identity);
            RectTransform buttonRect = newButton.GetComponent<RectTransform>();

            // SetParent keeps the world position by default, so the anchored position is set again
            // afterwards.
            newButton.transform.SetParent(this.transform);
            buttonRect.anchoredPosition = buttonPos;
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
