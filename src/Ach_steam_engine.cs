/// <summary>
/// Completes on: researching the Steam Engine.
/// </summary>
public class Ach_steam_engine : Achievement
{
    public Ach_steam_engine(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_steam_engine").owned > 0;
    }
}
