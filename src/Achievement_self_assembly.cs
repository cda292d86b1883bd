/// <summary>
/// Completes on: researching Self-assembly, one of the three roads to the Singularity.
/// </summary>
public class Achievement_self_assembly : Achievement
{
    public Achievement_self_assembly(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_self_assembly").owned > 0;
    }
}
