using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

/// <summary>
/// Plays the game as a player would: starts the host example in its own process with its own
/// PlayerPrefs file, types the commands and returns what it answered. A second Play on the same
/// GameRun is a restart on the same save.
/// </summary>
public class GameRun
{
    /// <summary>The whole tutorial from a fresh start, step by step (GuideStaticDatas 101-115).</summary>
    public static readonly string[] Tutorial =
    {
        "click create", "click create", "drag 1 0", "wait 0.5", "click close", "drag 0 slots", "wait 6",
        "tap 0", "wait 0.5", "tap 1", "wait 0.5", "drag 1 0", "wait 0.5", "click close", "drag 0 slots",
        "click caps", "click exchange", "click close", "click shop", "click tab-other", "click other1.buy", "click close",
    };

    /// <summary>Five videos in the VIP panel (opened by the command given), then the "X500" message box closed.</summary>
    public static string[] Vip(string open = "click vip")
    {
        return new[] { open }.Concat(Enumerable.Repeat("click video", 5)).Concat(new[] { "click close" }).ToArray();
    }

    public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");

    public string Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["UNITY_PLAYERPREFS_FILE"] = PrefsFile;
        start.Environment["GAME_SEED"] = "7";
        using (Process host = Process.Start(start))
        {
            host.StandardInput.Write(string.Join("\n", commands) + "\n");
            host.StandardInput.Close();
            var errors = host.StandardError.ReadToEndAsync();
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }
    }

    /// <summary>A fresh game played through the tutorial, then the commands.</summary>
    public string PlayAfterTutorial(params string[] commands)
    {
        return Play(Tutorial.Concat(commands).ToArray());
    }

    /// <summary>The text of each show in an answer, in order.</summary>
    public static string[] Shows(string output)
    {
        return output.Split("> show\n").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
    }

    /// <summary>The text of the last show in an answer.</summary>
    public static string LastShow(string output)
    {
        return Shows(output).Last();
    }

    /// <summary>Changes a saved string between two plays, as wall-clock time passing would.</summary>
    public void EditSave(string key, Func<string, string> edit)
    {
        JsonNode save = JsonNode.Parse(File.ReadAllText(PrefsFile));
        save["Strings"][key] = edit((string)save["Strings"][key]);
        File.WriteAllText(PrefsFile, save.ToJsonString());
    }

    /// <summary>Moves the saved moment the player left back by the given seconds.</summary>
    public void AwayFor(double seconds)
    {
        EditSave("PPKey_OfflineTime", t => (double.Parse(t, CultureInfo.InvariantCulture) - seconds).ToString(CultureInfo.InvariantCulture));
    }
}
