/*
 * Holds a container and three boost rows. Init, TryToBuy and Refresh have empty bodies, so calling
 * them has no effect.
 */
using UnityEngine;

public class BoostStore : MonoBehaviour
{
    public Transform container;

    public RowBoost rowTimeWarp;
    public RowBoost rowBuyCurrency;
    public RowBoost rowPiggyBank;

    public void Init()
    {
    }

    private void TryToBuy()
    {
    }

    public void Refresh()
    {
    }
}
