/// <summary>
/// Completes on: researching Mind Upload, one of the three roads to the Singularity.
/// </summary>
public class Achievement_mind_upload : Achievement
{
    public Achievement_mind_upload(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_mind_upload").owned > 0;
    }
}
