/// <summary>
/// Completes on: owning the first Stone Age (tech_survival).
/// </summary>
public class Achievement_survival : Achievement
{
    public Achievement_survival(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_survival").owned > 0;
    }
}
