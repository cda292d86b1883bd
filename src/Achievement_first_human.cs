/// <summary>
/// Completes on: owning the first Human.
/// </summary>
public class Achievement_first_human : Achievement
{
    public Achievement_first_human(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_humen").owned > 0;
    }
}
