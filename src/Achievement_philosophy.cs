/// <summary>
/// Completes on: researching Abstract Thinking.
/// </summary>
public class Achievement_philosophy : Achievement
{
    public Achievement_philosophy(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("tech_abstract_thinking").owned > 0;
    }
}
