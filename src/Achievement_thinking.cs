/// <summary>
/// Completes on: researching First Idea (item_brain_50), which unlocks making ideas.
/// </summary>
public class Achievement_thinking : Achievement
{
    public Achievement_thinking(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_brain_50").owned > 0;
    }
}
