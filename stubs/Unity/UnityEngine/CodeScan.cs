// Stand-in for Unity's prefab and scene data: reads the game's IL for what an editor would have set up. Fields the
// code assigns itself were left empty; objects the code takes components from (GetComponent<T> on its own object,
// or on a field's object) held those components.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine {
    internal static class CodeScan {
        class Facts {
            public readonly HashSet<(Module, int)> Assigned = new HashSet<(Module, int)>();
            public readonly Dictionary<(Module, int), List<Type>> FieldComponents = new Dictionary<(Module, int), List<Type>>();
            public readonly Dictionary<(Module, int), List<Type>> FieldAdded = new Dictionary<(Module, int), List<Type>>();
            public readonly Dictionary<Type, List<Type>> SelfComponents = new Dictionary<Type, List<Type>>();
            public readonly Dictionary<string, List<Type>> PrefabComponents = new Dictionary<string, List<Type>>();
        }
        static readonly Dictionary<short, OpCode> ops = new Dictionary<short, OpCode>();
        static readonly Dictionary<Assembly, Facts> facts = new Dictionary<Assembly, Facts>();
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly List<Type> none = new List<Type>();

        static CodeScan() {
            foreach (var f in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)) {
                var op = (OpCode)f.GetValue(null);
                ops[op.Value] = op;
            }
        }

        /// True when some method of the game (not a constructor) stores into the field.
        public static bool AssignedByCode(FieldInfo f) => Of(f.DeclaringType.Assembly).Assigned.Contains((f.Module, f.MetadataToken));

        /// Components that the code takes with GetComponent<T>() from the object this field refers to (and never adds there).
        public static List<Type> FieldComponents(FieldInfo f) {
            var r = Of(f.DeclaringType.Assembly);
            var key = (f.Module, f.MetadataToken);
            if (!r.FieldComponents.TryGetValue(key, out var l)) return none;
            return r.FieldAdded.TryGetValue(key, out var added) ? l.FindAll(t => !added.Contains(t)) : l;
        }

        /// Components that the code takes from an object it made from the prefab of that name (a name given as a string).
        public static List<Type> PrefabComponents(Assembly asm, string name) =>
            Of(asm).PrefabComponents.TryGetValue(name, out var l) ? l : none;

        /// Built-in components that the type's code (and its bases') takes from its own object.
        public static List<Type> SelfComponents(Type type) {
            var list = new List<Type>();
            for (var t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                if (Of(t.Assembly).SelfComponents.TryGetValue(t, out var l)) list.AddRange(l);
            return list;
        }

        static Facts Of(Assembly asm) {
            if (facts.TryGetValue(asm, out var r)) return r;
            facts[asm] = r = new Facts();
            Type[] types;
            try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
            foreach (var t in types)
                if (t != null) foreach (var m in t.GetMethods(All)) Scan(m, r);
            return r;
        }

        static void Scan(MethodInfo m, Facts r) {
            var code = new List<(OpCode op, object operand)>();
            foreach (var (op, token) in Instructions(m)) {
                object operand = null;
                if (op == OpCodes.Stfld || op == OpCodes.Ldfld) operand = Resolve(() => m.Module.ResolveField(token, Generic(m.DeclaringType), Generic(m)));
                else if (op == OpCodes.Call || op == OpCodes.Callvirt) operand = Resolve(() => m.Module.ResolveMethod(token, Generic(m.DeclaringType), Generic(m)));
                else if (op == OpCodes.Ldstr) operand = Resolve(() => m.Module.ResolveString(token));
                else if (Local(op, token, "ldloc") >= 0 || Local(op, token, "stloc") >= 0) operand = token;
                if (op == OpCodes.Stfld && operand is FieldInfo sf) r.Assigned.Add((sf.Module, sf.MetadataToken));
                code.Add((op, operand));
            }
            // Locals holding an object made from a prefab named by a string: the string, the call that makes it, the store.
            var prefabLocals = new Dictionary<int, string>();
            string named = null, made = null;
            for (int i = 0; i < code.Count; i++) {
                // The name is the first string of the call's arguments (the folder may follow it).
                if (code[i].operand is string str) named = named ?? str;
                else if (code[i].operand is MethodInfo maker) { made = maker.ReturnType == typeof(GameObject) ? named : null; named = null; }
                else if (Local(code[i].op, code[i].operand as int? ?? 0, "stloc") is int st && st >= 0) { if (made != null) prefabLocals[st] = made; else prefabLocals.Remove(st); made = named = null; }
            }
            for (int i = 1; i < code.Count; i++) {
                if (!(code[i].operand is MethodInfo callee) || !callee.IsGenericMethod || callee.DeclaringType.Assembly != typeof(Object).Assembly) continue;
                bool get = callee.Name == "GetComponent" || callee.Name == "GetComponentInChildren", add = callee.Name == "AddComponent";
                if (!get && !add) continue;
                var c = callee.GetGenericArguments()[0];
                // The object: the instruction before, or the one before "get_gameObject".
                var source = code[i - 1].operand is MethodInfo g && g.Name == "get_gameObject" && i > 1 ? code[i - 2] : code[i - 1];
                if (add) {
                    if (source.operand is FieldInfo af) Add(r.FieldAdded, (af.Module, af.MetadataToken), c);
                    continue;
                }
                // Fetched to be destroyed or tested for presence: the object need not hold it.
                if (i + 1 < code.Count && (code[i + 1].op == OpCodes.Ldnull || code[i + 1].op == OpCodes.Brtrue || code[i + 1].op == OpCodes.Brtrue_S
                    || code[i + 1].op == OpCodes.Brfalse || code[i + 1].op == OpCodes.Brfalse_S
                    || (code[i + 1].operand is MethodInfo n && (n.Name.StartsWith("Destroy") || n.Name.StartsWith("op_"))))) continue;
                if (source.operand is FieldInfo f && f.Name != "<>4__this") Add(r.FieldComponents, (f.Module, f.MetadataToken), c);
                else if (Local(source.op, source.operand as int? ?? 0, "ldloc") is int ld && ld >= 0 && prefabLocals.TryGetValue(ld, out var prefab)) Add(r.PrefabComponents, prefab, c);
                else if (IsSelf(m, source) && c.Assembly == typeof(Object).Assembly) Add(r.SelfComponents, Owner(m.DeclaringType), c);
            }
        }

        static void Add<K>(Dictionary<K, List<Type>> map, K key, Type c) {
            if (!typeof(Component).IsAssignableFrom(c) || c.IsAbstract || typeof(Transform).IsAssignableFrom(c)) return;
            if (!map.TryGetValue(key, out var l)) map[key] = l = new List<Type>();
            if (!l.Contains(c)) l.Add(c);
        }

        static bool IsSelf(MethodInfo m, (OpCode op, object operand) i) =>
            (i.op == OpCodes.Ldarg_0 && !m.IsStatic && typeof(Component).IsAssignableFrom(m.DeclaringType))
            || (i.operand is FieldInfo f && f.Name == "<>4__this");

        // Lambdas and iterators compile into nested types; their "this" is the outer class.
        static Type Owner(Type t) {
            while (t.DeclaringType != null && t.Name.StartsWith("<")) t = t.DeclaringType;
            return t;
        }

        /// The local's index for ldloc/stloc (kind), or -1.
        static int Local(OpCode op, int operand, string kind) {
            if (!op.Name.StartsWith(kind) || op.Name.StartsWith(kind + "a")) return -1;
            var suffix = op.Name.Substring(kind.Length);
            return suffix.Length == 2 && char.IsDigit(suffix[1]) ? suffix[1] - '0' : operand;
        }

        static Type[] Generic(Type t) => t != null && t.IsGenericType ? t.GetGenericArguments() : null;
        static Type[] Generic(MethodInfo m) => m.IsGenericMethod ? m.GetGenericArguments() : null;
        static object Resolve(Func<object> f) { try { return f(); } catch (Exception) { return null; } }

        static IEnumerable<(OpCode, int)> Instructions(MethodInfo m) {
            byte[] il;
            try { il = m.GetMethodBody()?.GetILAsByteArray(); } catch (Exception) { il = null; }
            if (il == null) yield break;
            for (int i = 0; i < il.Length;) {
                short code = il[i++];
                if (code == 0xFE && i < il.Length) code = unchecked((short)(0xFE00 | il[i++]));
                if (!ops.TryGetValue(code, out var op)) yield break;
                int token = 0;
                switch (op.OperandType) {
                    case OperandType.InlineNone: break;
                    case OperandType.ShortInlineVar: token = il[i]; i += 1; break;
                    case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: i += 1; break;
                    case OperandType.InlineVar: token = BitConverter.ToUInt16(il, i); i += 2; break;
                    case OperandType.InlineI8: case OperandType.InlineR: i += 8; break;
                    case OperandType.InlineSwitch: i += 4 + 4 * BitConverter.ToInt32(il, i); break;
                    default: token = BitConverter.ToInt32(il, i); i += 4; break;
                }
                yield return (op, token);
            }
        }
    }
}
