/// <summary>
/// Completes on: owning the first Age of Discovery (tech_empire).
/// </summary>
public class Achievement_empire : Achievement
{
    public Achievement_empire(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_empire").owned > 0;
    }
}
