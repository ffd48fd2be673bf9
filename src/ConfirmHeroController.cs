/*
 * Connects the hero confirmation dialog to the base card-action flow: the selected card becomes
 * the dialog's hero, and the dialog's Canceled and Confirmed events call the base OnCanceled and
 * OnAction.
 */
using UnityEngine;

public class ConfirmHeroController: BaseCardActionHandler<ConfirmHeroDialog, UnitView>
{
  override protected GameObject CardAnchor
  {
    get
    {
      return ActionDialog.CardAnchor;
    }
  }

  override protected ConfirmHeroDialog CreateAndBindDialog()
  {
    var dialog = ConfirmHeroDialog.Show();
    dialog.SelectedHero = _selectedCard;
    return dialog;
  }

  override protected void SetUpActionAndCanceledHandlers()
  {
    ActionDialog.Canceled += OnCanceled;
    ActionDialog.Confirmed += OnAction;
  }
}
