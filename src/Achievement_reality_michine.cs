/// <summary>
/// Completes on: owning the Reality Engine (a_ascension).
/// </summary>
public class Achievement_reality_michine : Achievement
{
    public Achievement_reality_michine(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("a_ascension").owned > 0;
    }
}
