using Xunit;

public class JourneyTests {
    [Fact]
    public void ConfirmingAHeroStartsAJourneyAtTheBiomeChoice() {
        TestGame.StartJourney("warrior");
        var screen = GamePlayer.Screen();
        Assert.Contains("Name: Bruno", screen);
        Assert.Contains("HealthText: 10/10", screen);
        Assert.Contains("@compass", screen);
        Assert.Equal(HeroClass.warrior, Session.Instance.Hero.HeroClass);
        Assert.Equal(10, Session.Instance.Hero.Deck.Cards.Count);
    }
}
