/*
 * A modifier that makes every shop card cost zero, whatever the incoming cost.
 */
using UnityEngine;

public class Charismatic : BaseModifier {
    public Charismatic() {}

    public override int ModifyShopCardCost(int cost) {
        return 0;
    }
}
