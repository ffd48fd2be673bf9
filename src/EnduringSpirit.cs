/*
 * Adds one unit of time and gives the owner a Buff with a duration of 1 that raises healing
 * received by the level's fraction. It also adds one charge to each of up to three non-full
 * Spells, in card order; that count of three is the same at every level.
 */
using System;
using UnityEngine;

[Serializable]
public class EnduringSpirit : BaseEffect {
	private readonly float[] _healingBonus = { .2f, .3f, .4f };
	
	public EnduringSpirit()
	{
	}

	public override void Apply() {
		BattleApp.Instance.AddTime(1);
		Ability.Owner.ApplyEffect(new Buff(_healingBonus[Ability.Level], Ability, this));
		var numCharges = 3;
		for (var i = 0; i < Ability.Owner.AllCards.Count; i++) {
			var card = Ability.Owner.AllCards[i];
			if (card is Spell) {
				var spell = card as Spell;
				if (!spell.Charges.IsMax)
				{
					spell.Charges.Update(1);
					if (--numCharges == 0) {
						break;
					}
				}
			}
		}
	}

	public override string DescriptionForLevel(int level) {
		// The fraction is shown as a percent: 0.3 becomes 30.
		return string.Format(Strings.CARD_ENDURING_SPIRIT_DESCRIPTION, _healingBonus[level] * 100f);
	}
	
	[Serializable]
	public class Buff : BaseEffect {
		private float HealingBonus;
		
		public Buff(float healingBonus, AbilityData ability, BaseEffect parentEffect) {
			HealingBonus = healingBonus;
			Ability = ability;
			ParentEffect = parentEffect;
			Duration = 1;
		}

		public override string BuffRepresentation => HealingBonus * 100f + "%";

		public override string CustomDescription() => string.Format(Strings.CARD_ENDURING_SPIRIT_BUFF_DESCRIPTION, HealingBonus * 100f);

		public override string EffectName() => Ability.Title;

		public override void Merge(BaseEffect effect) {
			// Bonuses add: 0.2 merged with 0.4 gives 0.6, that is 60% extra.
			HealingBonus += (effect as Buff).HealingBonus;
		}
		
		public override int ModifyHealingReceived(int healing) {
			// Example: a bonus of 0.3 on 7 healing gives 9.1, which the cast truncates to 9.
			return (int)(healing + healing * HealingBonus);
		}
	}
}
