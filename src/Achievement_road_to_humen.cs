/// <summary>
/// Completes on: owning the first Ape (item_monkey), the start of the road to humans.
/// </summary>
public class Achievement_road_to_humen : Achievement
{
    public Achievement_road_to_humen(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_monkey").owned > 0;
    }
}
