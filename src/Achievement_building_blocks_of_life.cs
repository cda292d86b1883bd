/// <summary>
/// Completes on: owning the first Amino Acid, the building block of life.
/// </summary>
public class Achievement_building_blocks_of_life : Achievement
{
    public Achievement_building_blocks_of_life(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_amino_acid").owned > 0;
    }
}
