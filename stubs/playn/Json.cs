// Stand-in for PlayN's JSON service (playn.core.Json with its Object, Array and TypedArray
// views): parses with System.Text.Json into plain values (double, string, bool, null, objects,
// arrays); bad JSON raises playn.core.json.JsonParserException. Missing keys read as null, 0 or
// false, as in PlayN.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace playn.core
{
    public class Json : java.lang.Object
    {
        public interface Object
        {
            bool containsKey(string key);
            Json.Object getObject(string key);
            Json.Array getArray(string key);
            /// <summary>The array at key, viewed as elements of the given type (foreach-able).</summary>
            Json.TypedArray getArray(string key, System.Type type);
            double getNumber(string key);
            int getInt(string key);
            string getString(string key);
            bool getBoolean(string key);
            Json.Object put(string key, object value);
        }

        public interface Array
        {
            int length();
            Json.Object getObject(int index);
            string getString(int index);
        }

        /// <summary>An array viewed as elements of one type, for foreach.</summary>
        public interface TypedArray : IEnumerable
        {
        }

        /// <summary>Parses a JSON document whose top level is an object.</summary>
        public virtual Json.Object parse(string source)
        {
            source = source ?? "";
            try
            {
                using JsonDocument doc = JsonDocument.Parse(source);
                if (convert(doc.RootElement) is Json.Object o) return o;
                throw new json.JsonParserException(null, "The top level is not a JSON object", 1, 1, 0);
            }
            catch (JsonException e)
            {
                int line = (int)(e.LineNumber ?? 0), col = (int)(e.BytePositionInLine ?? 0);
                int offset = 0;
                for (int i = 0, l = 0; i < source.Length && l < line; i++, offset++) if (source[i] == '\n') l++;
                throw new json.JsonParserException(null, e.Message, line + 1, col + 1, offset + col);
            }
        }

        public virtual Json.Object createObject() => new ObjectImpl();

        private static object convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var o = new ObjectImpl();
                    foreach (JsonProperty p in e.EnumerateObject()) o.map[p.Name] = convert(p.Value);
                    return o;
                case JsonValueKind.Array:
                    var a = new ArrayImpl();
                    foreach (JsonElement x in e.EnumerateArray()) a.items.Add(convert(x));
                    return a;
                case JsonValueKind.Number: return e.GetDouble();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        private static double number(object v)
        {
            switch (v)
            {
                case double d: return d;
                case java.lang.Float f: return f.floatValue();
                case java.lang.Integer i: return i.intValue();
                case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double r) ? r : 0;
                case IConvertible c when !(v is bool): return c.ToDouble(CultureInfo.InvariantCulture);
                default: return 0;
            }
        }

        private static string text(object v) =>
            v == null ? null : v is string s ? s : v is bool b ? (b ? "true" : "false")
            : v is double d ? d.ToString(CultureInfo.InvariantCulture) : v.ToString();

        private sealed class ObjectImpl : Json.Object
        {
            internal readonly Dictionary<string, object> map = new Dictionary<string, object>();
            private object get(string key) => key != null && map.TryGetValue(key, out object v) ? v : null;

            public bool containsKey(string key) => key != null && map.ContainsKey(key);
            public Json.Object getObject(string key) => get(key) as Json.Object;
            public Json.Array getArray(string key) => get(key) as Json.Array;
            public Json.TypedArray getArray(string key, System.Type type) =>
                get(key) is ArrayImpl a ? new TypedArrayImpl(a, type) : null;
            public double getNumber(string key) => number(get(key));
            public int getInt(string key) => (int)number(get(key));
            public string getString(string key) => text(get(key));
            public bool getBoolean(string key) => get(key) is bool b && b;
            public Json.Object put(string key, object value)
            {
                map[key] = value is java.lang.Float || value is java.lang.Integer || (value is IConvertible && !(value is string) && !(value is bool))
                    ? number(value) : value;
                return this;
            }
        }

        private sealed class ArrayImpl : Json.Array
        {
            internal readonly List<object> items = new List<object>();
            internal object at(int i) => i >= 0 && i < items.Count ? items[i] : null;

            public int length() => items.Count;
            public Json.Object getObject(int index) => at(index) as Json.Object;
            public string getString(int index) => text(at(index));
        }

        /// <summary>Elements that are not of the type read as null.</summary>
        private sealed class TypedArrayImpl : Json.TypedArray
        {
            private readonly ArrayImpl array;
            private readonly System.Type type;
            internal TypedArrayImpl(ArrayImpl array, System.Type type) { this.array = array; this.type = type; }

            public IEnumerator GetEnumerator()
            {
                for (int i = 0; i < array.length(); i++)
                {
                    object v = array.at(i);
                    yield return type.IsInstanceOfType(v) ? v : null;
                }
            }
        }
    }
}
