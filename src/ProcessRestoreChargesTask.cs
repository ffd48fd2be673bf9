using UnityEngine;
using System.Collections.Generic;

public class ProcessRestoreChargesTask : Task
{
  private RestoreChargesDialog _dialog;
  private List<AbilityData> _cardsToShow;
  private int _amountToRestore;

  public ProcessRestoreChargesTask(List<AbilityData> cardsToShow, int amountToRestore)
  {
    _cardsToShow = cardsToShow;
    _amountToRestore = amountToRestore;
  }

  public override void Play()
  {
    _dialog = RestoreChargesDialog.Show(_cardsToShow);
    _dialog.RechargeConfirmed += new RestoreChargesDialog.OnRechargeConfirmHandler(Dialog_RechargeConfirmed);
  }

  private void Dialog_RechargeConfirmed(AbilityData restoredAbility)
  {
    (restoredAbility as Spell).Charges.Update(_amountToRestore);
    _dialog.Dismiss();
    NotifyCompletion();
  }
}
