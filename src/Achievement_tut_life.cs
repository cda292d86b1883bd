/// <summary>
/// Completes on: owning the first Prokaryotic Cell, the first living organism.
/// </summary>
public class Achievement_tut_life : Achievement
{
    public Achievement_tut_life(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_prokaryotic_cell").owned > 0;
    }
}
