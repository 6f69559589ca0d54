/*
 * Drives the example app end to end: each test starts it on a fresh data folder through
 * Device.Run, types commands, and checks both the printed screens and the rows in the app's SQLite
 * file. Entries are added in one run and examined in a later one, so each check also covers
 * reloading from the database after a restart. In the returned array, screens[i] is the screen
 * printed after the command at index i.
 */
using Journal.Models;
using SQLite;

namespace Journal.Tests;

public class EntriesTests
{
    /// <summary>
    /// Reads the stored rows straight from the database file that the app keeps under Documents in
    /// the data folder.
    /// </summary>
    static List<Entry> Saved(string dataFolder)
    {
        using var db = new SQLiteConnection(Path.Combine(dataFolder, "Documents", "entryDB.db3"));
        return db.Table<Entry>().ToList();
    }

    [Fact]
    public void AnAddedEntryIsSavedAndListedAgainOnANewStart()
    {
        var dir = Device.NewDataFolder();
        var screens = Device.Run(dir, "click addButton", "type title_of_entry Trip", "type entry_note Sunny day", "select mood_selection 1", "menu action_save");

        // Selecting mood 1 announces the mood's name in a toast on that command's screen.
        Assert.Contains("toast: Happy", screens[3]);
        Assert.StartsWith("MainActivity", screens[4]);
        Assert.Contains("toast: Entry saved", screens[4]);
        var entry = Assert.Single(Saved(dir));
        // The selected mood position is stored as EmojiPos.
        Assert.Equal(("Trip", "Sunny day", 1), (entry.Title, entry.Note, entry.EmojiPos));
        Assert.Equal(DateTime.Today, entry.Entrydate.Date);
        // The mood's image is stored as PNG bytes, which begin with 0x89 'P' 'N' 'G'.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, entry.Emoji[..4]);

        // A new process that runs only show must list the entry from the file.
        var again = Device.Run(dir, "show")[0];
        Assert.Contains("title TextView \"Trip\"", again);
        Assert.Contains("note TextView \"Sunny day\"", again);
        Assert.Contains("date TextView \"" + entry.Entrydate, again);
        Assert.Contains("emojicon ImageView 64x64", again);
    }

    [Fact]
    public void AnEntryWithoutANoteIsRefusedAndTheFormStays()
    {
        var screens = Device.Run(Device.NewDataFolder(), "click addButton", "type title_of_entry Trip", "menu action_save");

        // screens[2] follows the save: the form is still open, and the typed title is kept.
        Assert.StartsWith("AddActivity", screens[2]);
        Assert.Contains("toast: Oops you did not enter the entry correctly", screens[2]);
        Assert.Contains("title_of_entry TextInputEditText \"Trip\"", screens[2]);
    }

    [Fact]
    public void SearchNarrowsTheListByTitleAndAnEmptyFieldListsAllAgain()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, [.. Device.AddEntry("Trip", "a"), .. Device.AddEntry("Road TRIP", "b"), .. Device.AddEntry("Garden", "c")]);

        // A type command with no text empties the field.
        var screens = Device.Run(dir, "type search_field trip", "type search_field zzz", "type search_field");

        // Case is ignored, so "trip" matches two titles; "zzz" matches none, and a snackbar says
        // so.
        Assert.Contains("2 rows", screens[0]);
        Assert.DoesNotContain("Garden", screens[0]);
        Assert.Contains("0 rows", screens[1]);
        Assert.Contains("snackbar: No entry found with the given title", screens[1]);
        Assert.Contains("3 rows", screens[2]);
    }

    [Fact]
    public void OpeningAnEntryShowsItsDetailsAndTheStripCanBeHidden()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, Device.AddEntry("Trip", "Sunny day"));

        // The first click on btnHideGallery hides the picture strip and changes the button's icon;
        // the second click changes the icon again.
        var screens = Device.Run(dir, "click recyclerview 0", "click btnHideGallery", "click btnHideGallery", "back");

        Assert.StartsWith("DetailsActivity", screens[0]);
        Assert.Contains("detailTitle TextView \"Trip\" font EBRIMA size 16", screens[0]);
        Assert.Contains("etnote TextView \"Sunny day\" font EBRIMA size 16", screens[0]);
        Assert.Contains("detailEntryImg ImageView 64x64", screens[0]);
        Assert.Contains("toast: This is photo number Trip", screens[0]);
        Assert.Contains("btnHideGallery ImageButton ic_hideGalleryH", screens[1]);
        Assert.Contains("btn_detailpicturesrc RecyclerView 0 rows gone", screens[1]);
        Assert.Contains("btnHideGallery ImageButton ic_hidgallery_v", screens[2]);
        Assert.StartsWith("MainActivity", screens[3]);
    }

    [Fact]
    public void EditingFromThePopupChangesTheEntryWithoutDuplicatingIt()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, Device.AddEntry("Trip", "a"));

        var screens = Device.Run(dir, "longpress recyclerview 0", "popup edit", "type title_of_entry Long trip", "menu action_save");

        Assert.Contains("popup: edit \"Edit\", delete \"Delete\"", screens[0]);
        Assert.Contains("title_of_entry TextInputEditText \"Trip\"", screens[1]);
        // screens[3] follows the save: the app is back on the list, which shows the new title.
        Assert.Contains("title TextView \"Long trip\"", screens[3]);
        Assert.DoesNotContain("System.", screens[3]);
        // The edit changed the existing row instead of adding a new one.
        Assert.Equal("Long trip", Assert.Single(Saved(dir)).Title);
    }

    [Fact]
    public void EditingFromTheDetailsClosesThemAndSavesTheEntry()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, Device.AddEntry("Trip", "a"));

        var screens = Device.Run(dir, "click recyclerview 0", "click editentry", "type title_of_entry Long trip", "menu action_save", "back");

        Assert.StartsWith("AddActivity", screens[1]);
        Assert.StartsWith("MainActivity", screens[3]);
        Assert.Contains("title TextView \"Long trip\"", screens[3]);
        // Back after saving closes the app, so the details screen is not left behind the list.
        Assert.StartsWith("(the app is closed)", screens[4]);
        Assert.Equal("Long trip", Assert.Single(Saved(dir)).Title);
    }

    [Fact]
    public void DeletingFromThePopupAsksFirst()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, [.. Device.AddEntry("Trip", "a"), .. Device.AddEntry("Garden", "b")]);

        var screens = Device.Run(dir, "longpress recyclerview 0", "popup delete", "dialog no", "longpress recyclerview 0", "popup delete", "dialog yes");

        Assert.Contains("dialog: \"Confirm\" \"Are you sure you want to delete ?\"", screens[1]);
        // Answering no leaves both entries in place.
        Assert.Contains("2 rows", screens[2]);
        Assert.Contains("1 rows", screens[5]);
        Assert.Contains("toast: delete", screens[5]);
        // Row 0 was Trip, the first entry added, so Garden is the one that remains.
        Assert.Equal("Garden", Assert.Single(Saved(dir)).Title);
    }

    [Fact]
    public void DeletingFromTheDetailsClosesThem()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, Device.AddEntry("Trip", "a"));

        var screens = Device.Run(dir, "click recyclerview 0", "click deleteentry", "dialog yes");

        // Confirming returns straight to the list, which is empty, and the table is empty too.
        Assert.StartsWith("MainActivity", screens[2]);
        Assert.Contains("0 rows", screens[2]);
        Assert.Empty(Saved(dir));
    }
}
