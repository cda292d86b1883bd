/// <summary>
/// Game state: Mars opens once the first rover can be bought.
/// </summary>
public class Ach_open_mars : AchievementFactory
{
    public Ach_open_mars()
    {
        setAchievementType("gs_open_mars");
    }

    public override bool requermentMeet()
    {
        return !ItemInfo.FindItem("m_rover").locked;
    }
}
