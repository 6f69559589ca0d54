/*
 * Stores font and passcode preferences through the settings screen, then starts a fresh run on the
 * same data folder to check they take effect. The font should reach the list and details text, and
 * the passcode and fingerprint should work on the lock screen.
 */
namespace Journal.Tests;

public class SettingsTests
{
    // A data folder whose stored passcode is 1234, set on the settings screen.
    static string Locked()
    {
        var data = Device.NewDataFolder();
        // This runs as its own session, so the next Device.Run on this folder starts behind the
        // lock.
        Device.Run(data, "menu settings", "pref passcode 1234");
        return data;
    }

    [Fact]
    public void AStoredFontStyleAndSizeReachTheDetailsScreen()
    {
        var data = Device.NewDataFolder();
        var settings = Device.Run(data, ["menu settings", "pref fontstyle Comic", "pref fontsizes 22", "back", .. Device.AddEntry("Trip", "Sunny day")]);
        // settings[0] is captured before any change, so it still shows the default font style
        // summary.
        Assert.Contains("preference fontstyle \"Font style\" = \"Ebrima\"", settings[0]);

        var screens = Device.Run(data, "show", "click recyclerview 0");

        Assert.Contains("title TextView \"Trip\" font COMICI", screens[0]);
        Assert.StartsWith("DetailsActivity", screens[1]);
        Assert.Contains("detailTitle TextView \"Trip\" font COMICI size 22", screens[1]);
        Assert.Contains("etnote TextView \"Sunny day\" font COMICI size 22", screens[1]);
    }

    [Fact]
    public void TheLockOpensOnlyWithThePasscode()
    {
        var screens = Device.Run(Locked(), "show", "type login_pass 12", "type login_pass 1234");

        Assert.StartsWith("LoginActivity", screens[0]);
        Assert.StartsWith("LoginActivity", screens[1]);
        Assert.StartsWith("MainActivity", screens[2]);
        Assert.Contains("recyclerview RecyclerView 0 rows", screens[2]);
    }

    [Fact]
    public void TheLockOpensOnlyWithARecognisedFinger()
    {
        // The first scan tap, made before the finger step, leaves the login screen in place.
        var screens = Device.Run(Locked(), "click finger_scan", "finger", "click finger_scan");

        Assert.StartsWith("LoginActivity", screens[0]);
        Assert.StartsWith("LoginActivity", screens[1]);
        Assert.StartsWith("MainActivity", screens[2]);
    }
}
