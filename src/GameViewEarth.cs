/*
 * Earth view whose camera up vector follows screen orientation: up in landscape, right otherwise.
 * Rotation is reset on load, and orientation changes are tracked only while the view is enabled.
 */
using UnityEngine;

public class GameViewEarth : GameView {
    
    protected override void SetStartRotation()
    {
        GameController.camHandler.Rotation = Vector3.zero;
        UpdateOrientation();
    }

    /// <summary>
    /// The subscription lasts only while the view is active, so hidden views do not rotate the
    /// shared camera.
    /// </summary>
    void OnEnable() {
        UIManager.OnOrientationChanged += OnOrientationChanged;
    }

    void OnDisable() {
        UIManager.OnOrientationChanged -= OnOrientationChanged;
    }

    void OnOrientationChanged(GameOrientation orientation) {
        UpdateOrientation();
    }

    void UpdateOrientation() {
        if (UIManager.Orientation == GameOrientation.Landscape)
            GameController.camHandler.upVector = Vector3.up;
        else
            GameController.camHandler.upVector = Vector3.right;
    }
}
