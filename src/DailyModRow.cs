/*
 * Shows one daily modifier as a row: Attach copies its name and description into the texts and
 * loads its icon sprite from Resources by IconName.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyModRow : MonoBehaviour
{
	public Image Icon;
	public Text Name;
	public Text Description;

	public void Attach( DailyModifiers.DailyModifier mod )
	{
		this.Name.text = mod.Name;
		this.Description.text = mod.Description;
		this.Icon.sprite = Resources.Load<Sprite>( mod.IconName );
	}
}
