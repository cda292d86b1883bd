/// <summary>
/// Completes on: researching the Moon.
/// </summary>
public class Achievement_moon : Achievement
{
    public Achievement_moon(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_moon").owned > 0;
    }
}
