/*
 * On save, the Random's hidden generator is written as its type name plus every field, flattened
 * by name. On load, a generator of that type is made without running its constructor, its fields
 * are read back under the same names, and it is set into the Random.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

/// <summary>
/// Lets the save formatter keep a System.Random, which this runtime does not mark serializable: its
/// generator's state fields are written out and set back on load. Its Selector also holds the
/// DailyModifierSurrogate.
/// </summary>
public class RandomSurrogate : ISerializationSurrogate {
    private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    private static readonly FieldInfo Generator = typeof(Random).GetField("_impl", FIELDS);

    /// <summary>
    /// Each read builds a fresh selector with both surrogates registered for every streaming
    /// context.
    /// </summary>
    public static SurrogateSelector Selector {
        get {
            var selector = new SurrogateSelector();
            selector.AddSurrogate(typeof(Random), new StreamingContext(StreamingContextStates.All), new RandomSurrogate());
            selector.AddSurrogate(typeof(DailyModifiers.DailyModifier), new StreamingContext(StreamingContextStates.All), new DailyModifierSurrogate());
            return selector;
        }
    }

    public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) {
        var generator = Generator.GetValue(obj);
        // The concrete generator type is stored so loading can recreate that exact type.
        info.AddValue("type", generator.GetType().AssemblyQualifiedName);
        Write(generator, "", info);
    }

    public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector) {
        // GetUninitializedObject skips the constructor, so every field must come from Read.
        var generator = RuntimeHelpers.GetUninitializedObject(Type.GetType(info.GetString("type")));
        Read(generator, "", info);
        Generator.SetValue(obj, generator);
        return obj;
    }

    private static void Write(object state, string prefix, SerializationInfo info) {
        foreach (var field in state.GetType().GetFields(FIELDS)) {
            // Struct fields are flattened into dotted names: a struct field s holding a stores a
            // as "s.a". Read walks the same fields with the same names, so the two must stay in
            // step.
            if (IsStruct(field.FieldType)) {
                Write(field.GetValue(state), prefix + field.Name + ".", info);
            } else {
                info.AddValue(prefix + field.Name, field.GetValue(state), field.FieldType);
            }
        }
    }

    private static void Read(object state, string prefix, SerializationInfo info) {
        foreach (var field in state.GetType().GetFields(FIELDS)) {
            if (IsStruct(field.FieldType)) {
                var inner = RuntimeHelpers.GetUninitializedObject(field.FieldType);
                Read(inner, prefix + field.Name + ".", info);
                field.SetValue(state, inner);
            } else {
                field.SetValue(state, info.GetValue(prefix + field.Name, field.FieldType));
            }
        }
    }

    /// <summary>
    /// Primitives and enums count as single values, and so does anything that is not a value type.
    /// </summary>
    private static bool IsStruct(Type type) {
        return type.IsValueType && !type.IsPrimitive && !type.IsEnum;
    }
}
