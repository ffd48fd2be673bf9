using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hero's quest list, ticking off one item per completed level.
/// </summary>
public class TodoView : MonoBehaviour {
    public class TodoProps {
        public int LevelCompleted;
    }

    public Text Title;
    public Text Items;

    /// <summary>
    /// Item 0 (begin quest) is done from the start; item n + 1 once the boss of floor n (0-based) is
    /// beaten, and the last one once the final boss is.
    /// </summary>
    public static TodoView Show(TodoProps props) {
        var view = Prefab<TodoView>.CreatePrefab(Sprites.PREFAB_UI_PATH);
        Ui.MoveToModal(view.gameObject);
        view.transform.localPosition = Vector3.zero;

        string[] items = { Strings.TODO_ITEM0, Strings.TODO_ITEM1, Strings.TODO_ITEM2, Strings.TODO_ITEM3 };
        var done = props.LevelCompleted + 1 + Session.Instance.FinalBossDefeated;
        var text = new StringBuilder();
        for (int i = 0; i < items.Length; i++) {
            text.AppendLine(items[i].Replace("[*]", i <= done ? "[x]" : "[ ]"));
        }
        view.Title.text = Strings.TODO_TITLE;
        view.Items.text = text.ToString().TrimEnd();
        return view;
    }

    public void Dismiss() {
        Destroy(gameObject);
    }
}
