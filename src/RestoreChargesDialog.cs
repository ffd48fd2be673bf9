/*
 * A modal for choosing one ability whose charges are restored. Show creates it, assigns the
 * abilities and moves it to the modal layer. Start fades in the shade and lays out one card per
 * ability at 0.7 scale. Clicking a card enlarges it, shrinks the previous choice and shows its
 * tooltip. Confirming raises RechargeConfirmed with the chosen card's data, and Dismiss clears the
 * tooltip and destroys the dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RestoreChargesDialog : MonoBehaviour
{
    public Shade Shade;
    public Button ConfirmButton;
    public GameObject CardsContainer;
    public List<AbilityData> Abilities;

    private readonly float DEFAULT_SCALE = 0.7f;
    private readonly float SELECTED_SCALE = 0.8f;

    // Use this for initialization
    void Start()
    {
        // Stays hidden until View_Clicked sets a selection, so OnConfirm has a card to read.
        ConfirmButton.gameObject.SetActive(false);
        Shade.FadeIn();

        RenderCards();

        ConfirmButton.onClick.AddListener(() =>
        {
            OnConfirm();
        });
    }

    public delegate void OnRechargeConfirmHandler(AbilityData restoredAbility);
    public event OnRechargeConfirmHandler RechargeConfirmed;
    private AbilityCard _selectedAbility;
    
    private void OnConfirm()
    {
        if (RechargeConfirmed != null)
        {
            // Confirming does not close the dialog; Dismiss does that.
            RechargeConfirmed(_selectedAbility.Data);
        }

        FMODUnity.RuntimeManager.PlayOneShot(Sounds.COMBAT_MEDITATE);
    }

    private void RenderCards()
    {
        foreach (AbilityData ability in Abilities)
        {
            AbilityCard view = Ui.ShowAbilityView(ability);
            view.transform.localScale = new Vector3(DEFAULT_SCALE, DEFAULT_SCALE, 1);
            view.gameObject.Parent(CardsContainer);
            view.Clicked += View_Clicked;
        }
    }

    private void View_Clicked(AbilityCard card, AbilityData data)
    {
        // The previous card shrinks back and its tooltip closes before the new choice is shown;
        // clicking the same card again re-enlarges it and shows its tooltip again.
        if (_selectedAbility != null)
        {
            _selectedAbility.transform.DOScale(DEFAULT_SCALE, 0.35f);
            Singleton<TooltipManager>.Instance.Dismiss();
        }

        FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);

        _selectedAbility = card;
        _selectedAbility.transform.DOScale(SELECTED_SCALE, 0.35f);
        Singleton<TooltipManager>.Instance.Show(data.Title, data.Description);
        ConfirmButton.gameObject.SetActive(true);
    }

    public static RestoreChargesDialog Show(List<AbilityData> abilities)
    {
        RestoreChargesDialog dialog = Prefab<RestoreChargesDialog>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        dialog.Abilities = abilities;
        Ui.MoveToModal(dialog.gameObject);
        return dialog;
    }

    public void Dismiss()
    {
        Singleton<TooltipManager>.Instance.Dismiss();

        Destroy(gameObject);
    }
}
