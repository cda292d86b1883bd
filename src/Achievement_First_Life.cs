/// <summary>
/// Completes on: owning the Primordial Soup, where life starts (the message is about the soup).
/// </summary>
public class Achievement_First_Life : Achievement
{
    public Achievement_First_Life(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_primordial_soup").owned > 0;
    }
}
