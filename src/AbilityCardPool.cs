/*
 * Creates each pooled AbilityCard from the UI prefab path, names it as a shared pool card and
 * moves it offscreen until it is taken.
 */
using UnityEngine;

public class AbilityCardPool : ObjectPool<AbilityCard>
{
    public AbilityCardPool()
        : base()
    {
        
    }

    public override AbilityCard Create()
    {
        var card = Prefab<AbilityCard>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        card.gameObject.name = "AbilityCard (shared pool)";
        Ui.MoveOffscreen(card.gameObject);

        return card;
    }
}
