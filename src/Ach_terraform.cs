/// <summary>
/// Mars terraforming is complete.
/// </summary>
public class Ach_terraform : AchievementFactory
{
    public Ach_terraform()
    {
        setAchievementType("achievement_terraform");
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("m_terraform_complete").owned > 0;
    }
}
