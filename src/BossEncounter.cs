using System;

/// <summary>
/// The boss at the end of a floor. There is no fleeing it; before the fight it says its piece.
/// </summary>
[Serializable]
public class BossEncounter : MonsterEncounter
{
    public BossEncounter()
    {
        Title = Strings.ENCOUNTER_BOSS;
        ColorSplash = Colors.COLOR_SPLASH_PURPLE;
    }

    protected override bool IsBoss
    {
        get { return true; }
    }

    public override void Begin()
    {
        base.Begin();

        ShowSpeechTask speech = null;
        var storyId = "BOSS_" + MonsterName + "_STORY_NOSUB";
        for (var i = 0; Strings.StringById(storyId + i) != null; i++)
        {
            if (speech == null)
            {
                speech = new ShowSpeechTask(_monster.Name, Strings.StringById(storyId + i), _monster.View.gameObject);
            }
            else
            {
                speech.AddMessage(_monster.Name, Strings.StringById(storyId + i), _monster.View.gameObject);
            }
        }
        if (speech != null)
        {
            Timeline.Instance.QueueAction(speech);
        }
    }
}
