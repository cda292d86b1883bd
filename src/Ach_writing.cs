/// <summary>
/// Completes on: researching Writing.
/// </summary>
public class Ach_writing : Achievement
{
    public Ach_writing(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_writing").owned > 0;
    }
}
