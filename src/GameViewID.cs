/// <summary>
/// The game's views (camera scenes) that GameController loads by id.
/// </summary>
public enum GameViewID
{
    NONE,
    INTRO,
    EARTH,
    TREE,
    ASCENSION,
    GARDEN_MICRO,
    GARDEN_OCEAN,
    GARDEN_LAND,
    GARDEN_MAN,
    GARDEN_MIDDLE,
    GARDEN_ATOMIC,
    GARDEN_MARS,
    GARDEN_SINGULARITY
}
