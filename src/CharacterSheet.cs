/*
 * Shows a unit's stats in a modal sheet: Show creates the prefab, moves it into the modal layer
 * and binds the unit once, so the numbers are not refreshed afterwards. Experience and gold come
 * from the Session rather than the unit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hero's stats at a glance: level, health, stamina, speed, experience, gold, resistance,
/// weakness and the effects on it. The close button puts it away.
/// </summary>
public class CharacterSheet : MonoBehaviour {
    public Text Name;
    public Text Level;
    public Text Health;
    public Text Stamina;
    public Text Speed;
    public Text Experience;
    public Text Gold;
    public Text Resistance;
    public Text Weakness;
    public Text Effects;
    public Button CloseButton;

    public static CharacterSheet Show(Unit unit) {
        CharacterSheet sheet = Prefab<CharacterSheet>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToModal(sheet.gameObject);
        sheet.Bind(unit);
        return sheet;
    }

    void Bind(Unit unit) {
        Session session = Singleton<Session>.Instance;
        // A Hero shows the alternate name picked by the session's AltHeroIndex; any other unit
        // shows its Name.
        Name.text = unit is Hero ? (unit as Hero).GetAlternateName(session.AltHeroIndex) : unit.Name;
        // Levels count from 0 in the data and from 1 on screen.
        Level.text = (unit.Level + 1).ToString();
        Health.text = string.Format(Strings.FORMATTED_STAT, unit.Hp.Current, unit.Hp.Max);
        Stamina.text = string.Format(Strings.FORMATTED_STAT, unit.Stamina.Current, unit.Stamina.Max);
        Speed.text = unit.CurrentSpeed + Strings.ACTION_ICON;
        Experience.text = string.Format(Strings.FORMATTED_STAT, session.Xp.Current, session.Xp.Max);
        Gold.text = session.Gold + Strings.GOLD_ICON;
        Resistance.text = DamageTypeName(unit.Resistance);
        Weakness.text = DamageTypeName(unit.Weakness);
        // One "Name: description" line per effect, joined by newlines; a unit with no effects gets
        // empty text.
        Effects.text = string.Join("\n", unit.EffectsRef.Select(effect => effect.Name + ": " + effect.CustomDescription()).ToArray());

        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            Destroy(gameObject);
        });
    }

    /// <summary>
    /// DamageType.None becomes empty text rather than a name from Strings.
    /// </summary>
    static string DamageTypeName(DamageType damageType) {
        return damageType == DamageType.None ? string.Empty : Strings.StringForDamageType(damageType);
    }
}
