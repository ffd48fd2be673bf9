/*
 * A modifier that overrides no hooks, so every BaseModifier default applies.
 */
using UnityEngine;

public class Archmage : BaseModifier {
    public Archmage() {}
}
