using System.Diagnostics;

namespace Journal.Tests;

// Runs the example, as `dotnet run --project example -- DIR` does, on a data folder, with typed commands.
public static class Device
{
    public static string NewDataFolder() => Directory.CreateTempSubdirectory("journal-").FullName;

    // The commands that add an entry from the list.
    public static string[] AddEntry(string title, string note) =>
        ["click addButton", "type title_of_entry " + title, "type entry_note " + note, "menu action_save"];

    // The screens the device printed, one a command, each starting with the activity's name; other
    // lines (a command that could not be done, a crash) stay in the screen before them.
    public static string[] Run(string dataFolder, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", ["exec", Path.Combine(AppContext.BaseDirectory, "Example.dll"), dataFolder])
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using var process = Process.Start(start)!;
        process.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.DoesNotContain("the app crashed", output);
        return output.Split("== ", StringSplitOptions.RemoveEmptyEntries);
    }
}
