/*
 * Lazily creates one shared instance and sends each game event to Unity Analytics as a named
 * custom event. Each event carries at most one parameter: the upgrade type, the ad placement or
 * the current prestige level.
 */
using System.Collections.Generic;

/// <summary>
/// The game's events, reported to the analytics service.
/// </summary>
public class Analytics
{
    private static Analytics singleton;

    public static Analytics getSingleton()
    {
        if (singleton == null)
        {
            singleton = new Analytics();
        }
        return singleton;
    }

    /// <summary>
    /// Callers that pass no data, such as LogNewGame, send the event with no parameters.
    /// </summary>
    void Send(string name, IDictionary<string, object> data = null)
    {
        UnityEngine.Analytics.Analytics.CustomEvent(name, data);
    }

    public void LogNewGame()
    {
        Send("new_game");
    }

    public void LogUpgrade(string type)
    {
        Send("upgrade", new Dictionary<string, object> { { "type", type } });
    }

    public void LogADShow(string placement)
    {
        Send("ad_show", new Dictionary<string, object> { { "placement", placement } });
    }

    /// <summary>
    /// Calculator.prestige is read at the moment of the call, so logging before or after a reset
    /// records different values.
    /// </summary>
    public void LogResetGame()
    {
        Send("reset_game", new Dictionary<string, object> { { "prestige", Calculator.prestige } });
    }

    public void LogGameRestartPrestigeLevel()
    {
        Send("restart_prestige_level", new Dictionary<string, object> { { "prestige", Calculator.prestige } });
    }
}
