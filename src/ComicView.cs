/*
 * Shows the comic in two steps: Create instantiates it inactive, and Show fills the caption, moves
 * it into the modal layer, brings it to the front, activates it and plays the menu sound.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The necromancer's back-story comic with its caption; closing destroys it.
/// </summary>
public class ComicView : MonoBehaviour {
    public Image Comic;
    public Text Flavor;
    public Button CloseButton;

    private void Start() {
        CloseButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);
            Destroy(gameObject);
        });
    }

    public static ComicView Create() {
        var view = Prefab<ComicView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        // Inactive until Show, so Start wires the close button only once the comic is displayed.
        view.gameObject.SetActive(false);
        return view;
    }

    public ComicView Show() {
        Flavor.text = Strings.COMIC_NECROMANCER_FLAVOR;
        Ui.MoveToModal(gameObject);
        // Last sibling draws over the other modal content.
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        FMODUnity.RuntimeManager.PlayOneShot(Sounds.MENU_OPENING);
        return this;
    }
}
