/// <summary>
/// Completes on: the first life bought in the store (Amino Acid).
/// </summary>
public class Achievement_tut_store : Achievement
{
    public Achievement_tut_store(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_amino_acid").owned > 0;
    }
}
