/// <summary>
/// Game state: Mars terraforming is complete.
/// </summary>
public class Ach_ter_comp : AchievementFactory
{
    public Ach_ter_comp()
    {
        setAchievementType("gs_ter_comp");
    }

    public override bool requermentMeet()
    {
        return ItemInfo.FindItem("m_terraform_complete").owned > 0;
    }
}
