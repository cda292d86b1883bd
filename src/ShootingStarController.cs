using UnityEngine;

public class ShootingStarController : MonoBehaviour
{
    /// <summary>
    /// While set, every tap is worth 30 times as much (GameController) and tap popups show it.
    /// </summary>
    public static bool isClickBoosted;
}
