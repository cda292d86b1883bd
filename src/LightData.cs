using UnityEngine;

/// <summary>
/// Placed in a view that has its own lighting: GameView.Load turns the sun off and uses this fog.
/// </summary>
public class LightData : MonoBehaviour
{
    public bool fog = true;
    public Color fogColor = Color.gray;
    public float fogDesity = 0.01f;
}
