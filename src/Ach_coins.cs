/// <summary>
/// Completes on: researching Coinage.
/// </summary>
public class Ach_coins : Achievement
{
    public Ach_coins(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("t_coinage").owned > 0;
    }
}
