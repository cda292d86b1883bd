using UnityEngine;

/// <summary>
/// Root of the ascension screen's UI; GameViewAscension shows it in place of the HUD.
/// </summary>
public class AscensionUI : MonoBehaviour
{
    /// <summary>
    /// The screen starts hidden until the ascension view loads.
    /// </summary>
    public void Init()
    {
        gameObject.SetActive(false);
    }

    public void Load()
    {
        gameObject.SetActive(true);
    }

    public void Unload()
    {
        gameObject.SetActive(false);
    }
}
