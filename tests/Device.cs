using System.Diagnostics;

namespace Journal.Tests;

// Runs the example, as `dotnet run --project example -- DIR` does, on a data folder, with typed commands.
public static class Device
{
    public static string NewDataFolder() => Directory.CreateTempSubdirectory("journal-").FullName;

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
