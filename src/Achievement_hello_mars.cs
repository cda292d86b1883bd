/// <summary>
/// Completes on: owning the first Mars rover.
/// </summary>
public class Achievement_hello_mars : Achievement
{
    public Achievement_hello_mars(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("m_rover").owned > 0;
    }
}
