/*
 * Shows a text log in a console window. On Start the console reads its text from a LogProvider on
 * the same GameObject and makes the close button destroy the window. TimelineLogProvider supplies
 * the Timeline's text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DebugConsole : MonoBehaviour
{
    public Button CloseButton;
    public Text Info;

    void Start()
    {
        // set up buttons
        this.CloseButton.onClick.AddListener(() => Destroy(this.gameObject));

        // render info from attached LogProvider instance
        LogProvider provider = this.gameObject.GetComponent<LogProvider>();
        // The text is read once at Start, so later log changes are not shown.
        this.Info.text = provider.ProvideLog();
    }
}

public class LogProvider : MonoBehaviour
{
    public virtual string ProvideLog()
    {
        return String.Empty;
    }
}

public class TimelineLogProvider : LogProvider
{
    public override string ProvideLog()
    {
        return Timeline.Instance.ToString();
    }
}
