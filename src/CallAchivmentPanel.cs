/*
 * Opens the achievements screen through UIManager when ShowAchievement is called.
 */
using UnityEngine;

public class CallAchivmentPanel : MonoBehaviour
{
    public CallAchivmentPanel()
    {
    }

    public void ShowAchievement()
    {
        UIManager.ShowAchievements();
    }
}
