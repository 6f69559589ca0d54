/*
 * Seeds two entries, A and B, then swipes the first list row. A long swipe should hold the card
 * open and block taps until another touch, while a short one should let it spring back.
 */
namespace Journal.Tests;

public class SwipeTests
{
    static string TwoEntries()
    {
        var dir = Device.NewDataFolder();
        Device.Run(dir, [.. Device.AddEntry("A", "a"), .. Device.AddEntry("B", "b")]);
        return dir;
    }

    [Fact]
    public void ALongSwipeHoldsTheRowOpenUntilTheNextTouch()
    {
        var screens = Device.Run(TwoEntries(), "swipe recyclerview 0 -400", "click recyclerview 1", "touch recyclerview", "click recyclerview 1");

        // A 400 pixel swipe to the left is held at -300.
        Assert.Contains("container MaterialCardView translation -300,0", screens[0]);
        Assert.Contains("is not clickable", screens[0]);
        Assert.StartsWith("MainActivity", screens[1]);
        Assert.StartsWith("DetailsActivity", screens[2]);
        Assert.Contains("detailTitle TextView \"B\"", screens[2]);
    }

    [Fact]
    public void AShortSwipeLetsTheRowGoBack()
    {
        var screens = Device.Run(TwoEntries(), "swipe recyclerview 0 -100", "click recyclerview 1");

        // At -100 the card returns, and row 1 opens at once.
        Assert.DoesNotContain("translation", screens[0]);
        Assert.StartsWith("DetailsActivity", screens[1]);
    }
}
