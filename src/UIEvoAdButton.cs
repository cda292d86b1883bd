/// <summary>
/// The pressable button of an ad offer; ADTYPE names the kind of ad an offer shows.
/// </summary>
public class UIEvoAdButton : UIEvoButton
{
    public enum ADTYPE
    {
        REWARD
    }
}
