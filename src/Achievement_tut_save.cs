/// <summary>
/// Completes on: the first purchase (Planet Earth), which is also the first save.
/// </summary>
public class Achievement_tut_save : Achievement
{
    public Achievement_tut_save(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_earth").owned > 0;
    }
}
