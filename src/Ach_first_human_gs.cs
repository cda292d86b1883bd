/// <summary>
/// Game state: the first Human is there, so Earth shows its modern map.
/// </summary>
public class Ach_first_human_gs : AchievementFactory
{
    public Ach_first_human_gs()
    {
        setAchievementType("gs_first_human");
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_humen").owned > 0;
    }
}
