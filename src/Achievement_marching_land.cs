/// <summary>
/// Completes on: researching Legs, so life marches over the land.
/// </summary>
public class Achievement_marching_land : Achievement
{
    public Achievement_marching_land(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_legs").owned > 0;
    }
}
