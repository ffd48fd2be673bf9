using System;

/// <summary>
/// A bounded value such as health: Current runs from 0 to Max, where Max is the raw maximum plus a
/// bonus. The Update and Set methods clamp and raise Updated with the new current value.
/// </summary>
[Serializable]
public class Stat {
    public int Current;
    public int RawMax;
    public int BonusMax;

    public delegate void OnUpdatedHandler(int newValue);

    [field: NonSerialized]
    public event OnUpdatedHandler Updated;

    public Stat(int max) {
        RawMax = max;
        Current = max;
    }

    public int Max {
        get {
            return RawMax + BonusMax;
        }
    }

    public bool IsMax {
        get {
            return Current >= Max;
        }
    }

    public float Percentage {
        get {
            return (float)Current / Max;
        }
    }

    public void Update(int delta) {
        Set(Current + delta);
    }

    public void Set(int value) {
        Current = Math.Max(0, Math.Min(value, Max));
        NotifyUpdated();
    }

    public void SetToMax() {
        Set(Max);
    }

    /// <summary>
    /// Sets the raw maximum; the current value is kept within the new maximum.
    /// </summary>
    public void UpdateMax(int newMax) {
        RawMax = newMax;
        Current = Math.Min(Current, Max);
        NotifyUpdated();
    }

    public void UpdateBonusMax(int bonus) {
        BonusMax = bonus;
        NotifyUpdated();
    }

    /// <summary>
    /// A copy of the values without the listeners.
    /// </summary>
    public Stat Copy() {
        return new Stat(RawMax) { BonusMax = BonusMax, Current = Current };
    }

    void NotifyUpdated() {
        if (Updated != null) {
            Updated(Current);
        }
    }
}
