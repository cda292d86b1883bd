using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start (host) as the README does, with typed commands and a data folder of its own.
/// </summary>
public static class HostRun
{
    public static string NewDataDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Sends the commands to a new host process and returns what it printed.
    /// </summary>
    public static string Run(string dataDir, params string[] commands)
    {
        return Run(new string[0], dataDir, commands);
    }

    /// <summary>
    /// The same with settings ("NAME=value") in the host's environment.
    /// </summary>
    public static string Run(string[] settings, string dataDir, params string[] commands)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        info.Environment["GAME_DATA_DIR"] = dataDir;
        foreach (string setting in settings)
        {
            info.Environment[setting.Split('=')[0]] = setting.Substring(setting.IndexOf('=') + 1);
        }
        using (Process p = Process.Start(info))
        {
            p.StandardInput.Write(string.Join("\n", commands) + "\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(120000), "host did not stop");
            return output;
        }
    }
}
