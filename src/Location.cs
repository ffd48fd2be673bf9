/// <summary>
/// A plain data pair of a display name and a sprite resource name.
/// </summary>
public class Location {
        public string SpriteName;
        public string Name;

        public Location(string name, string spriteName) {
                Name = name;
                SpriteName = spriteName;
        }
}
