using System.Runtime.Serialization;

/// <summary>
/// Lets the save formatter keep a daily modifier, whose Apply delegate this runtime cannot
/// serialize: only its Id is written, and the modifier is looked up by it on load.
/// </summary>
public class DailyModifierSurrogate : ISerializationSurrogate {
    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) {
        info.AddValue("Id", ((DailyModifiers.DailyModifier)obj).Id);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector) {
        return DailyModifiers.ModById(info.GetString("Id"));
    }
}
