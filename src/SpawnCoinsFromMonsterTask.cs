using System.Collections;
using FMODUnity;
using UnityEngine;

public class SpawnCoinsFromMonsterTask : Task
{
  public SpawnCoinsFromMonsterTask()
  {
  }

  public override void Play()
  {
    BattleApp.Instance.StartCoroutine(StartPlay());
  }

  IEnumerator StartPlay()
  {
    
    for (int i = 0; i < Stats.GoldRewardForMonsterKill(BattleApp.Instance.CurrentMonster.Level); i++)
    {
      Coin coin = Prefab<Coin>.CreatePrefab(Sprites.PREFAB_UI_PATH);
      coin.ExplodeFromTarget(BattleApp.Instance.MonsterBattleAnchor);
    }

    RuntimeManager.PlayOneShot(Sounds.COINS_APPEAR);

    yield return new WaitForSeconds(1);
    NotifyCompletion();
  }
}
