/// <summary>
/// Game state: the first Reptile is on land, so Earth shows its dry-land map.
/// </summary>
public class Ach_Dry_Land_BG : AchievementFactory
{
    public Ach_Dry_Land_BG()
    {
        setAchievementType("gs_dry_land_bg");
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("item_lizard").owned > 0;
    }
}
