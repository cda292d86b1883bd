/// <summary>
/// Completes on: researching Photography, which unlocks the photo booth.
/// </summary>
public class Achievement_photo_booth : Achievement
{
    public Achievement_photo_booth(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_photography").owned > 0;
    }
}
