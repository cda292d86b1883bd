/// <summary>
/// Completes on: owning the first Jellyfish, the first free swimmer.
/// </summary>
public class Achievement_leave_ocean_floor : Achievement
{
    public Achievement_leave_ocean_floor(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_jelly_fish").owned > 0;
    }
}
