/*
 * Sprites are cached by path in one shared instance, which is created lazily on first use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads each sprite from Resources once.
/// </summary>
public class ResourceCache {
    private static ResourceCache _instance;
    private readonly Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

    public static ResourceCache Instance {
        get {
            if (_instance == null) {
                _instance = new ResourceCache();
            }
            return _instance;
        }
    }

    public Sprite GetSprite(string path) {
        Sprite sprite;
        // A null result from Resources.Load is cached too, so a missing path is not looked up
        // again.
        if (!_sprites.TryGetValue(path, out sprite)) {
            sprite = Resources.Load<Sprite>(path);
            _sprites[path] = sprite;
        }
        return sprite;
    }
}
