/*
 * Fires the reminder alarm and checks the notification it posts, that a repeat alarm does not add
 * a second one, and that tapping it opens an empty new entry.
 */
namespace Journal.Tests;

public class ReminderTests
{
    const string Reminder = "notification: \"Daily reminder\" \"Dont forget to add entry to your diary\" (channel NOTIFICATION_Diary)";

    [Fact]
    public void TheAlarmPostsTheReminderAndTappingItOpensANewEntry()
    {
        var screens = Device.Run(Device.NewDataFolder(), "alarm", "alarm", "notification", "back");

        Assert.StartsWith("MainActivity", screens[0]);
        Assert.Contains(Reminder, screens[0]);
        Assert.Single(screens[1].Split('\n'), l => l.StartsWith("notification:"));
        Assert.StartsWith("AddActivity", screens[2]);
        Assert.Contains("title_of_entry TextInputEditText \"\"", screens[2]);
        Assert.DoesNotContain("notification:", screens[2]);
        // Going back from that entry closes the app rather than returning to the list.
        Assert.StartsWith("(the app is closed)", screens[3]);
    }

    [Fact]
    public void TheReminderStaysSetWhileTheListIsStopped()
    {
        // The alarm fires while the add screen is in front, and the reminder still appears.
        var screens = Device.Run(Device.NewDataFolder(), "click addButton", "alarm");

        Assert.StartsWith("AddActivity", screens[1]);
        Assert.Contains(Reminder, screens[1]);
    }
}
