using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The map between floors: two of the biomes not yet visited, one chosen by dragging the compass
/// left or right. The chosen biome's floor is dealt as the new encounter deck.
/// </summary>
[Serializable]
public class BiomeSelectionEvent : EncounterCard
{
    /// <summary>
    /// The floor the chosen biome becomes; -1 keeps the current one, as for the first biome.
    /// </summary>
    int _floor;

    [NonSerialized]
    List<Biome> _biomes;
    [NonSerialized]
    MapView _map;

    public BiomeSelectionEvent(int floor)
    {
        _floor = floor;
        SpritePath = Sprites.ENCOUNTER_BIOME_SELECTION;
        ColorSplash = Colors.COLOR_SPLASH_TEAL;
    }

    public override void Begin()
    {
        BattleApp.Instance.BeginEncounter(this);

        _biomes = Session.Instance.PotentialBiomes.Take(2).ToList();
        LeftText = string.Format(Strings.ENCOUNTER_BIOME, _biomes[0].Name);
        RightText = string.Format(Strings.ENCOUNTER_BIOME, _biomes[1].Name);
        _map = MapView.Show(_biomes.Select(biome => new Location(biome.Name, biome.SpriteName)).ToList());
    }

    public override void SwipeLeft()
    {
        Choose(_biomes[0]);
    }

    public override void SwipeRight()
    {
        Choose(_biomes[1]);
    }

    void Choose(Biome biome)
    {
        var session = Session.Instance;
        session.PotentialBiomes.Remove(biome);
        session.CurrentBiome = biome;
        if (_floor >= 0)
        {
            session.CurrentFloor = _floor;
        }
        session.Encounters.AddCards(Procedural.SetupEncountersForFloor(session.CurrentFloor));

        // The map leaves once the compass has dropped away.
        var map = _map;
        new DelayedAction(() => UnityEngine.Object.Destroy(map.gameObject), 0.6f).Start();
        _map = null;

        Ui.ShowEncounterDeck();
        BattleApp.Instance.FinishCurrentEncounter();
    }
}
