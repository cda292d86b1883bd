// Stand-in for Unity's UnityEngine.Application, SystemInfo, Screen, QualitySettings,
// RenderSettings, GL, GUI and WWW (device and player settings as plain state; nothing is drawn).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>Stand-in only: set by Quit().</summary>
        public static bool quitRequested;

        public static int targetFrameRate = -1;

        static string s_CreatedDir;

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin");
                }
                if (dir != s_CreatedDir)
                {
                    Directory.CreateDirectory(dir);
                    s_CreatedDir = dir;
                }
                return dir;
            }
        }

        public static RuntimePlatform platform
        {
            // This is always LinuxPlayer, whatever machine runs it, whereas Unity reports the
            // platform it actually runs on.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isEditor
        {
            get { return false; }
        }

        public static string version
        {
            get { return "1.0"; }
        }

        public static void Quit()
        {
            // Only a flag is set and OnApplicationQuit sent here, and the process keeps running,
            // whereas a Unity player exits.
            Console.Out.WriteLine("Application.Quit()");
            quitRequested = true;
            Engine.CallAll(Engine.Msg.OnApplicationQuit, false);
        }

        public static void OpenURL(string url)
        {
            Console.Out.WriteLine("Application.OpenURL: " + url);
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null)
            {
                logMessageReceived(condition, stackTrace, type);
            }
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        static int s_Width = 450;
        static int s_Height = 800;

        public static int width
        {
            get { return s_Width; }
        }

        public static int height
        {
            get { return s_Height; }
        }

        public static int sleepTimeout = SleepTimeout.SystemSetting;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = width;
            s_Height = height;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogDensity = 0.01f;
    }

    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
        {
        }
    }

    public static class GUI
    {
        public static string TextArea(Rect position, string text)
        {
            return text;
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }
    }
}
