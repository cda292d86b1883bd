/// <summary>
/// Completes on: researching Tetrapods, the first animals on land (its message is the tetrapod one).
/// </summary>
public class Achievement_on_dry_land : Achievement
{
    public Achievement_on_dry_land(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_tetropods").owned > 0;
    }
}
