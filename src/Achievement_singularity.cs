/// <summary>
/// Completes on: owning the Singularity tech; its handler offers the reboot and resets both counts.
/// </summary>
public class Achievement_singularity : Achievement
{
    public Achievement_singularity(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_singularity").owned > 0;
    }
}
