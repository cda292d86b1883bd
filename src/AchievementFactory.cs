/// <summary>
/// Base of the achievements that set their own id: the tier classes (Ach_Acid_1 ...) call
/// setAchievementType in their constructor and keep their threshold in statLevel.
/// </summary>
public class AchievementFactory : Achievement
{
    public int statLevel;

    public void setAchievementType(string setType)
    {
        Register(setType);
    }
}
