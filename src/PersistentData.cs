/*
 * Keeps the player's saved settings, progress, scores and gems in one serializable singleton. Save
 * writes the whole object with BinaryFormatter to a file under the persistent data path. Load
 * reads it back through a binder that limits which types may be built, or creates and saves
 * defaults when no file exists. It then fills in a user id, rebuilds the hero difficulty map,
 * ensures a score list and raises DataReady. Later Load calls only raise DataReady again.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine.SocialPlatforms;

[Serializable]
public class PersistentData : Singleton<PersistentData>
{
    public bool IsMusicEnabled;
    public bool IsSoundEnabled;
    public bool IsAmbientEnabled;
    public bool IsTutorialFinished;
    public bool IsDataReady;
    public bool HasDemonUpdate;
    public int NecromancerDifficulty;
    public List<int> UnlockedWarriorArt;
    public List<int> UnlockedPriestArt;
    public List<int> UnlockedRogueArt;
    public List<int> UnlockedMageArt;
    public List<int> UnlockedNecromancerArt;
    public bool HasSeenDemonModeTutorial;
    /// <summary>
    /// Has no initializer; CreateDemonModeDataFirstTime fills it with -1 for each of the five hero
    /// classes.
    /// </summary>
    public Dictionary<HeroClass, int> HighestDifficultyLevelFlourishSeen;

    public delegate void OnGemsUpdated();

    /// <summary>
    /// Not written to the save; BuildHeroIdToDifficultyMap rebuilds it from the per-hero difficulty
    /// fields.
    /// </summary>
    [NonSerialized]
    public Dictionary<string, int> HeroIdToDifficultyMap = new Dictionary<string, int>();

    /// <summary>
    /// SyncDifficultyLevelWithAchievements raises a negative value to 0 when that hero's win
    /// achievement is completed.
    /// </summary>
    public int WarriorDifficulty = -1;
    public int MageDifficulty = -1;
    public int RogueDifficulty = -1;
    public int PriestDifficulty = -1;

    public bool HasShownGemsTip;
    public bool HasSeenBottleCapsTip;
    public bool HasSeenDemonPendantTip;
    public bool HasSeenUnlockingHeroesTip;
    public bool HasSeenShadowRoseIntro;

    public int NumberOfSocialAuthAttempts;
    public List<Score> LocalScores = new List<Score>();
    public DailyScore LastDailyScore;
    public int LastDailySeed;
    public string UserId;
    public string UserName;
    public Newsfeed.NewsReport News;
    public DateTime LastReadNews;

    public List<string> CompletedTutorials = new List<string>();
    public List<string> UnlockedCards = new List<string>();
    public bool ForceUnlockDailyChallenge;

    public int Gems;

    /// <summary>
    /// Marking the backing field lets listeners stay out of the save file.
    /// </summary>
    [field: NonSerialized]
    public event OnGemsUpdated GemsUpdated;

    public PersistentData()
    {

    }

    public void UpdateGems(int addGems)
    {
        // Negative values spend gems, so 10 plus -3 gives 7. No limit is applied and nothing is
        // saved here.
        this.Gems = this.Gems + addGems;

        if (this.GemsUpdated != null)
        {
            // Raised after every call, including one that adds 0.
            this.GemsUpdated();
        }
    }

    private string FilePath
    {
        get
        {
            return Application.persistentDataPath + "/persistentData.sav";
        }
    }

    public void Save()
    {
        BinaryFormatter formatter = new BinaryFormatter();
        // FileMode.Create replaces any earlier save file.
        FileStream stream = File.Open(this.FilePath, FileMode.Create);

        try
        {
            formatter.Serialize(stream, this);
        }
        finally
        {
            // Closing in finally releases the file even when serialization throws; the exception
            // still reaches the caller.
            stream.Close();
        }
    }

    public delegate void OnPersistentDataReadyHandler();

    [field: NonSerialized]
    public event OnPersistentDataReadyHandler DataReady;

    public void Load()
    {
        // A second call skips reading and only tells listeners that the data is ready.
        if (this.IsDataReady)
        {
            if (this.DataReady != null)
            {
                this.DataReady();
            }
            return;
        }

        if (File.Exists(FilePath))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SaveFileBinder();
            FileStream stream = File.Open(FilePath, FileMode.Open);

            try
            {
                // The read object replaces the singleton instance. If the binder rejects a type,
                // the exception leaves IsDataReady false and DataReady is not raised.
                Singleton<PersistentData>._instance = (PersistentData)formatter.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
        }
        else
        {
            Debug.LogError("Save doesn't exist; creating default save file");
            // Defaults are set on this object and written at once, so the next launch finds a
            // file.
            SetupAsDefault();

            Save();
        }

        // These steps work on the singleton instance, which holds the deserialized object when a
        // file was read.
        if (string.IsNullOrEmpty(Singleton<PersistentData>._instance.UserId))
        {
            Singleton<PersistentData>._instance.UserId = System.Guid.NewGuid().ToString();
        }

        // This has to run after every load because the map is not saved.
        Singleton<PersistentData>._instance.BuildHeroIdToDifficultyMap();



        // A null score list read from the file is replaced with an empty one.
        if (Singleton<PersistentData>._instance.LocalScores == null)
        {
            Singleton<PersistentData>._instance.LocalScores = new List<Score>();
        }

        // Set before DataReady is raised, so listeners see the data as ready.
        Singleton<PersistentData>._instance.IsDataReady = true;

        // This object's listener list is used because the deserialized object's event field is not
        // restored.
        if (this.DataReady != null)
        {
            this.DataReady();
        }
    }

    // only the game's own types and plain system types may be created from a save file
    private sealed class SaveFileBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Resolves the type from the names in the stream; names that do not resolve give null
            // and are rejected as well.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
            {
                // The exception stops deserialization, so Load fails instead of building the
                // object.
                throw new SerializationException("Unexpected type in save file: " + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                // Arrays are judged by their element type: Score[] passes, and an array of
                // delegates does not.
                return IsAllowed(type.GetElementType());
            }

            // Delegate types are refused wherever they come from, including the game's own
            // assembly.
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }

            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                // Every type argument must pass before the open generic is checked. List<Score>
                // passes because Score is the game's type and List`1 is in
                // System.Collections.Generic.
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                type = type.GetGenericTypeDefinition();
            }

            if (type.Assembly == typeof(PersistentData).Assembly)
            {
                return true;
            }

            // From the core library, only the System and System.Collections.Generic namespaces
            // pass, with System.DelegateSerializationHolder excluded by name. DateTime passes;
            // System.IO types do not.
            return type.Assembly == typeof(object).Assembly
                && (type.Namespace == "System" || type.Namespace == "System.Collections.Generic")
                && type.FullName != "System.DelegateSerializationHolder";
        }
    }

    public void BuildInitialUnlockArtIfNecessary()
    {
        // Each null list becomes a list holding 0; an existing list is left alone, even if it is
        // empty.
        if (this.UnlockedWarriorArt == null)
        {
            this.UnlockedWarriorArt = new List<int>();
            this.UnlockedWarriorArt.Add(0);
        }

        if (this.UnlockedMageArt == null)
        {
            this.UnlockedMageArt = new List<int>();
            this.UnlockedMageArt.Add(0);
        }

        if (this.UnlockedPriestArt == null)
        {
            this.UnlockedPriestArt = new List<int>();
            this.UnlockedPriestArt.Add(0);
        }

        if (this.UnlockedNecromancerArt == null)
        {
            this.UnlockedNecromancerArt = new List<int>();
            this.UnlockedNecromancerArt.Add(0);
        }

        if (this.UnlockedRogueArt == null)
        {
            this.UnlockedRogueArt = new List<int>();
            this.UnlockedRogueArt.Add(0);
        }
    }

    private void SetupAsDefault()
    {
        // Only these flags are set; other fields keep their initializers, such as -1 difficulties
        // and empty lists.
        this.IsMusicEnabled = true;
        this.IsSoundEnabled = true;
        this.IsAmbientEnabled = true;
        this.IsTutorialFinished = false;
    }

    public void Erase()
    {
        // Only the file is deleted; the values in memory remain, and the next Save writes them
        // again.
        if (File.Exists(FilePath))
        {
            File.Delete(FilePath);
        }
    }

    public bool IsAbilityUnlocked(AbilityData data)
    {
        // Compares the card's Identifier against the entries in UnlockedCards.
        return UnlockedCards.Contains(data.Identifier);
    }

    public void CreateDemonModeDataFirstTime()
    {
        Debug.Log("creating demon mode data");
        this.HasDemonUpdate = true;

        // Sets every hero to -1 and rebuilds the map so the two agree; nothing is saved here.
        this.WarriorDifficulty = -1;
        this.PriestDifficulty = -1;
        this.MageDifficulty = -1; 
        this.RogueDifficulty = -1;
        this.NecromancerDifficulty = -1;

        this.BuildHeroIdToDifficultyMap();

        Debug.Log("preparing to populate dictionary");
        // A new dictionary each time keeps the Add calls below from hitting duplicate keys.
        this.HighestDifficultyLevelFlourishSeen = new Dictionary<HeroClass, int>();
        Debug.Log("dictionary created");
        this.HighestDifficultyLevelFlourishSeen.Add(HeroClass.warrior, -1);
        this.HighestDifficultyLevelFlourishSeen.Add(HeroClass.mage, -1);
        this.HighestDifficultyLevelFlourishSeen.Add(HeroClass.priest, -1);
        this.HighestDifficultyLevelFlourishSeen.Add(HeroClass.rogue, -1);
        this.HighestDifficultyLevelFlourishSeen.Add(HeroClass.necromancer, -1);
        Debug.Log("Demon mode data was created.  Highest flourish is null? ");
        Debug.Log(this.HighestDifficultyLevelFlourishSeen == null);

    }

    public void BuildHeroIdToDifficultyMap()
    {
        this.HeroIdToDifficultyMap = new Dictionary<string, int>();
        // Keys are the HeroClass names and the values are copies, so the map must be rebuilt after
        // any difficulty field changes.
        this.HeroIdToDifficultyMap[HeroClass.warrior.ToString()] = this.WarriorDifficulty;
        this.HeroIdToDifficultyMap[HeroClass.mage.ToString()] = this.MageDifficulty;
        this.HeroIdToDifficultyMap[HeroClass.rogue.ToString()] = this.RogueDifficulty;
        this.HeroIdToDifficultyMap[HeroClass.priest.ToString()] = this.PriestDifficulty;
        this.HeroIdToDifficultyMap[HeroClass.necromancer.ToString()] = this.NecromancerDifficulty;
    }

    public void SyncDifficultyLevelWithAchievements(IAchievement[] achievements)
    {
        for (int i = 0; i < achievements.Length; i++)
        {
            string id = achievements[i].id;
            // A hero moves from a negative value to 0 only when its win achievement is completed;
            // a hero already at 0 or higher keeps its value.
            if(id.Equals(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_WARRIOR)) && this.WarriorDifficulty < 0 && achievements[i].completed)
            {
                this.WarriorDifficulty = 0;
                Debug.Log("unlocking warrior");
            }
            if (id.Equals(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_ROGUE)) && this.RogueDifficulty < 0 && achievements[i].completed)
            {
                this.RogueDifficulty = 0;
                Debug.Log("unlocking rogue");
            }
            if (id.Equals(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_PRIEST)) && this.PriestDifficulty < 0 && achievements[i].completed)
            {
                this.PriestDifficulty = 0;
                Debug.Log("unlocking priest");
            }
            if (id.Equals(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_MAGE)) && this.MageDifficulty < 0 && achievements[i].completed)
            {
                this.MageDifficulty = 0;
                Debug.Log("unlocking mage");
            }
            if (id.Equals(Singleton<SocialManager>.Instance.CurrentConfig.GetAchievementId(Config.ACHIEVEMENT_WIN_NECROMANCER)) && this.NecromancerDifficulty < 0 && achievements[i].completed)
            {
                this.NecromancerDifficulty = 0;
                Debug.Log("unlocking necromancer");
            }

            // Rebuilding and saving happen once for each achievement in the array; an empty array
            // saves nothing.
            this.BuildHeroIdToDifficultyMap();

            this.Save();
        }
    }
}
