public class ResolveDamageTask : Task
{
  private int _damage;
  private Unit _attacker;
  private Unit _defender;
  private DamageType _damageType;
  private System.Action<int> _onDamageDealt;

  public ResolveDamageTask(int damage, Unit attacker, Unit defender, DamageType damageType = DamageType.Physical, System.Action<int> onDamageDealt = null)
  {
    _damage = damage;
    _attacker = attacker;
    _defender = defender;
    _damageType = damageType;
    _onDamageDealt = onDamageDealt;
  }

  public override void Play()
  {
    if (_attacker.Hp.Current == 0 || _defender.Hp.Current == 0) {
      NotifyCompletion();
      return;
    }

    if (_defender.HasImmunity(_damageType)) {
      _damage = 0;
      Ui.ShowSct(_defender.View.gameObject, UnityEngine.Color.red, Strings.IMMUNE);
      NotifyCompletion();
      return;
    }

    float modifier = 1; 
    _attacker.EffectsRef.ForEach(ability => {
      ability.OnAttackTarget(_attacker, _defender, BattleApp.Instance.CurrentPlayer.CurrentCard);
      modifier += ability.DamageMultiplier;

      if (ability.DamageMultiplier > 0) {
        ability.NotifyApplied();
      }
    });
    UnityEngine.Debug.Log("after damage multiplier");

    _defender.EffectsRef.ForEach(ability => {
      ability.OnAttacked(_attacker, _defender, BattleApp.Instance.CurrentPlayer.CurrentCard);
    });
      
    _damage = (int)(_damage * modifier);
    _damage = UnityEngine.Mathf.Max(1, _damage + _attacker.BonusDamage);

    if (_damageType != DamageType.Physical && _damageType != DamageType.Basic) {
      _damage += _attacker.BonusSpellDamage;
    }

    if (_defender.HasVulnerability(_damageType)) {
      _damage = (int)(_damage * 1.5f);
    }
    UnityEngine.Debug.Log("before effects notified onAttackDamage dealt");

    _attacker.EffectsRef.ForEach(ability => {
      ability.OnAttackDamageDealt(_damage, _damageType, _attacker, _defender);
    });

    _defender.EffectsRef.ForEach(ability => {
      ability.OnAttackDamageReceived(_damage);
    });

    UnityEngine.Debug.Log("about to take damage");
    _defender.TakeDamage(_damage, _damageType);
    _onDamageDealt?.Invoke(_damage);
    UnityEngine.Debug.Log("after defender take damage");

    DustExplosion dust = DustExplosion.Show();
    dust.Parent(_defender.View);
    dust.gameObject.transform.localPosition = UnityEngine.Vector3.zero;

    _defender.View.gameObject.AddComponent<Shake>();
    _defender.View.gameObject.GetComponent<Shake>().Duration = 0.2f;
    _defender.View.gameObject.GetComponent<Shake>().ShakeComplete += () => {
      TutorialManager.Instance.NotifyAttackAnimationCompleted();
    };
    TutorialManager.Instance.NotifyAttackAnimationCompleted();

    NotifyCompletion();
    BattleApp.Instance.CheckDeathConditions();
  }
}
