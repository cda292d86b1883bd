// Stand-in for the mobile glitch camera effect: there is no rendering here, so it only holds the
// setting the game changes (and is switched on and off through enabled).
using UnityEngine;

public class MobileGlitchCameraShader : MonoBehaviour
{
    public float HorizontalResolution;
}
