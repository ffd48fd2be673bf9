/*
 * Adapts the generic card action handler to a SelectCardDialog. Each dialog is shown with the
 * stored button label and given the selected card's data. Its action and cancel events feed
 * OnAction and OnCanceled, and the card is anchored at the dialog's CardAnchor.
 */
using UnityEngine;

public class CardActionController : BaseCardActionHandler<SelectCardDialog, AbilityCard>
{
    private string _actionButtonText;
    
    public CardActionController(string actionButtonText)
    {
        _actionButtonText = actionButtonText;
    }

    SelectCardDialog _selectCardDialog;

    public SelectCardDialog View
    {
        get
        {
            return _selectCardDialog;
        }
    }

    protected override SelectCardDialog CreateAndBindDialog()
    {
        var dialog = SelectCardDialog.Show(_actionButtonText);

        dialog.Data = _selectedCard.Data;

        return dialog;
    }

    /// <summary>
    /// Only dialogs created afterwards get the new label, since CreateAndBindDialog reads the label
    /// when it shows the dialog.
    /// </summary>
    public void UpdateActionButtonText(string text)
    {
        _actionButtonText = text;
    }

    protected override void SetUpActionAndCanceledHandlers()
    {
        ActionDialog.ActionTaken += new SelectCardDialog.OnActionHandler(OnAction);
        ActionDialog.Cancelled += new SelectCardDialog.OnCancelHandler(OnCanceled);
    }

    protected override GameObject CardAnchor
    {
        get
        {
            return ActionDialog.CardAnchor;
        }
    }
}
