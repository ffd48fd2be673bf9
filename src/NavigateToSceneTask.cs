using UnityEngine;
using UnityEngine.SceneManagement;

public class NavigateToSceneTask : Task
{
  private string _sceneName;

  public NavigateToSceneTask(string sceneName)
  {
    _sceneName = sceneName;
  }

  public override void Play()
  {
    SceneManager.LoadScene(_sceneName);
    NotifyCompletion();
  }
}
