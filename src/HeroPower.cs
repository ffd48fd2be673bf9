/*
 * Base for hero powers. A Cooldown stat is sized from CooldownAmount and starts at 0, so a new
 * power is ready at once. Use runs Apply, fills the cooldown and syncs the View button.
 * AfterBattle counts the cooldown down by one, and IsReady needs it at 0.
 */
using System;
using UnityEngine.EventSystems;

[Serializable]
public abstract class HeroPower
{
    /// <summary>
    /// Not serialized, so it has to be set again after loading; Use and AfterBattle both call its
    /// Sync.
    /// </summary>
    [NonSerialized] public HeroPowerButton View;
    public Stat Cooldown;

    public virtual void Apply()
    {
    }

    public virtual void Init()
    {
    }

    public string SpriteName
    {
        get
        {
            return Sprites.SpriteById(GetType().Name);
        }
    }

    public virtual int CooldownAmount
    {
        get
        {
            return 0;
        }
    }

    public HeroPower()
    {
        Init();
        Cooldown = new Stat(CooldownAmount);
        Cooldown.Set(0);
    }

    public string Description
    {
        get
        {
            return "<b>" + Strings.StringById(this.GetType().Name) + "</b> (" + Cooldown.Max + ")\n" + Strings.StringById(this.GetType().Name + "_DESCRIPTION");
        }
    }

    public void Use()
    {
        Apply();
        Cooldown.SetToMax();
        View.Sync();
    }

    public void AfterBattle()
    {
        Cooldown.Update(-1);
        View.Sync();
    }

    public bool IsReady()
    {
        return Cooldown.Current == 0;
    }
}
