/// <summary>
/// Completes on: owning the first Iron Age (tech_warfare).
/// </summary>
public class Ach_iron_age : Achievement
{
    public Ach_iron_age(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_warfare").owned > 0;
    }
}
