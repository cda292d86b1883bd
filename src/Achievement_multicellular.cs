/// <summary>
/// Completes on: owning the first Sponge, the first multicellular organism.
/// </summary>
public class Achievement_multicellular : Achievement
{
    public Achievement_multicellular(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_sponge").owned > 0;
    }
}
