using UnityEngine;

/// <summary>
/// Renames its object on Start so it can be found by this fixed name.
/// </summary>
public class LevelUpSticker : MonoBehaviour {
        public static readonly string GAMEOBJECT_NAME = "LevelUpSticker";

        // Use this for initialization
        private void Start() {
                base.gameObject.name = GAMEOBJECT_NAME;
        }

        // Update is called once per frame
        private void Update() {
        }
}
