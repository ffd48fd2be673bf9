/*
 * Adds two units of time and gives one charge to every Spell among the current player's cards. The
 * card's cost reduction grows with level.
 */
using System;

[Serializable]
public class DesperatePrayer : BaseEffect {
	private readonly int[] _costForLevel = { 5, 3, 0 };
	
	public DesperatePrayer()
	{
	}
	
	public override void Apply() {
		BattleApp.Instance.AddTime(2);
		BattleApp.Instance.CurrentPlayer.AllCards.ForEach(obj => {
			if (obj is Spell) {
				(obj as Spell).Charges.Update(1);
			}
		});
	}

	public override int CostReduction() {
		var baseCost = _costForLevel[0];
		// The reduction is the level 0 value minus the level's value: level 0 gives 0, level 1
		// gives 5 − 3 = 2, level 2 gives 5 − 0 = 5.
		var newCost = baseCost - _costForLevel[Ability.Level];
		return newCost;
	}

	public override string DescriptionForLevel(int level) {
		return Strings.CARD_DESPERATE_PRAYER_DESCRIPTION;
	}
}
