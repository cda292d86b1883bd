/// <summary>
/// Completes on: researching Planet Earth.
/// </summary>
public class AchievementEarth : Achievement
{
    public AchievementEarth(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_earth").owned > 0;
    }
}
