/*
 * Mirrors Unity log messages on screen. While enabled, each message is prepended to a static
 * buffer shared by every instance. Once the buffer exceeds 5000 characters it is cut to its first
 * 4000, so the oldest text drops off. OnGUI draws the buffer in an editable text area.
 */
using UnityEngine;
namespace DebugStuff
{
    public class ConsoleToGUI : MonoBehaviour
    {
        static string myLog = string.Empty;


        string output;
        string stack;

        private void OnEnable()
        {
            Application.logMessageReceived += Log;
        }   

        private void OnDisable()
        {
            Application.logMessageReceived -= Log;
        }
        public void Log(string logString, string stackTrace, LogType type)
        {
            output = logString;
            stack = stackTrace;
            myLog = output + "\n" + myLog;
            if (myLog.Length > 5000)
            {
                myLog = myLog.Substring(0, 4000);
            }
        }

        void OnGUI()
        {
            myLog = GUI.TextArea(new Rect(10, 10, Screen.width - 10, Screen.height -10), myLog);
        }
    }
}
