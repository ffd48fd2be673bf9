using UnityEngine;

/// <summary>
/// Collects the social platform's diagnostic messages in the log.
/// </summary>
public class LogView {
    private static LogView _instance;

    public static LogView Instance {
        get {
            if (_instance == null) {
                _instance = new LogView();
            }
            return _instance;
        }
    }

    public void LogMessage(string message) {
        Debug.Log(message);
    }
}
