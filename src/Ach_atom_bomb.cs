/// <summary>
/// Completes on: researching the Atomic Bomb.
/// </summary>
public class Ach_atom_bomb : Achievement
{
    public Ach_atom_bomb(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_atomic_bomb").owned > 0;
    }
}
