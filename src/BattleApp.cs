/*
 * Runs a card-battle run: Start queues either a load or a new-game setup on the Timeline, and then
 * the scene moves through encounters and turn-based battles between the hero and CurrentMonster.
 * StartBattle hooks both units' Hp.Updated into CheckDeathConditions. NextTurn swaps CurrentPlayer
 * and CurrentTarget, resets the time budget and draws a card, and AfterPlayCard ends a turn once
 * that budget reaches zero. A monster's death runs a coroutine that pays out gold and xp. The
 * continue path then either starts another turn or calls FinishBattle, which restores the deck,
 * saves and queues the next encounter. Run state lives in Singleton<Session>, and most visible
 * work is deferred as tasks on Timeline.Instance, so the order of queuing matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Other code reaches this controller through the static Instance set in Awake rather than through
/// held references.
/// </summary>
public class BattleApp : MonoBehaviour
{
	#region variables

	/// <summary>
	/// Time budget left in the current turn. NextTurn sets it from CurrentPlayer.CurrentSpeed,
	/// AddTime changes it, and AfterPlayCard ends the turn when it is zero or below.
	/// </summary>
	public int Time
	{
		get { return _time; }
	}

	private int _time;

	public bool IsBattleGoing
	{
		get { return _isBattleGoing; }
	}

	public delegate void OnCardPlayedHandler();

	public event OnCardPlayedHandler CardPlayed;

	public GameObject CurrentCardAnchor;
	public GameObject HeroAnchor;
	public Monster CurrentMonster;
	public Unit CurrentTarget;
	public Unit CurrentPlayer;
	public EncounterCard CurrentEncounter;

	public GameObject TopLeftAnchor;
	public GameObject TopRightAnchor;
	public GameObject CurrentEncounterAnchor;
	public GameObject InfoAnchor;
	public GameObject HeroPortraitAnchor;
	public GameObject MonsterBattleAnchor;
	public GameObject HeroPowerAnchor;
	public GameObject EncounterDeckAnchor;
	public GameObject AbilityDeckAnchor;
	public GameObject DiscardAnchor;
	public GameObject BottomBarAnchor;
	public GameObject GoldStackAnchor;
	public StatBar XpBar;
	public SpriteRenderer Background;
	public GoldWidget GoldWidget;
	public GameObject SettingsButtonRoot;
	public Button SettingsButton;
	public GameObject DoomAnchor;
	public EncountersRemainingButton EncountersButton;
	public FMOD.Studio.EventInstance TavernAmbience;

	public GameObject LayerRoot;
	public GameObject LayerBackground;
	public GameObject LayerForeground;
	public GameObject LayerClose;
	public GameObject LayerModal;

	/// <summary>
	/// Set true in StartBattle and false in FinishBattle.
	/// </summary>
	bool _isBattleGoing;

	/// <summary>
	/// Counts NextTurn calls since StartBattle, with hero and monster turns both counted. Zero
	/// marks the first turn, which is when modifiers get OnBattleStart.
	/// </summary>
	int _battleTurns;

	public Text HpText;
	public Text StaminaText;
	public Text ManaText;
	public CardStack PlayStack;
	public CardStack SkipStack;

	/// <summary>
	/// Makes TransitionToDeckView refuse a second opening. Cleared at the start of DismissDeckView.
	/// </summary>
	private bool _isShowingDeckView;

	/// <summary>
	/// Keeps the defeat from being handled more than once, because Hp.Updated can fire many times
	/// after hp reaches zero.
	/// </summary>
	private bool _hasHandledPlayerDeath = false;

	public CardDeckView CurrentDeckView;

	public EncounterDeckView CurrentEncounterDeck;
	public UnitView HeroView;

	#endregion

	#region lifecycle

	/// <summary>
	/// Holds whichever BattleApp ran Awake last.
	/// </summary>
	public static BattleApp Instance;

	public bool IsNarrowAspectRatio = false;
	public GameObject DebugConsole;
	public Text Stacktrace;

	/// <summary>
	/// A camera aspect under 0.5 switches to the narrow layout. For example, 1080x2400 gives 0.45,
	/// so orthographicSize becomes 1200 and the bottom bar sits at y = -1150, 50 units above the
	/// bottom edge.
	/// </summary>
	void Awake()
	{
		Instance = this;

		// Only created here. Start starts it when ambience is enabled, and OnDestroy stops and
		// releases it.
		TavernAmbience = FMODUnity.RuntimeManager.CreateInstance(Sounds.AMBIENCE_CROWD);
		if (Camera.main.aspect < 0.5)
		{
			Camera.main.orthographicSize = 1200;

			BottomBarAnchor.transform.localPosition = new Vector3(0, -Camera.main.orthographicSize + 50, -1);
			CameraUtil.AlignToBottom(AbilityDeckAnchor, 0.5f);
			CameraUtil.AlignToBottom(GoldStackAnchor, 0.35f);
			IsNarrowAspectRatio = true;
		}
	}

	/// <summary>
	/// GameData is loaded before any task is queued. The load or new-game task is queued ahead of
	/// CommonSetupTask, so common setup comes after the session is filled.
	/// </summary>
	void Start()
	{
		GemOverlayView.Instance.Hide();
		if (Singleton<PersistentData>.Instance.IsAmbientEnabled)
		{
			TavernAmbience.start();
		}
		Strings.Render();
		GameData.Instance.LoadData();

		Application.SetStackTraceLogType(LogType.Exception, StackTraceLogType.Full);

		// Removed again in OnDestroy.
		Application.logMessageReceived += Application_logMessageReceived;

		if (Singleton<Session>.Instance.IsSaved)
		{
			Timeline.Instance.QueueAction(new LoadGameTask());
		}
		else
		{
			Timeline.Instance.QueueAction(new SetupNewGameTask());
		}

		Timeline.Instance.QueueAction(new CommonSetupTask());
		// Uses the session's gold as read at this moment to fill the coin stack.
		GoldStackAnchor.GetComponent<CoinStack>().AddCoinsImmediately(Singleton<Session>.Instance.Gold);

		if (Singleton<Session>.Instance.IsDaily)
		{
			DailyModIconOverlay.Show();
		}
	}

	/// <summary>
	/// Passes the persisted music, sound and ambience toggles so the settings view opens showing
	/// their current values.
	/// </summary>
	public void ShowSettings()
	{
		SettingsView.Show(new SettingsView.SettingsProps
		{
			IsMusicEnabled = Singleton<PersistentData>.Instance.IsMusicEnabled,
			IsSoundEnabled = Singleton<PersistentData>.Instance.IsSoundEnabled,
			IsAmbientEnabled = Singleton<PersistentData>.Instance.IsAmbientEnabled,
			ShouldShowQuitButton = true
		});
	}

	public void HeroView_Tapped(UnitView view)
	{
		Ui.ShowCharacterSheet(Singleton<Session>.Instance.Hero);
	}

	/// <summary>
	/// Only exceptions are handled; other log types are ignored. The handler opens the debug
	/// console and writes the condition and trace, followed by a report: the units in battle, the
	/// hero's deck, the current recap, the battle flag, time left, effects on both units and
	/// potential side quests. The same report goes to Crashlytics as a custom exception.
	/// </summary>
	void Application_logMessageReceived(string condition, string stackTrace, LogType type)
	{
		if (type == LogType.Exception)
		{
			DebugConsole.gameObject.SetActive(true);
			Stacktrace.text = "FATAL ERROR! \n\n";
			Stacktrace.text += condition + "\n\n" + stackTrace;

			// Captures the trace of this handler itself, which is appended after the report.
			var st = new System.Diagnostics.StackTrace();

			Stacktrace.text += "\n*********\n";
			var t = string.Empty;
			t += BattleApp.Instance.CurrentPlayer + ", " + BattleApp.Instance.CurrentTarget + ", ";
			t = t + "HERO: " + Singleton<Session>.Instance.Hero.Name + "\n";
			t +=  "DECK: ";
			foreach (var card in Singleton<Session>.Instance.Hero.AllCards)
			{
				t = t + card.Title + ", ";
			}


			if(Singleton<Session>.Instance.CurrentRecap != null){

				t += "\nRECAP: ";

				 t += " -- PLAYED: ";
				foreach (var card in Singleton<Session>.Instance.CurrentRecap.Played)
				{
					// Null entries are written as text rather than skipped, so they show up in the
					// report.
					t += card != null ? card.Title : "null card!, ";
				}
				t += " -- SKIPPED: ";
				foreach (var card in Singleton<Session>.Instance.CurrentRecap.Skipped)
				{
					t += card != null ? card.Title : "null card!, ";
				}

			} else {
				t += "\nRECAP: none\n";
			}


			t = t + "\nIn Battle? " + BattleApp.Instance.IsBattleGoing + "\n";
			t = t + "\nTime left: " + BattleApp.Instance.Time + "\n";
			if(BattleApp.Instance.CurrentPlayer != null){
				t += "CurrentPlayer buffs: ";
				foreach (var b in BattleApp.Instance.CurrentPlayer.EffectsRef)
				{
					t += b != null ? b.Name : "Null effect!";
				}
			}
			if(BattleApp.Instance.CurrentTarget != null){
				t += "CurrentTarget buffs: ";
				foreach (var b in BattleApp.Instance.CurrentTarget.EffectsRef)
				{
					t += b != null ? b.Name : "Null effect!";
				}
			}

			t += "\nPOTENTIAL SIDE QUESTS: ";

			foreach (var potentialSideQuest in Singleton<Session>.Instance.PotentialSideQuests)
			{
				t = t + potentialSideQuest + ",";
			}




			Stacktrace.text += t;

			Stacktrace.text += "\n*********\n" + st;
			Debug.LogError("XXX = " + UnityEngine.StackTraceUtility.ExtractStackTrace());

			Fabric.Crashlytics.Crashlytics.RecordCustomException("fatal", condition, stackTrace + "\n\n" + t);

		}
	}

	public void ShowDebugError(string message)
	{
	}

	#endregion






	#region time

	public delegate void OnTimeUpdatedHandler();

	public event OnTimeUpdatedHandler TimeUpdated;

	/// <summary>
	/// Negative values spend time, and the result is clamped at zero. For example, _time 3 with
	/// AddTime(-5) gives -2, which is stored as 0. TimeUpdated is raised on every call.
	/// </summary>
	public void AddTime(int time)
	{
		_time += time;
		_time = Math.Max(0, _time);
		if (TimeUpdated != null)
		{
			TimeUpdated();
		}
	}

	#endregion







	#region inputs
	/// <summary>
	/// Swipes are turned into A and D key presses, so touch and keyboard go through the same
	/// input-state path.
	/// </summary>
	private void BattleApp_SwipedLeft()
	{
		InputManager.Instance.State.OnKeyPress(KeyCode.A);
	}

	private void BattleApp_SwipedRight()
	{
		InputManager.Instance.State.OnKeyPress(KeyCode.D);
	}

	/// <summary>
	/// Destroys the first SelectAndConfirmDialog found in the scene, and expects one to exist.
	/// </summary>
	public void DismissUpgradeDialog()
	{
		var sure = UnityEngine.GameObject.FindObjectOfType<SelectAndConfirmDialog>();

		GameObject.Destroy(sure.gameObject);

	}
	#endregion


	#region battle

	/// <summary>
	/// Subscribed in StartBattle to the health of both the hero and the monster.
	/// </summary>
	private void OnUnitHealthChange(int newValue)
	{
		CheckDeathConditions();
	}

	/// <summary>
	/// Resets the turn counter, shuffles the deck except in the tutorial, fills stamina and sets
	/// the time budget from the hero's speed. NextTurn then starts the first turn.
	/// </summary>
	public void StartBattle()
	{
		_battleTurns = 0;;
		_isBattleGoing = true;

		if (!Singleton<Session>.Instance.IsTutorialEnabled)
		{
			Singleton<Session>.Instance.Hero.Deck.Shuffle();
		}

		// Both subscriptions are removed in FinishBattle. The monster's is also removed in
		// CheckDeathConditions as soon as its death is taken up.
		Singleton<Session>.Instance.Hero.Hp.Updated += OnUnitHealthChange;
		CurrentMonster.Hp.Updated += OnUnitHealthChange;

		var levelUpSticker = GameObject.Find(LevelUpSticker.GAMEOBJECT_NAME);
		if (levelUpSticker != null)
		{
			levelUpSticker.transform.DOScale(0f, 0.3f).OnComplete(() =>
			{
				Destroy(levelUpSticker);
			});
		}

		Timeline.Instance.QueueAction(new AnimateArmTakingObject(CurrentEncounterDeck.gameObject, false));

		Singleton<Session>.Instance.Hero.Stamina.SetToMax();

		// The minion overlay appears if any card in the hero's full collection summons minions.
		var minionSummons = Singleton<Session>.Instance.Hero.AllCards.Where(card => card.DoesSummonMinions).Count();
		if (minionSummons > 0)
		{
			MinionOverlayView.Show();
		}


		_time = Singleton<Session>.Instance.Hero.CurrentSpeed;

		EncountersButton.Hide();

		// Clearing both units makes NextTurn take its null-target branch, so the hero always moves
		// first.
		CurrentPlayer = null;
		CurrentTarget = null;

		SyncAll();
		NextTurn();
	}

	public delegate void OnBattleFinishedHandler();

	public event OnBattleFinishedHandler BattleFinished;



	/// <summary>
	/// Reached only from PlayInitiatedMoveToNextTurn once the monster's hp is zero or below.
	/// </summary>
	private void FinishBattle()
	{
		Singleton<Session>.Instance.Hero.Hp.Updated -= OnUnitHealthChange;
		CurrentMonster.Hp.Updated -= OnUnitHealthChange;

		_isBattleGoing = false;

		TutorialManager.Instance.NotifyBattleCompleted();


		if (MinionOverlayView.Instance != null)
		{
			MinionOverlayView.Instance.Hide();
		}

		if (CurrentDeckView != null)
		{
			GameObject.Destroy(CurrentDeckView.gameObject);
		}

		EncountersButton.Show();

		BottomBarManager.Instance.ShowDefault();

		var btn = GameObject.Find(Ui.CONTINUE_BUTTON);
		if (btn != null)
		{
			Destroy(btn);
		}

		var recapBtn = GameObject.Find(Ui.RECAP_BUTTON);
		if (recapBtn != null)
		{
			Destroy(recapBtn);
		}

		Singleton<Session>.Instance.Hero.View.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 5f);
		Singleton<Session>.Instance.Hero.View.Lower();

		Destroy(Singleton<Session>.Instance.Hero.View.Portrait.gameObject.GetComponent<Pulse>());

		CurrentEncounterDeck.gameObject.SetActive(true);
		CurrentEncounterDeck.gameObject.transform.position = CurrentEncounterAnchor.transform.position;
		Timeline.Instance.QueueAction(new DropObjectIntoPositionTask(CurrentEncounterDeck.gameObject, true, 0.5f, "drop deck").SetChannel("dropdeck"));

		// The banished and discard piles are merged back into the deck before they are emptied.
		// Emptying them first would lose those cards.
		Singleton<Session>.Instance.Hero.Deck.AddCards(Singleton<Session>.Instance.Hero.Banished.Cards);
		Singleton<Session>.Instance.Hero.Deck.AddCards(Singleton<Session>.Instance.Hero.Discard.Cards);
		Singleton<Session>.Instance.Hero.Banished.Empty();
		Singleton<Session>.Instance.Hero.Discard.Empty();

		// Reshuffled after the merge so the returned cards are mixed in.
		Singleton<Session>.Instance.Hero.Deck.Shuffle();
		Singleton<Session>.Instance.Hero.DidReceiveHealingThisRound = false;

		Singleton<Session>.Instance.CurrentRecap = null;

		Singleton<Session>.Instance.Hero.RemoveDestroyAfterBattleCards();
		Singleton<Session>.Instance.Hero.ClearAllEffects();

		Singleton<Session>.Instance.Hero.Stamina.SetToMax();

		PlayStack.EmptyStack();
		SkipStack.EmptyStack();

		Singleton<Session>.Instance.Save();



		// Returns the hero view to HeroAnchor's x and y while keeping its own z.
		HeroView.transform.position = new Vector3(
			HeroAnchor.GetX(),
			HeroAnchor.GetY(),
			HeroView.GetZ());

		if (BattleFinished != null)
		{
			BattleFinished();
		}

		// A card still held when the battle ends has its view destroyed and the card is put into
		// the discard pile, which was emptied above.
		if (Instance.CurrentPlayer.CurrentCard != null)
		{
			Destroy(CurrentPlayer.CurrentCard.View.gameObject);

			CurrentPlayer.Discard.AddCard(CurrentPlayer.CurrentCard);
		}

		Singleton<Session>.Instance.Hero.CurrentCard = null;

		Singleton<Session>.Instance.Hero.AllCards.ForEach(card =>
		{
			card.Effect.OnAfterBattle();
		});

		// The next encounter is queued last, after the card cleanup and after OnAfterBattle has
		// run for every card.
		Timeline.Instance.QueueAction(new BeginNextEncounterTask());

	}

	/// <summary>
	/// Calls Stamina.Update with zero, which refreshes stamina without changing it.
	/// </summary>
	public void SyncAll()
	{
		UpdateStamina(0);
	}

	private void UpdateStamina(int staminaGain)
	{

		Singleton<Session>.Instance.Hero.Stamina.Update(staminaGain);
	}

	private void UpdateTime(int newTime)
	{
		_time = newTime;
	}

	#endregion





	#region player

	/// <summary>
	/// During the player's turn, a right swipe plays the card and a left swipe skips it.
	/// </summary>
	private void BattleApp_SwipeRightOnPlayerTurn()
	{
		Actions.PlayCard();
	}

	private void BattleApp_SwipeLeftOnPlayerTurn()
	{
		Actions.SkipCard();
	}
	#endregion






	#region monsters

	/// <summary>
	/// Input is set to PlayerTurnState before the battle starts, because the hero takes the first
	/// turn.
	/// </summary>
	public void BeginMonsterEncounter()
	{
		InputManager.Instance.SetState(new PlayerTurnState());
		StartBattle();
	}


	#endregion


	#region damage

	/// <summary>
	/// Queues the attack animation ahead of the damage task, so damage lands after the animation in
	/// queue order. onDamageDealt is handed on to the damage task.
	/// </summary>
	public void ResolveDamage(int damage, Unit attacker, Unit defender, DamageType damageType = DamageType.Physical, Action<int> onDamageDealt = null)
	{
		Timeline.Instance.QueueAction(new AnimateAttackTask(attacker, damageType));
		Timeline.Instance.QueueAction(new ResolveDamageTask(damage, attacker, defender, damageType, onDamageDealt));
	}

	#endregion




	#region encounters

	/// <summary>
	/// The encounters button stays visible only for boon encounters. The input state pushed here is
	/// popped by FinishCurrentEncounter.
	/// </summary>
	public void BeginEncounter(EncounterCard encounter)
	{
		FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMPASS_TICK, new Vector3());
		if (!(encounter is BoonEncounter))
		{
			EncountersButton.Hide();
		}

		CurrentEncounter = encounter;
		InputManager.Instance.PushState(new EncounterDelegateInputState());
	}

	/// <summary>
	/// Saves, notifies the hero, restores the bottom bar and button, pops the state that
	/// BeginEncounter pushed and queues the next encounter.
	/// </summary>
	public void FinishCurrentEncounter()
	{
		Singleton<Session>.Instance.Save();
		Debug.Log("finish encounter");
		Singleton<Session>.Instance.Hero.OnFinishEncounter();
		BottomBarManager.Instance.ShowDefault();
		EncountersButton.Show();
		InputManager.Instance.PopState();
		Timeline.Instance.QueueAction(new BeginNextEncounterTask());
	}


	#endregion


	#region monster

	/// <summary>
	/// Runs from StartHandleMonsterDeath after its 2-second wait. Base xp is the monster's level +
	/// 1, "lich" gives 0, and a boss doubles it and uses a potion. For example, a level 3 boss
	/// gives (3+1)*2 = 8 xp. Gold comes from the monster's level.
	/// </summary>
	private void OnMonsterKilled()
	{
		if (CurrentEncounter is MonsterEncounter)
		{
			(CurrentEncounter as MonsterEncounter).Finish();
		}

		var xpForNextLevel = Stats.XpForLevel(Singleton<Session>.Instance.Hero.Level+1);
		if(CurrentMonster == null){
			Fabric.Crashlytics.Crashlytics.RecordCustomException("monster dead during on monster killed", "monster dead during onmonsterkilled", "none");

		}
		var oldXp = Singleton<Session>.Instance.Xp.Current;
		var xpPerMonster = CurrentMonster.Level + 1;

		if(CurrentMonster.Id.Equals("lich")){
			xpPerMonster = 0;
		}

		if (CurrentEncounter is BossEncounter)
		{
			xpPerMonster *= 2;
			Actions.UsePotion(1);
		}


		Instance.UpdateGold(Stats.GoldRewardForMonsterKill(this.CurrentMonster.Level));

		var xpDifference = Singleton<Session>.Instance.Xp.Current + xpPerMonster - Singleton<Session>.Instance.Xp.Max;
		UpdateXp(xpPerMonster);

		SyncAll();

	}

	/// <summary>
	/// Any unit other than CurrentPlayer gets CurrentPlayer back, even a unit that is not in this
	/// battle.
	/// </summary>
	public Unit GetOpponent(Unit unit)
	{
		if (unit == Instance.CurrentPlayer)
		{
			return Instance.CurrentTarget;
		}
		else
		{
			return Instance.CurrentPlayer;
		}
	}

	/// <summary>
	/// Skipped when hero hp is exactly 0. xpDifference is the overflow worked out before the
	/// update. For example, current 8, max 10 and a gain of 4 give 2. If current then equals max,
	/// max becomes the xp for Level+2, since the level is not raised until LevelUp below, and
	/// current becomes the overflow of 2.
	/// </summary>
	public void UpdateXp(int xpGained)
	{
		if (Singleton<Session>.Instance.Hero.Hp.Current == 0)
		{
			//player is dead, ignore this
			return;
		}
		var xpDifference = Singleton<Session>.Instance.Xp.Current + xpGained - Singleton<Session>.Instance.Xp.Max;
		Singleton<Session>.Instance.Xp.Update(xpGained);

		if (Singleton<Session>.Instance.Xp.Current == Singleton<Session>.Instance.Xp.Max && Singleton<Session>.Instance.Hero.Hp.Current > 0)
		{
			Singleton<Session>.Instance.Xp.UpdateMax(Stats.XpForLevel(Singleton<Session>.Instance.Hero.Level+2));
			Singleton<Session>.Instance.Xp.Set(xpDifference);

		   if(Singleton<Session>.Instance.IsDaily){
		   
				// Daily runs reseed the Rng from DailySeed and advance it Level times. The random
				// sequence after a level-up then depends only on the seed and the level.
				Singleton<Session>.Instance.Rng = new System.Random(Singleton<Session>.Instance.DailySeed);

				for(int i = 0; i < Singleton<Session>.Instance.Hero.Level; i++){

					Singleton<Session>.Instance.Rng.Next();
				}

			}
			var levelUp = new LevelUpEncounter();
			// Index 0 puts the level-up encounter at the top of the encounter deck, ahead of the
			// ones already queued.
			Singleton<Session>.Instance.Encounters.InsertCard(0, levelUp);

			Singleton<Session>.Instance.Hero.LevelUp();
		}

	}

	public delegate void OnGoldCountUpdatedHandler(int goldAcquired, int newTotalGold);

	public event OnGoldCountUpdatedHandler GoldCountUpdated;

	/// <summary>
	/// Adds to the session total with no clamp, so a negative amount subtracts. Listeners get both
	/// the change and the new total.
	/// </summary>
	public void UpdateGold(int goldAcquired)
	{
		Singleton<Session>.Instance.Gold += goldAcquired;

		if (GoldCountUpdated != null)
		{
			GoldCountUpdated(goldAcquired, Singleton<Session>.Instance.Gold);
		}
	}

	/// <summary>
	/// Does the same as UpdateGold, and also adds that many coins to the on-screen stack.
	/// </summary>
	public void UpdateGoldAndCreateCoins(int goldAcquired)
	{
		Instance.UpdateGold(goldAcquired);
		GoldStackAnchor.GetComponent<CoinStack>().AddCoinsImmediately(goldAcquired);


		if (GoldCountUpdated != null)
		{
			GoldCountUpdated(goldAcquired, Singleton<Session>.Instance.Gold);
		}
	}


	/// <summary>
	/// Hero death is checked first, so if both units are at zero in one call, only the defeat is
	/// handled. The monster branch is guarded by IsDeathProcessed and unsubscribes from hp changes,
	/// so its death coroutine starts once.
	/// </summary>
	public void CheckDeathConditions()
	{
		if (Singleton<Session>.Instance.Hero.Hp.Current <= 0 && !_hasHandledPlayerDeath)
		{
			PostGameUtil.FinishSession();
			Timeline.Instance.QueueAction(new ShowDefeatTask());
			_hasHandledPlayerDeath = true;
		}
		else if (CurrentMonster != null && CurrentMonster.Hp.Current <= 0 && !CurrentMonster.IsDeathProcessed)
		{
			CurrentMonster.Hp.Updated -= OnUnitHealthChange;

			FMODUnity.RuntimeManager.PlayOneShot(Sounds.BATTLE_VICTORY, new Vector3());

			if (CurrentMonster.Id.Equals("lich"))
			{
				FMODUnity.RuntimeManager.PlayOneShot(Sounds.LICH_APPEARS, new Vector3());
			}

			CurrentMonster.IsDeathProcessed = true;
			StartCoroutine(StartHandleMonsterDeath());
		}
	}


	/// <summary>
	/// The death check runs first so a kill is taken up before the turn continues. At zero time the
	/// turn ends and the continue buttons appear. Otherwise a card is drawn, but only while both
	/// units are still alive.
	/// </summary>
	public void AfterPlayCard()
	{
		CheckDeathConditions();
		if (CardPlayed != null)
		{
			CardPlayed();
		}
		if(CurrentPlayer == null){
			Fabric.Crashlytics.Crashlytics.RecordCustomException("null player", "player was null after playing card", "none");
		}
		SyncAll();

		if (_time <= 0)
		{
			CurrentPlayer.OnEndTurn();
			Ui.ShowContinueAndRecapButtons();
		}
		else if (_time > 0 && Singleton<Session>.Instance.Hero.Hp.Current > 0 && CurrentMonster.Hp.Current > 0)
		{
			Actions.DrawCardForCurrentPlayer();
		}

		SyncAll();

	}

	/// <summary>
	/// Disables a choice card still on screen and counts the kill as a monster, a boss, or the
	/// final boss for "lich". After 2 seconds it destroys the monster view, except for the lich,
	/// shows an xp bubble of level + 1, pays out the rewards and shows the continue buttons.
	/// </summary>
	private IEnumerator StartHandleMonsterDeath()
	{
		if (CurrentPlayer != null && CurrentPlayer.CurrentCard != null && CurrentPlayer.CurrentCard.View != null && CurrentPlayer.CurrentCard.View.GetComponent<ChoiceView>() != null)
		{
			CurrentPlayer.CurrentCard.View.gameObject.GetComponent<ChoiceView>().IsDisabled = true;
		}

		CurrentMonster.ClearAllEffects();

		Timeline.Instance.QueueAction(new AnimateArmTakingObject(CurrentMonster.View.gameObject, false));

		if (!CurrentMonster.IsBoss)
		{
			Singleton<Session>.Instance.MonstersDefeated++;


		}
		else if (CurrentMonster.IsBoss)
		{

			if(CurrentMonster.Id.Equals("lich")){
				Singleton<Session>.Instance.FinalBossDefeated++;
			} else {
				Singleton<Session>.Instance.BossesDefeated++;
			}


			Singleton<SocialManager>.Instance.CurrentSocial.NotifyAchievementCompleted(Data.AchievementIdForBoss(CurrentMonster));

		}

		Timeline.Instance.QueueAction(new SpawnCoinsFromMonsterTask());
		if (CurrentMonster.IsBoss)
		{
			Timeline.Instance.QueueAction(new ShowTodoTask());
		}

		yield return new WaitForSeconds(2f);
		if(!CurrentMonster.Id.Equals("lich"))
		Destroy(CurrentMonster.View.gameObject);

		Singleton<Session>.Instance.Hero.View.ShowXpBubble(CurrentMonster.Level + 1);
		OnMonsterKilled();
		Ui.ShowContinueAndRecapButtons();

	}

	public delegate void OnNextTurnHandler(Unit currentPlayer);

	public event OnNextTurnHandler NextTurnBegun;

	/// <summary>
	/// Each turn starts a new Recap and swaps roles. A monster turn pushes NoopState to block
	/// player input, and the next call pops it when the hero was the target. Time is reset to the
	/// new player's speed, a card is drawn before OnStartTurn, and NextTurnBegun fires after the
	/// counter is raised.
	/// </summary>
	private void NextTurn()
	{
		Singleton<Session>.Instance.CurrentRecap = new Recap();

		if (CurrentTarget == Singleton<Session>.Instance.Hero)
		{
			InputManager.Instance.PopState();
		}

		if (CurrentTarget == null || CurrentTarget == Singleton<Session>.Instance.Hero)
		{
			CurrentTarget = CurrentMonster;
			CurrentPlayer = Singleton<Session>.Instance.Hero;
		}
		else
		{
			CurrentTarget = Singleton<Session>.Instance.Hero;
			CurrentPlayer = CurrentMonster;
			InputManager.Instance.PushState(new NoopState());
		}

		CurrentPlayer.View.Raise();
		CurrentTarget.View.Lower();

		Ui.ShowCardDeckViewForUnit(CurrentPlayer);

		// Only on the first turn of a battle.
		if (_battleTurns == 0)
		{
			Singleton<Session>.Instance.Modifiers.ForEach(mod =>{
				mod.OnBattleStart();
				});
			TutorialManager.Instance.NotifyBattleStarted();
		}

		// Both stacks are emptied at the start of every turn, for either side.
		SkipStack.EmptyStack();
		PlayStack.EmptyStack();

		_time = CurrentPlayer.CurrentSpeed;

		SyncAll();

		Actions.DrawCardForCurrentPlayer();

		CurrentPlayer.OnStartTurn();

		SyncAll();

		_battleTurns++;

		if (NextTurnBegun != null)
		{
			NextTurnBegun(CurrentPlayer);
		}

		NextTurnManager.Instance.HasShownRecapThisTurn = false;


	}

	/// <summary>
	/// Called from the continue path. While the monster is alive, it pops the input state, removes
	/// the continue and recap buttons and starts the next turn. Otherwise it ends the battle.
	/// </summary>
	public void PlayInitiatedMoveToNextTurn()
	{
		if (CurrentMonster.Hp.Current > 0)
		{
			InputManager.Instance.PopState();
			Destroy(GameObject.Find(Ui.CONTINUE_BUTTON));
			Destroy(GameObject.Find(Ui.RECAP_BUTTON));
			NextTurn();
		}
		else
		{
			FinishBattle();
		}
	}

	public void OnGUI()
	{
	}
	#endregion

	#region card deck view
	public void BrowseDeckView()
	{
		var controller = new BrowseDeckController();
		TransitionToDeckView(Strings.ACTION_DIALOG_DECK_TITLE, Strings.ACTION_DIALOG_DECK_INFO);
	}

	public delegate void OnOpenDeckViewHandler();

	public event OnOpenDeckViewHandler DeckViewOpened;

	public delegate void OnDeckViewCloseHandler();

	public event OnDeckViewCloseHandler DeckViewClosed;

	/// <summary>
	/// Returns null if a deck view is already open. The view is placed two half-heights below the
	/// origin and the camera moves down by the same amount over 0.35 s. For example, an
	/// orthographicSize of 1200 puts both at y = -2400.
	/// </summary>
	public ShowDeckView TransitionToDeckView(string title, string info)
	{
		if (_isShowingDeckView)
		{
			return null;
		}


		_isShowingDeckView = true;

		var instance = ShowDeckView.Instance;
		instance.gameObject.SetActive(true);
		instance.Title.text = title;
		instance.Info.text = info;
		instance.Bind();

		Ui.MoveToForground(instance.gameObject, 0);
		instance.gameObject.transform.position = Vector3.zero;
		instance.gameObject.transform.position += new Vector3(0, -Camera.main.orthographicSize * 2, 0);
		Camera.main.transform.DOMoveY(-Camera.main.orthographicSize * 2, 0.35f).SetEase(Ease.InBack);

		FMODUnity.RuntimeManager.PlayOneShot(Sounds.DECK_OPEN, new Vector3());

		if (DeckViewOpened != null)
		{
			DeckViewOpened();
		}

		if (DailyModIconOverlay.Instance != null)
		{
			DailyModIconOverlay.Instance.gameObject.SetActive(false);
		}
		return instance;
	}


	/// <summary>
	/// The camera tweens back to y = 0. Only after the tween completes is the view moved offscreen,
	/// reset, and the bottom bar restored.
	/// </summary>
	public void DismissDeckView()
	{
		_isShowingDeckView = false;


		var closingDeckView = GameObject.Find(ShowDeckView.GAMEOBJECT_NAME);
		closingDeckView.GetComponent<ShowDeckView>().Dismiss();

		Camera.main.transform.DOMoveY(0, 0.35f).OnComplete(() =>
		{
			Ui.MoveOffscreen(ShowDeckView.Instance.gameObject);
			ShowDeckView.Instance.Reset();
			BottomBarManager.Instance.ShowDefault();
		}).SetEase(Ease.InBack);
		FMODUnity.RuntimeManager.PlayOneShot(Sounds.DECK_CLOSE, new Vector3());

		if (DailyModIconOverlay.Instance != null)
		{
			DailyModIconOverlay.Instance.gameObject.SetActive(true);
		}


		if (DeckViewClosed != null)
		{
			DeckViewClosed();
		}


	}

	/// <summary>
	/// The world x is -350 when shown and -1000 when hidden, tweened over 0.5 s.
	/// </summary>
	public void ShowCoinStack(bool shouldShow)
	{
		var xPos = -350;
		if (!shouldShow)
		{
			xPos = -1000;
		}
		GoldStackAnchor.transform.DOMoveX(xPos, 0.5f);
	}
	/// <summary>
	/// The ambience is stopped immediately and released so it does not keep playing after this
	/// object is gone.
	/// </summary>
	void OnDestroy()
	{
		TavernAmbience.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
		TavernAmbience.release();
		// Matches the subscription made in Start, so the handler is not called on a destroyed
		// object.
		Application.logMessageReceived -= Application_logMessageReceived;
	}
	#endregion

}
