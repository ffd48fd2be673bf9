using UnityEngine;

/// <summary>
/// The dialog of an upgrade choice; BattleApp.DismissUpgradeDialog finds it by type and removes it.
/// </summary>
public class SelectAndConfirmDialog : MonoBehaviour {
}
