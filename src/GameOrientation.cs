/// <summary>
/// A screen orientation, Landscape or Portrait; Unset is the default value.
/// </summary>
public enum GameOrientation
{
    Unset,
    Landscape,
    Portrait
}
