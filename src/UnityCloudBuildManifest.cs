using System;

/// <summary>
/// The build manifest that cloud builds bundle as a resource.
/// </summary>
[Serializable]
public class UnityCloudBuildManifest {
    public string scmCommitId;
    public string buildNumber;
}
