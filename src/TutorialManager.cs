using System.Collections.Generic;

/// <summary>
/// Guides the first run through the game's own speech: what encounters are, then playing and
/// skipping cards in the first battle, and a farewell when that battle is won, which finishes the
/// tutorial. Spells are explained the first time the hero draws one, in any run. Each lesson is
/// given once; the ones given are kept in the persistent data.
/// </summary>
public class TutorialManager : Singleton<TutorialManager> {
    static readonly string FIRST_ENCOUNTER = "first_encounter";
    static readonly string PLAYING_CARDS = "playing_cards";
    static readonly string SKIPPING_CARDS = "skipping_cards";
    static readonly string MANA = "mana";

    private bool _hasHeroAttacked;

    bool IsTutorialEnabled {
        get {
            return Singleton<Session>.Instance.IsTutorialEnabled;
        }
    }

    public void NotifyCompassSelectionMade() {
        if (IsTutorialEnabled) {
            ShowOnce(FIRST_ENCOUNTER, Strings.TUTORIAL_FIRST_ENCOUNTER_TITLE_NOSUB,
                Strings.TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB0, Strings.TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB1,
                Strings.TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB2, Strings.TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB3,
                Strings.TUTORIAL_FIRST_ENCOUNTER_TEXT_NOSUB4);
        }
    }

    public void NotifyBattleStarted() {
        _hasHeroAttacked = false;
        if (IsTutorialEnabled) {
            ShowOnce(PLAYING_CARDS, Strings.TUTORIAL_PLAYING_CARDS_TITLE_NOSUB,
                Strings.TUTORIAL_PLAYING_CARDS_TEXT_NOSUB0, Strings.TUTORIAL_PLAYING_CARDS_TEXT_NOSUB1,
                Strings.TUTORIAL_PLAYING_CARDS_TEXT_NOSUB2, Strings.TUTORIAL_PLAYING_CARDS_TEXT_NOSUB3,
                Strings.TUTORIAL_PLAYING_CARDS_TEXT_NOSUB4);
        }
    }

    public void NotifyAttackAnimationCompleted() {
        if (BattleApp.Instance.CurrentPlayer == Singleton<Session>.Instance.Hero) {
            _hasHeroAttacked = true;
        }
    }

    /// <summary>
    /// Skipping is taught on the hero's first card after its first attack, so the card to drag
    /// left is on the table.
    /// </summary>
    public void NotifyAbilityCardDrawn(AbilityData card) {
        if (BattleApp.Instance.CurrentPlayer != Singleton<Session>.Instance.Hero) {
            return;
        }
        if (IsTutorialEnabled && _hasHeroAttacked) {
            ShowOnce(SKIPPING_CARDS, Strings.TUTORIAL_SKIPPING_CARDS_TITLE_NOSUB,
                Strings.TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB0, Strings.TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB1,
                Strings.TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB2, Strings.TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB3,
                Strings.TUTORIAL_SKIPPING_CARDS_TEXT_NOSUB4);
        }
        if (card is Spell) {
            ShowOnce(MANA, Strings.TUTORIAL_MANA_TITLE_NOSUB,
                Strings.TUTORIAL_MANA_TEXT_NOSUB0, Strings.TUTORIAL_MANA_TEXT_NOSUB1,
                Strings.TUTORIAL_MANA_TEXT_NOSUB2, Strings.TUTORIAL_MANA_TEXT_NOSUB3,
                Strings.TUTORIAL_MANA_TEXT_NOSUB4);
        }
    }

    /// <summary>
    /// Winning the first battle ends the tutorial: it is marked finished for good and the
    /// achievement is reported.
    /// </summary>
    public void NotifyBattleCompleted() {
        if (!IsTutorialEnabled) {
            return;
        }
        Timeline.Instance.QueueAction(Speech(Strings.TUTORIAL_FINAL_TITLE_NOSUB,
            Strings.TUTORIAL_FINAL_TEXT_NOSUB0, Strings.TUTORIAL_FINAL_TEXT_NOSUB1,
            Strings.TUTORIAL_FINAL_TEXT_NOSUB2, Strings.TUTORIAL_FINAL_TEXT_NOSUB3,
            Strings.TUTORIAL_FINAL_TEXT_NOSUB4, Strings.TUTORIAL_FINAL_TEXT_NOSUB5));

        Singleton<Session>.Instance.IsTutorialEnabled = false;
        Singleton<PersistentData>.Instance.IsTutorialFinished = true;
        Singleton<PersistentData>.Instance.Save();
        SocialManager socialManager = Singleton<SocialManager>.Instance;
        socialManager.CurrentSocial.NotifyAchievementCompleted(socialManager.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_COMPLETE_TUTORIAL));
    }

    void ShowOnce(string lesson, string title, params string[] texts) {
        List<string> completed = Singleton<PersistentData>.Instance.CompletedTutorials;
        if (completed.Contains(lesson)) {
            return;
        }
        completed.Add(lesson);
        Singleton<PersistentData>.Instance.Save();
        Timeline.Instance.QueueAction(Speech(title, texts));
    }

    static ShowSpeechTask Speech(string title, params string[] texts) {
        ShowSpeechTask task = new ShowSpeechTask(title, texts[0]);
        for (int i = 1; i < texts.Length; i++) {
            task.AddMessage(title, texts[i]);
        }
        return task;
    }
}
