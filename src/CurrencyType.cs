/// <summary>
/// The banks, in the order of the Cry fields: EVO is a, IDEA is b, PREMIUM is c.
/// </summary>
public enum CurrencyType
{
    EVO,
    IDEA,
    PREMIUM
}
