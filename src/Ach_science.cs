/// <summary>
/// Completes on: researching Modern Science.
/// </summary>
public class Ach_science : Achievement
{
    public Ach_science(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_science").owned > 0;
    }
}
