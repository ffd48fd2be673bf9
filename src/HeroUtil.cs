/*
 * Static helpers for hero art variants: which art indices a class offers, whether the Shadow Rose
 * skin intro is still pending, the deck tied to an art index, and which art a saved profile has
 * unlocked. Index 0 is the default, and priest alone has a second index, SKIN_SHADOW_ROSE. State
 * comes from the PersistentData and Session singletons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroUtil : MonoBehaviour
{

    // Art indices for Heroes which may have more than one art variant but are not accessible by default.

    // Priest
    static public readonly int SKIN_SHADOW_ROSE = 1;

    /// <summary>
    /// Builds a new list on each call: [0, 1] for priest, [0] for any other class.
    /// </summary>
    static public List<int> AvailableArtIndicesForHero(HeroClass heroClass)
    {
        List<int> availableFx = new List<int>();
        availableFx.Add(0); // default, always availalble
        switch (heroClass)
        {
            case HeroClass.priest:
                availableFx.Add(HeroUtil.SKIN_SHADOW_ROSE);
                break;
        }
        return availableFx;
    }

    /// <summary>
    /// Until the intro has been seen, returns the priest with art index 1, otherwise null. Passing
    /// setFlag true also marks the intro seen and saves, so later calls return null.
    /// </summary>
    public static Tuple<Hero, int>  GetNewSkinDialogData(bool setFlag = false)
    {
        if (!Singleton<PersistentData>.Instance.HasSeenShadowRoseIntro)
        {
            if (setFlag)
            {
                Singleton<PersistentData>.Instance.HasSeenShadowRoseIntro = true;
                Singleton<PersistentData>.Instance.Save();
            }

            return new Tuple<Hero, int>(HeroFactory.priest(), 1);
        }

        return null;
    }

    /// <summary>
    /// Returns an empty deck unless the class is priest with SKIN_SHADOW_ROSE, which gets a fixed
    /// ten-card list. The cards are made for Session.Instance.Hero, so that hero must already
    /// exist.
    /// </summary>
    public static Deck<AbilityData> DeckForHeroWithAltArtIndex(HeroClass heroClass, int altArtIndex)
    {
        var deck = new Deck<AbilityData>();

        switch (heroClass)
        {
            case HeroClass.priest:
                if (altArtIndex == HeroUtil.SKIN_SHADOW_ROSE)
                {
                    deck.AddCard(AbilityFactory.AbilityWithName("corruption", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("corruption", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("hanasProtection", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("enfeeble", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("acolytesHood", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("devilsBargain", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("devilsBargain", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("shadowburn", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("shadowburn", Session.Instance.Hero));
                    deck.AddCard(AbilityFactory.AbilityWithName("shadowPact", Session.Instance.Hero));

                } 
                break;
        }

        return deck;
    }

    /// <summary>
    /// Returns the saved unlock list for the five listed classes and null for any other value, so
    /// callers must handle null.
    /// </summary>
    public static List<int> UnlockedArtIndicesForHero(HeroClass heroClass)
    {
        switch (heroClass)
        {
            case HeroClass.warrior:
                    return Singleton<PersistentData>.Instance.UnlockedWarriorArt;
                
            case HeroClass.mage:
                return Singleton<PersistentData>.Instance.UnlockedMageArt;
                
            case HeroClass.rogue:
                return Singleton<PersistentData>.Instance.UnlockedRogueArt;
                
            case HeroClass.priest:
                return Singleton<PersistentData>.Instance.UnlockedPriestArt;
                
            case HeroClass.necromancer:
                return Singleton<PersistentData>.Instance.UnlockedNecromancerArt;
                
        }
        return null;
    }
}
