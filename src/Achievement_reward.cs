/// <summary>
/// Completes on: owning one of the ad-reward store items.
/// </summary>
public class Achievement_reward : Achievement
{
    public Achievement_reward(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("store_ad_double").owned + ItemInfo.FindItem("store_ad_single").owned > 0;
    }
}
