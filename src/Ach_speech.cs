/// <summary>
/// Completes on: researching Speech.
/// </summary>
public class Ach_speech : Achievement
{
    public Ach_speech(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_speech").owned > 0;
    }
}
