/// <summary>
/// Completes on: researching Stone Tools, the first tech (it unlocks the first age).
/// </summary>
public class Achievement_first_tech : Achievement
{
    public Achievement_first_tech(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_stone_tool").owned > 0;
    }
}
