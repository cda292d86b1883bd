// Stand-in for Unity's UnityEngine.Debug: log lines go to standard output and to
// Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        static void Write(LogType type, string message, string stackTrace)
        {
            string prefix = type == LogType.Warning ? "Warning: " : type == LogType.Error || type == LogType.Assert ? "Error: " : "";
            Console.Out.WriteLine(prefix + message);
            Application.RaiseLog(message, stackTrace, type);
        }

        public static void Log(object message)
        {
            // Ordinary messages reach logMessageReceived with an empty stack trace in this stub,
            // unlike Unity, which passes the caller's stack trace.
            Write(LogType.Log, Text(message), "");
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, Text(message), "");
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, Text(message), "");
        }

        public static void LogException(Exception exception)
        {
            string stack = exception.StackTrace ?? "";
            string first = stack.Split('\n')[0].Trim();
            string message = exception.GetType().FullName + ": " + exception.Message;
            Console.Out.WriteLine("Exception: " + message + (first.Length > 0 ? "\n  " + first : ""));
            Application.RaiseLog(message, stack, LogType.Exception);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Write(LogType.Assert, "Assertion failed", "");
            }
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Write(LogType.Assert, Text(message), "");
            }
        }

        static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }
    }
}
