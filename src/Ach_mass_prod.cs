/// <summary>
/// Completes on: owning the first Industrial Revolution (tech_mass_production).
/// </summary>
public class Ach_mass_prod : Achievement
{
    public Ach_mass_prod(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_mass_production").owned > 0;
    }
}
