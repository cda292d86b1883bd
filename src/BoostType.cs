/// <summary>
/// What a boost store row sells.
/// </summary>
public enum BoostType
{
    BUY_CURRENCY,
    TIME_WARP
}
