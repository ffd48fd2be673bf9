// Stand-in for Unity's API: JsonUtility (the serialized fields of [Serializable] types, arrays and lists).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine {
    public static class JsonUtility {
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        /// <summary>
        /// This stub builds any type, including MonoBehaviour and ScriptableObject subclasses.
        /// Unity refuses those with an ArgumentException and expects FromJsonOverwrite instead.
        /// </summary>
        public static object FromJson(string json, Type type) {
            if (string.IsNullOrEmpty(json)) return null;
            using var doc = JsonDocument.Parse(json);
            if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
            var obj = New(type);
            Fill(obj, doc.RootElement);
            return obj;
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite) {
            using var doc = JsonDocument.Parse(json);
            Fill(objectToOverwrite, doc.RootElement);
        }

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) {
            if (obj == null) return "";
            var stream = new MemoryStream();
            // Pretty printing here uses Utf8JsonWriter's default indent of two spaces, while
            // Unity's pretty output indents by four, so exact string comparisons against Unity
            // output differ.
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping })) {
                WriteObject(w, obj, obj.GetType());
            }
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }

        static object New(Type t) => t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
            ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);

        static IEnumerable<FieldInfo> Fields(Type t) {
            var chain = new List<Type>();
            for (var b = t; b != null && b != typeof(object) && b != typeof(Object) && b != typeof(ValueType); b = b.BaseType) chain.Insert(0, b);
            foreach (var b in chain)
                foreach (var f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Engine.IsSerialized(f) && Supported(f.FieldType)) yield return f;
        }

        static Type ElementType(Type t) =>
            t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        static bool Plain(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);
        static bool Supported(Type t) {
            var e = ElementType(t);
            if (e != null) return ElementType(e) == null && Supported(e);
            return Plain(t) || (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)) || t.Namespace == "UnityEngine" && t.IsValueType;
        }

        static void Fill(object obj, JsonElement json) {
            foreach (var f in Fields(obj.GetType()))
                if (json.TryGetProperty(f.Name, out var v)) {
                    var value = Read(v, f.FieldType, f.GetValue(obj));
                    if (value != null || !f.FieldType.IsValueType) f.SetValue(obj, value);
                }
        }

        static object Read(JsonElement v, Type t, object existing) {
            if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? null : Plain(t) ? null : ElementType(t) != null ? null : existing;
            try {
                if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
                if (t == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0);
                if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
                if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(v.ValueKind == JsonValueKind.String ? (object)v.GetString() : v.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
                var e = ElementType(t);
                if (e != null) {
                    if (v.ValueKind != JsonValueKind.Array) return null;
                    var items = new List<object>();
                    foreach (var item in v.EnumerateArray()) items.Add(Read(item, e, null) ?? (e.IsValueType ? Activator.CreateInstance(e) : null));
                    if (t.IsArray) {
                        var a = Array.CreateInstance(e, items.Count);
                        for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                        return a;
                    }
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (var item in items) list.Add(item);
                    return list;
                }
                if (v.ValueKind != JsonValueKind.Object) return existing;
                var obj = existing ?? New(t);
                Fill(obj, v);
                return obj;
            } catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidOperationException || ex is ArgumentException) {
                return existing;
            }
        }

        static void WriteObject(Utf8JsonWriter w, object obj, Type t) {
            w.WriteStartObject();
            foreach (var f in Fields(t)) {
                w.WritePropertyName(f.Name);
                WriteValue(w, f.GetValue(obj), f.FieldType);
            }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t) {
            var ic = System.Globalization.CultureInfo.InvariantCulture;
            if (t == typeof(string)) w.WriteStringValue((string)v ?? "");
            else if (t == typeof(bool)) w.WriteBooleanValue((bool)v);
            else if (t.IsEnum) w.WriteNumberValue(Convert.ToInt64(v, ic));
            else if (t == typeof(float)) w.WriteNumberValue((float)v);
            else if (t == typeof(double)) w.WriteNumberValue((double)v);
            else if (t == typeof(char)) w.WriteStringValue(v.ToString());
            else if (t.IsPrimitive || t == typeof(decimal)) w.WriteRawValue(Convert.ToString(v, ic));
            else if (ElementType(t) is Type e) {
                w.WriteStartArray();
                if (v != null) foreach (var item in (IEnumerable)v) WriteValue(w, item, e);
                w.WriteEndArray();
            } else WriteObject(w, v ?? New(t), t);
        }
    }
}
