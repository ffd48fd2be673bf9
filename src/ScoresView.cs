using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's score board below the table: the best local runs, best first, and the way back up to
/// the menu. Its pieces show only while the camera is down on it.
/// </summary>
public class ScoresView : MonoBehaviour {
    public static readonly string GAMEOBJECT_NAME = "#scores";

    public Text Title;
    public GameObject RowContainer;
    public Button BackButton;

    private void Awake() {
        SetShown(false);
    }

    private void Start() {
        BackButton.onClick.AddListener(() => {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.DECK_CLOSE);
            Camera.main.transform.DOMoveY(0f, 0.35f).SetEase(Ease.OutBack);
            MainMenuScene.Instance.NewsWidget.gameObject.SetActive(true);
            SetShown(false);
        });
    }

    public void UpdateScores() {
        Title.text = Strings.TOP_SCORES_TITLE;
        for (int i = 0; i < RowContainer.transform.childCount; i++) {
            Destroy(RowContainer.transform.GetChild(i).gameObject);
        }

        var scores = PersistentData.Instance.LocalScores;
        for (int i = 0; i < scores.Count; i++) {
            scores[i].rank = i + 1;
            ScoreRowView.Create(scores[i]).Parent(RowContainer);
        }
        SetShown(true);
    }

    private void SetShown(bool isShown) {
        Title.gameObject.SetActive(isShown);
        RowContainer.SetActive(isShown);
        BackButton.gameObject.SetActive(isShown);
    }
}
