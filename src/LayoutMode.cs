/// <summary>
/// How much of the screen the HUD's store panel takes.
/// </summary>
public enum LayoutMode
{
    Hidden,
    Split,
    Maximize,
    Cutscene
}
