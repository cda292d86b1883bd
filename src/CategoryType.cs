/// <summary>
/// What kind of entry an ItemInfo is: something that produces, a research, an achievement, a stat...
/// </summary>
public enum CategoryType
{
    NONE,
    UPGRADE,
    UPGRADE_TECH,
    RESEARCH,
    RESEARCH_TECH,
    ACHIEVEMENT,
    STAT,
    ASCENSION,
    GAME_STATE
}
