/*
 * Launches the app and checks the list screen's search field, empty list and menu, the add
 * screen's title field, default mood and save action, and that back returns to the list.
 */
namespace Journal.Tests;

public class StartTests
{
    [Fact]
    public void TheLauncherOpensTheListAndTheAddScreen()
    {
        var screens = Device.Run(Device.NewDataFolder(), "show", "click addButton", "back");

        Assert.StartsWith("MainActivity", screens[0]);
        Assert.Contains("search_field EditText", screens[0]);
        Assert.Contains("recyclerview RecyclerView 0 rows", screens[0]);
        Assert.Contains("menu: settings \"Settings\", backup \"Backup\"", screens[0]);
        Assert.StartsWith("AddActivity", screens[1]);
        Assert.Contains("title_of_entry TextInputEditText", screens[1]);
        Assert.Contains("text_view_emoji TextView \"Normal mood\"", screens[1]);
        Assert.Contains("menu: action_save", screens[1]);
        Assert.StartsWith("MainActivity", screens[2]);
    }
}
