/*
 * Checks that a plain start shows the main menu's five buttons and zero gems.
 */
using Xunit;

public class MainMenuTests {
    [Fact]
    public void MenuComesUpWithItsButtons() {
        TestGame.Start();
        var screen = GamePlayer.Screen();
        foreach (var button in new[] { "StartButton", "ShopButton", "ScoresButton", "CreditsButton", "SettingsButton" }) {
            Assert.Contains(button, screen);
        }
        Assert.Contains("GemCount: 0", screen);
    }
}
