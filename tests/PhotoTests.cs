/*
 * Checks how photos get into an entry and how the full-screen viewer colours itself from them.
 * Photos are drawn with SkiaSharp as two flat colour bands, then picked from the gallery or handed
 * back by the camera step. The tests read thumbnail sizes, row counts and saved files from the
 * screen dumps Device.Run returns, one per step.
 */
using System.Text.RegularExpressions;
using SkiaSharp;

namespace Journal.Tests;

public class PhotoTests
{
    // A WxH photo: its top rows one colour, the rest another. Each channel sits mid-way in its
    // 5-bit bucket, so JPEG's small errors keep the palette's colours: red 228,36,36 -> #E02020.
    static string Photo(string folder, string name, int w, int h, int split, SKColor top, SKColor bottom)
    {
        using var bitmap = new SKBitmap(w, h);
        using (var canvas = new SKCanvas(bitmap))
        {
            canvas.Clear(bottom);
            canvas.DrawRect(0, 0, w, split, new SKPaint { Color = top });
        }
        var file = Path.Combine(folder, name);
        // The file extension picks the encoder, so grey.png is written as a PNG, while its stored
        // copy is later checked to be a JPEG.
        using var data = bitmap.Encode(name.EndsWith(".png") ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 90);
        File.WriteAllBytes(file, data.ToArray());
        return file;
    }

    static string Red(string folder) => Photo(folder, "red.jpg", 400, 300, 200, new SKColor(228, 36, 36), new SKColor(20, 36, 116));

    static string NotAPhoto(string folder)
    {
        var file = Path.Combine(folder, "notes.txt");
        File.WriteAllText(file, "not a picture");
        return file;
    }

    static string Grey(string folder) => Photo(folder, "grey.png", 300, 500, 350, new SKColor(148, 140, 148), new SKColor(60, 60, 84));

    [Fact]
    public void GalleryPhotosAreThumbnailedAndSavedAsJpegs()
    {
        var data = Device.NewDataFolder();
        // Steps 0 to 13 map to s[0] to s[13]: permission is asked only at the first galleryfab
        // tap, and the text file picked at step 10 adds no row.
        var s = Device.Run(data, "click addButton", "click addbtn", "click galleryfab", "allow", "pick " + Red(data),
            "click addbtn", "click galleryfab", "pick " + Grey(data), "click addbtn", "click galleryfab", "pick " + NotAPhoto(data),
            "type title_of_entry Trip", "type entry_note Sunny", "menu action_save");

        Assert.Contains("permission request: android.permission.READ_EXTERNAL_STORAGE", s[2]);
        // Thumbnails fit a 200 by 200 box and keep their aspect ratio: 400x300 halves to 200x150,
        // and 300x500 scales by 0.4 to 120x200.
        Assert.Contains("add_recyclerview_image_holder ImageView 200x150", s[4]);
        Assert.DoesNotContain("permission request", s[6]);
        Assert.Contains("image request: image/*", s[6]);
        Assert.Contains("add_recyclerview_image_holder ImageView 120x200", s[7]);
        Assert.Contains("add_activity_recyclerview_gallery RecyclerView 2 rows", s[10]);
        // The list row shows the first photo at its full 400x300 size, not the thumbnail.
        Assert.Contains("picture ImageView 400x300\n      collection_icon ImageView\n", s[13]);
        var saved = Directory.GetFiles(Path.Combine(data, ".local", "share"), "*.jpg");
        Assert.Equal(2, saved.Length);
        // Both stored files start with the JPEG marker bytes FF D8, including the one picked as a
        // PNG.
        Assert.All(saved, f => Assert.Equal([0xFF, 0xD8], File.ReadAllBytes(f)[..2]));
    }

    [Fact]
    public void DeniedStoragePermissionAddsNothing()
    {
        var s = Device.Run(Device.NewDataFolder(), "click addButton", "click addbtn", "click galleryfab", "deny");

        Assert.Contains("toast: Denied", s[3]);
        Assert.Contains("add_activity_recyclerview_gallery RecyclerView 0 rows", s[3]);
        Assert.DoesNotContain("image request", s[3]);
    }

