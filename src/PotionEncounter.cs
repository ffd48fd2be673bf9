/*
 * The encounter opens and closes within Begin itself, applying a full potion heal and showing how
 * much health came back.
 */
using System;

/// <summary>
/// A rest at the campfire: health and every spell's charges are fully restored.
/// </summary>
[Serializable]
public class PotionEncounter : EncounterCard
{
    public PotionEncounter()
    {
        var hp = Session.Instance.Hero.Hp;
        Title = Strings.POTION_TITLE;
        SpritePath = Sprites.ENCOUNTER_POTION;
        // The action text uses the hero's health as it is when the card is built, not when it is
        // played.
        EncounterAction = string.Format(Strings.ENCOUNTER_POTION_ACTION, hp.Current, hp.Max);
        ColorSplash = Colors.COLOR_SPLASH_ORANGE;
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        var hero = Session.Instance.Hero;
        // The health before the potion is recorded so the floating text shows the actual gain,
        // e.g. 12 of 30 shows 18.
        var healthBefore = hero.Hp.Current;
        Actions.UsePotion(1f);
        Ui.ShowSct(hero.View.gameObject, Colors.APPROVE, string.Format(Strings.RESTED, hero.Hp.Current - healthBefore));

        BattleApp.Instance.FinishCurrentEncounter();
    }
}
