/// <summary>
/// Completes on: researching Farming.
/// </summary>
public class Ach_farming : Achievement
{
    public Ach_farming(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_farming").owned > 0;
    }
}
