/// <summary>
/// Places a Fear debuff on the current target that deals stored Dark damage once the target's
/// stamina reaches zero. When the nested Buff is attached, it subscribes to the unit's
/// Stamina.Updated event. It unsubscribes on the first zero update or on removal. On that zero
/// update it queues a Timeline task that deals the damage, removes the debuff, plays a sound and
/// completes.
/// </summary>
[System.Serializable]
public class Fear : BaseEffect {
  private int[] _damage = new int[] { 6, 10, 14 };

  public override void Apply () {
    BattleApp.Instance.CurrentTarget.ApplyEffect (new Buff (_damage[Ability.Level], Ability, this));
  }

  public override string DescriptionForLevel (int level) {
    return string.Format (Strings.CARD_FEAR_DESCRIPTION, _damage[level]);
  }

  [System.Serializable]
  public class Buff : BaseEffect {
    public int DamageAmount;

    public Buff (int damageAmount, AbilityData ability, BaseEffect parentEffect) {
      DamageAmount = damageAmount;
      Ability = ability;
      ParentEffect = parentEffect;
      Duration = 99;
    }

    public override void OnAttachToUnit () {
      AttachedUnit.Stamina.Updated += Stamina_Updated;
    }

    void Stamina_Updated (int newValue) {
      if (newValue == 0 && AttachedUnit != null) {
        // Unsubscribing before queuing the task keeps later zero updates from queuing the damage a
        // second time.
        AttachedUnit.Stamina.Updated -= Stamina_Updated;
        Timeline.Instance.QueueAction (new Task ().SetAction ((Task task) => {
          // The unit may have been detached between queuing and running; the task still completes
          // so the timeline can continue.
          if (AttachedUnit == null) {
            task.NotifyCompletion ();
            return;
          }
          AttachedUnit.TakeDamage (DamageAmount, DamageType.Dark);
          // AttachedUnit is checked again because TakeDamage may clear it.
          if (AttachedUnit != null) {
            AttachedUnit.RemoveEffect (this);
          }
          FMODUnity.RuntimeManager.PlayOneShot (Sounds.COMBAT_SPELL_DARK);
          task.NotifyCompletion ();
        }));
      }
    }

    public override void OnRemoval () {
      if (AttachedUnit != null) {
        AttachedUnit.Stamina.Updated -= Stamina_Updated;
      }
    }

    public override string BuffRepresentation {
      get { return DamageAmount.ToString (); }
    }

    public override bool IsBuff {
      get {
        return false;
      }
    }

    public override string EffectName () {
      return Strings.CARD_FEAR;
    }

    public override void Merge (BaseEffect effect) {
      // Stacking adds damage: a 6 merged with a 10 gives one debuff dealing 16.
      DamageAmount += (effect as Buff).DamageAmount;
    }
  }
}
