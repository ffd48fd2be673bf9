using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

/// <summary>
/// The user profiles loaded from the social platform, by user id.
/// </summary>
public class UserProfileCache {
    private readonly Dictionary<string, IUserProfile> _profiles = new Dictionary<string, IUserProfile>();

    public void Add(IUserProfile profile) {
        _profiles[profile.id] = profile;
    }

    public IUserProfile GetProfile(string userId) {
        IUserProfile profile = null;
        if (userId != null) {
            _profiles.TryGetValue(userId, out profile);
        }
        return profile;
    }
}
