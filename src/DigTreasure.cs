/*
 * Rolls a random entry from the global equipment list with the session RNG. It copies that entry,
 * gives the copy to the current player at this card's level, and applies the copy's effect at
 * once. The view shown at the player's position shrinks after 1.5 seconds and is then destroyed
 * with an equip sound. The animation runs alongside the application and is not sequenced with it.
 */
using System;
using DG.Tweening;
using FMODUnity;
using UnityEngine;

[Serializable]
public class DigTreasure : BaseEffect
{
	public DigTreasure()
	{
	}
	public override void Apply() {
		// Roll random equipment
		var randomEquipment = GameData.Instance.AllEquipment[Session.Instance.Rng.Next(GameData.Instance.AllEquipment.Count)];
		var copy = randomEquipment.Copy();
		copy.Owner = BattleApp.Instance.CurrentPlayer;
		copy.Level = Ability.Level;
		
		// Display it in modal center location
		var equipView = Ui.ShowAbilityView(copy);
		Ui.MoveToModal(equipView.gameObject, 0);
		equipView.gameObject.transform.position = BattleApp.Instance.CurrentPlayer.View.gameObject.transform.position;
		equipView.gameObject.transform.DOScale(0f, 0.3f).SetDelay(1.5f).OnComplete(() => {
			UnityEngine.Object.Destroy(equipView.gameObject);
			RuntimeManager.PlayOneShot(Sounds.COMBAT_EQUIP_ITEM);
		});
		
		// Apply it
		copy.Effect.Apply();
	}

	public override string DescriptionForLevel(int level) {
		// Levels are zero-based, so the text shows 1 to 3.
		return string.Format(Strings.CARD_DIG_TREASURE_DESCRIPTION, level + 1);
	}
}
