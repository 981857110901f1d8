using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example as the README starts it, or the game in this process where no command reaches.
/// </summary>
static class Runs
{
    /// <summary>
    /// Starts the example on a scene in a folder of its own, with the saved PlayerPrefs given as
    /// KEY=VALUE lines, feeds it the commands and returns what it printed.
    /// </summary>
    public static string Example(string prefs, string scene, params string[] commands)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), prefs);
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add(scene);
        using Process run = Process.Start(start);
        run.StandardInput.Write(string.Join("\n", commands) + "\n");
        run.StandardInput.Close();
        string output = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        Directory.Delete(folder, true);
        return output;
    }

    public static string InProcess(Action play)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            PlayerPrefs.DeleteAll();
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// The lines that show printed for that object, in order.
    /// </summary>
    public static string[] Shown(string output, string name) => output.Split('\n').Where(l => l.StartsWith(name + ": ")).ToArray();

    public static int Count(string output, string line) => output.Split('\n').Count(l => l == line);
}
