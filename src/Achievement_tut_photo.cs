/// <summary>
/// Completes on: researching Photography, which unlocks the photo booth.
/// </summary>
public class Achievement_tut_photo : Achievement
{
    public Achievement_tut_photo(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_photography").owned > 0;
    }
}
