/// <summary>
/// Completes on: owning the Primordial Soup.
/// </summary>
public class Achievement_soup : Achievement
{
    public Achievement_soup(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_primordial_soup").owned > 0;
    }
}
