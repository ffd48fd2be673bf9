/*
 * Defines a hero power with a cooldown of 4 whose use restores 6 hero stamina and adds 2 to the
 * battle time.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class LastStandPower : HeroPower
{
    public LastStandPower()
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
        Session.Instance.Hero.Stamina.Update(6);
        BattleApp.Instance.AddTime(2);
    }
}
