/*
 * Drives the app through a scripted session that adds an entry with two gallery photos, saves it,
 * opens it and taps export. It then checks either the PDF the export writes or the toast shown
 * when storage access is refused. Device.Run returns one screen dump per step, so the indices
 * count back from the end of the steps passed in.
 */
using System.Text.RegularExpressions;
using SkiaSharp;
using UglyToad.PdfPig;

namespace Journal.Tests;

public class ExportTests
{
    /// <summary>
    /// Writes a solid-colour JPEG of the given size into the folder and returns its path, ready for
    /// a pick step.
    /// </summary>
    static string Photo(string folder, string name, int width, int height, SKColor colour)
    {
        using var bitmap = new SKBitmap(width, height);
        bitmap.Erase(colour);
        var path = Path.Combine(folder, name);
        File.WriteAllBytes(path, bitmap.Encode(SKEncodedImageFormat.Jpeg, 90).ToArray());
        return path;
    }

    static string[] OpenTrip(string data, params string[] then)
    {
        var photos = Directory.CreateTempSubdirectory("photos-").FullName;
        string[] add =
        [
            "click addButton", "type title_of_entry Trip/Lake", "type entry_note Sunny day at the lake",
            "click addbtn", "click galleryfab", "allow", "pick " + Photo(photos, "a.jpg", 120, 80, SKColors.SkyBlue),
            "click addbtn", "click galleryfab", "pick " + Photo(photos, "b.jpg", 90, 60, SKColors.Orange),
            "menu action_save", "click recyclerview 0", "click btn_export"
        ];
        return Device.Run(data, [.. add, .. then]);
    }

    [Fact]
    public void ExportWritesTheEntryToAPdfInDocuments()
    {
        var data = Device.NewDataFolder();
        // With allow and click btn_export appended, the run has 14 steps: screens[^5] is the list
        // after saving, screens[^3] the first export tap and screens[^1] the second tap, made
        // after permission is granted.
        var screens = OpenTrip(data, "allow", "click btn_export");

        Assert.Contains("permission request: android.permission.WRITE_EXTERNAL_STORAGE", screens[^3]);
        Assert.DoesNotContain("permission request", screens[^1]);
        var listDate = Regex.Match(screens[^5], "date TextView \"(.+?)\"").Groups[1].Value;
        // The slash in the title Trip/Lake shows up as an underscore in the file name under the
        // external Documents folder.
        using var pdf = PdfDocument.Open(Path.Combine(data, "external", "Documents", "Trip_Lake.pdf"));
        var page = pdf.GetPage(1);
        Assert.Contains("Trip/Lake", page.Text);
        Assert.Contains(listDate, page.Text);
        Assert.Contains("Sunny day at the lake", page.Text);
        Assert.Equal(3, page.GetImages().Count());
    }

    [Fact]
    public void DeniedPermissionWritesNothing()
    {
        var data = Device.NewDataFolder();
        var screens = OpenTrip(data, "deny");

        Assert.Contains("toast: Denied", screens[^1]);
        Assert.False(Directory.Exists(Path.Combine(data, "external", "Documents")));
    }
}
