// Stand-in for the LorrotixStudios daily rewards calendar (an asset-store calendar UI). There is
// no calendar view here: opening it only says so, and no rewards are given.
using UnityEngine;

namespace LorrotixStudios
{
    public class DailyRewardsCore<T> where T : DailyRewardsCore<T>, new()
    {
        static T instance;

        public static T GetInstance(int instanceId = 0)
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }

    public class DailyRewards : DailyRewardsCore<DailyRewards>
    {
        public void ShowCalendar()
        {
            Debug.Log("DailyRewards: the rewards calendar opens");
        }
    }
}
