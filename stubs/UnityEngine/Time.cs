// Stand-in for Unity's UnityEngine.Time: a clock advanced only by PlayerLoop frames
// (scaled and unscaled time, fixed steps).
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time;
        internal static double s_FixedTime;
        internal static double s_UnscaledTime;
        internal static double s_Realtime;
        internal static float s_DeltaTime;
        internal static float s_UnscaledDeltaTime;
        internal static int s_FrameCount;
        internal static bool s_InFixed;
        static float s_TimeScale = 1f;

        public static float time
        {
            get { return (float)(s_InFixed ? s_FixedTime : s_Time); }
        }

        public static float deltaTime
        {
            get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; }
        }

        public static float unscaledTime
        {
            get { return (float)s_UnscaledTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_InFixed ? fixedDeltaTime : s_UnscaledDeltaTime; }
        }

        public static float fixedDeltaTime = 0.02f;

        public static float fixedUnscaledDeltaTime
        {
            get { return fixedDeltaTime; }
        }

        /// <summary>
        /// Unlike Unity, which reads the real clock and advances within a frame, this stub returns
        /// the stored s_Realtime, which stays put between updates.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return (float)s_Realtime; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_UnscaledTime = s_Realtime = 0;
            s_DeltaTime = s_UnscaledDeltaTime = 0f;
            s_FrameCount = 0;
            s_InFixed = false;
            s_TimeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
