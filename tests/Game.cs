// Plays the start as a player would: its own PlayerPrefs file, the commands on standard input,
// and what it prints read back.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;

public sealed class Game
{
    public readonly string PrefsFile = Path.GetTempFileName();
    public string Seed;

    /// <summary>
    /// Saves a value before the game starts, as an earlier session would have.
    /// </summary>
    public Game Saved(Action save)
    {
        lock (typeof(Game))
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
            save();
        }
        return this;
    }

    public Game Money(int points)
    {
        return Saved(() => ZPlayerPrefs.SetInt("MONEY", points));
    }

    public Game Pref(string key, int value)
    {
        return Saved(() => PlayerPrefs.SetInt(key, value));
    }

    /// <summary>
    /// The saved text of a plain PlayerPrefs key, or null.
    /// </summary>
    public string Stored(string key)
    {
        string line = File.ReadAllLines(PrefsFile).FirstOrDefault(l => l.Split('\t')[1] == key);
        return line == null ? null : line.Split('\t')[2];
    }

    public string Play(string commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["PLAYERPREFS_FILE"] = PrefsFile;
        if (Seed != null)
        {
            start.Environment["RANDOM_SEED"] = Seed;
        }
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(commands + "\nquit\n");
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// Every line that "show NAME" printed, in order.
    /// </summary>
    public static string[] Shows(string output, string name)
    {
        return output.Split('\n').Where(l => l.StartsWith(name + ": ")).ToArray();
    }

    /// <summary>
    /// The last thing "show NAME" printed for the object.
    /// </summary>
    public static string Shown(string output, string name)
    {
        return Shows(output, name).Last();
    }

    /// <summary>
    /// The output after the last time the command was typed.
    /// </summary>
    public static string After(string output, string command)
    {
        return output.Substring(output.LastIndexOf("> " + command + "\n"));
    }
}
