/*
 * Defines a hero power with a cooldown of 4 whose use adds 4 to the battle time.
 */
using UnityEngine;

[System.Serializable]
public class AdrenalineRush : HeroPower
{
    public AdrenalineRush()
    {
    }

    public override int CooldownAmount
    {
        get
        {
            return 4;
        }
    }

    public override void Apply()
    {
        BattleApp.Instance.AddTime(4);
    }
}
