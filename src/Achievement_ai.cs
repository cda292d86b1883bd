/// <summary>
/// Completes on: researching AI, one of the three roads to the Singularity.
/// </summary>
public class Achievement_ai : Achievement
{
    public Achievement_ai(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_ai").owned > 0;
    }
}