    [Fact]
    public void CameraPhotoJoinsTheStripAndCanBeRemoved()
    {
        var data = Device.NewDataFolder();
        var red = Red(data);
        var s = Device.Run(data, "click addButton", "click addbtn", "click camerafab", "camera " + red,
            "click add_activity_recyclerview_gallery 0 btn_deleteimage");

        // The camera step is handed a content URI under the file provider, and the file named
        // there must hold exactly the bytes of the photo the camera step supplied.
        var output = Regex.Match(s[2], @"camera request: output content://com\.renmeno\.diary\.fileprovider/my_images/(jpg\d{8}_\d{6}\d*\.jpg)");
        Assert.True(output.Success, s[2]);
        Assert.Equal(File.ReadAllBytes(red), File.ReadAllBytes(Path.Combine(data, "external", "Pictures", output.Groups[1].Value)));
        Assert.Contains("add_recyclerview_image_holder ImageView 200x150", s[3]);
        Assert.Contains("add_activity_recyclerview_gallery RecyclerView 0 rows", s[4]);
    }

    static string Viewer(Func<string, string> photo) => Viewer(Device.NewDataFolder(), photo);

    /// <summary>
    /// Adds and saves one entry with the given photo, opens it and taps its picture; s[8] is the
    /// details screen and s[9] the viewer dump that is returned.
    /// </summary>
    static string Viewer(string data, Func<string, string> photo)
    {
        var s = Device.Run(data, "click addButton", "click addbtn", "click galleryfab", "allow", "pick " + photo(data),
            "type title_of_entry Trip", "type entry_note Sunny", "menu action_save", "click recyclerview 0", "click btn_detailpicturesrc 0");
        Assert.Contains("img_gallery ImageView", s[8]);
        Assert.StartsWith("PictureViewer", s[9]);
        return s[9];
    }

    [Fact]
    public void ViewerTakesTheVibrantAndDarkVibrantColours()
    {
        var screen = Viewer(Red);

        // Colours keep only the top five bits of each channel: 228,36,36 becomes E0,20,20, and the
        // lower band 20,36,116 becomes 10,20,70 for both the toolbar and the status bar.
        Assert.Contains("ln LinearLayout background #FFE02020", screen);
        Assert.Contains("toolbar Toolbar background #FF102070", screen);
        Assert.Contains("image PhotoView 400x300", screen);
        Assert.Contains("status bar: #FF102070", screen);
    }

    [Fact]
    public void GreyPhotoFallsBackToDominantAndDarkMuted()
    {
        var screen = Viewer(Grey);

        // The same truncation turns 148,140,148 into 90,88,90 and 60,60,84 into 38,38,50.
        Assert.Contains("ln LinearLayout background #FF908890", screen);
        Assert.Contains("toolbar Toolbar background #FF383850", screen);
        Assert.Contains("status bar: #FF383850", screen);
    }

    [Fact]
    public void BrightPhotoTakesTheDominantColourForTheBars()
    {
        var light = new SKColor(252, 236, 148);
        // A split of 0 draws no top band, so the whole photo is the one light colour 252,236,148,
        // shown as F8E890 on all three bars.
        var screen = Viewer(data => Photo(data, "light.png", 200, 150, 0, light, light));

        Assert.Contains("ln LinearLayout background #FFF8E890", screen);
        Assert.Contains("toolbar Toolbar background #FFF8E890", screen);
        Assert.Contains("status bar: #FFF8E890", screen);
    }

    [Fact]
    public void PhotoWithoutSwatchesOrFileKeepsTheThemeColours()
    {
        var data = Device.NewDataFolder();
        var white = Viewer(data, folder => Photo(folder, "white.png", 200, 150, 0, SKColors.White, SKColors.White));
        // Deleting the stored JPEGs means the second run opens a viewer whose file is gone; that
        // run reuses the data folder, so the saved entry is still listed.
        foreach (var saved in Directory.GetFiles(Path.Combine(data, ".local", "share"), "*.jpg"))
            File.Delete(saved);
        var missing = Device.Run(data, "click recyclerview 0", "click btn_detailpicturesrc 0")[1];

        // With no colour taken from the photo, the toolbar line carries no background; with the
        // file missing, the image has no size either.
        Assert.Contains("toolbar Toolbar\n  image PhotoView 200x150\n", white);
        Assert.StartsWith("PictureViewer", missing);
        Assert.Contains("ln LinearLayout\n  toolbar Toolbar\n  image PhotoView\n", missing);
    }
}
