/*
 * Builds and parses JSON with two container types and a reader. JsonObject wraps an
 * OrderedDictionary, so members are written in insertion order, and setting an existing key
 * replaces its value in place. JsonArray is an ArrayList. Both containers write their text through
 * the shared static WriteValue, which picks the text for each value by its type and recurses into
 * nested containers; ToString(int) uses WriteIndented instead. The string constructors run
 * JsonReader.ReadValue once, require the right container type, call End to reject trailing text,
 * and then copy the parsed members in.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

namespace AlraLios.Shared.Json
{
    /// <summary>
    /// A JSON object: named values kept in the order they were set. Values are strings, numbers,
    /// booleans, JsonObject, JsonArray, IJsonString, null or Null. ToString writes JSON text and
    /// the string constructor reads it.
    /// </summary>
    public class JsonObject : IJsonString
    {
        /// <summary>
        /// The explicit JSON null, told apart from a missing key.
        /// </summary>
        public static readonly object Null = new AlraLios.Shared.Json.Null();

        /// <summary>
        /// The OrderedDictionary indexer returns null for a missing key instead of throwing.
        /// GetOptional, IsNull, Remove and the optional getters rely on this. Keys are compared
        /// case-sensitively.
        /// </summary>
        private readonly OrderedDictionary map = new OrderedDictionary();

        public JsonObject()
        {
        }

        /// <summary>
        /// Keys are turned into strings, so the integer key 5 becomes "5"; a later entry whose key
        /// text equals an earlier one overwrites it. Values are stored as they are, so nested
        /// objects are shared with the dictionary, not copied.
        /// </summary>
        public JsonObject(IDictionary values)
        {
            if (values != null)
                foreach (DictionaryEntry e in values)
                    map[e.Key.ToString()] = e.Value;
        }

        /// <summary>
        /// Passes the source's map as a plain IDictionary, so the copy is shallow; a null source
        /// gives an empty object.
        /// </summary>
        public JsonObject(JsonObject source) : this(source == null ? null : source.map)
        {
        }

        /// <summary>
        /// A copy of the named keys of source that it holds.
        /// </summary>
        public JsonObject(JsonObject source, string[] names)
        {
            // source and names must not be null. Names that source lacks are skipped, and a name
            // listed twice is simply set twice.
            foreach (string name in names)
                if (source.map.Contains(name))
                    map[name] = source.map[name];
        }

        public JsonObject(string text)
        {
            JsonReader reader = new JsonReader(text);
            JsonObject parsed = reader.ReadValue() as JsonObject;
            // Text whose top value is an array, string or number fails here, even though the
            // reader parsed it.
            if (parsed == null)
                throw new FormatException("JSON text is no object");
            // Only whitespace may follow the object, so "{}x" throws "text after the value".
            reader.End();
            foreach (DictionaryEntry e in parsed.map)
                map[e.Key] = e.Value;
        }

        public int Length { get { return map.Count; } }

        public ICollection Keys { get { return map.Keys; } }

        /// <summary>
        /// Returns this so calls chain, as in new JsonObject().Set("a", 1).Set("b", 2). A null
        /// value is allowed and is written as null, the same as Null.
        /// </summary>
        public JsonObject Set(string key, object value)
        {
            if (key == null)
                throw new ArgumentNullException("key");
            map[key] = value;
            return this;
        }

        /// <summary>
        /// A missing key returns null and leaves the map unchanged, so the result cannot tell a
        /// missing key from a stored null.
        /// </summary>
        public object Remove(string key)
        {
            object value = map[key];
            map.Remove(key);
            return value;
        }

        public bool ContainsKey(string key) { return map.Contains(key); }

        /// <summary>
        /// A missing key or a JSON null.
        /// </summary>
        public bool IsNull(string key)
        {
            object value = map[key];
            return value == null || value is AlraLios.Shared.Json.Null;
        }

        public object GetOptional(string key) { return map[key]; }

        /// <summary>
        /// Unlike GetOptional, this throws for a missing key. A stored null or Null is still
        /// returned as it is.
        /// </summary>
        public object Get(string key)
        {
            if (!map.Contains(key))
                throw new ArgumentException("JSON object has no key " + key);
            return map[key];
        }

        /// <summary>
        /// These convert with the invariant culture. A stored string "1.5" makes GetInt throw
        /// FormatException, while a stored double is rounded to even: 2.5 gives 2 and 3.5 gives 4.
        /// GetString on a stored Null gives the text "null" through Null.ToString.
        /// </summary>
        public string GetString(string key) { return Convert.ToString(Get(key), CultureInfo.InvariantCulture); }
        public int GetInt(string key) { return Convert.ToInt32(Get(key), CultureInfo.InvariantCulture); }
        public bool GetBoolean(string key) { return Convert.ToBoolean(Get(key), CultureInfo.InvariantCulture); }
        public JsonObject GetJsonObject(string key) { return (JsonObject)Get(key); }
        public JsonArray GetJsonArray(string key) { return (JsonArray)Get(key); }

        public string GetStringOptional(string key) { return GetStringOptional(key, null); }
        public string GetStringOptional(string key, string defaultValue)
        {
            // A missing key and a stored Null both give defaultValue, so Null never reaches
            // Convert.
            return IsNull(key) ? defaultValue : Convert.ToString(map[key], CultureInfo.InvariantCulture);
        }

        public int GetIntOptional(string key, int defaultValue)
        {
            return IsNull(key) ? defaultValue : Convert.ToInt32(map[key], CultureInfo.InvariantCulture);
        }

        public int GetIntOptional(string key) { return GetIntOptional(key, 0); }
        public bool GetBooleanOptional(string key) { return GetBooleanOptional(key, false); }

        public double GetDoubleOptional(string key)
        {
            // With no default to pass, NaN stands for a missing key or a JSON null.
            return IsNull(key) ? double.NaN : Convert.ToDouble(map[key], CultureInfo.InvariantCulture);
        }

        public bool GetBooleanOptional(string key, bool defaultValue)
        {
            return IsNull(key) ? defaultValue : Convert.ToBoolean(map[key], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The as casts give null for a missing key, a Null or any value of another type, such as a
        /// string, instead of throwing.
        /// </summary>
        public JsonObject GetJsonObjectOptional(string key) { return map[key] as JsonObject; }
        public JsonArray GetJsonArrayOptional(string key) { return map[key] as JsonArray; }

        public string ToJsonString() { return ToString(); }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("{");
            bool first = true;
            // Members are joined by commas with no spaces, and keys go through WriteValue, so they
            // are quoted and escaped. For example, Set("a", 1).Set("b", "x") writes
            // {"a":1,"b":"x"}.
            foreach (DictionaryEntry e in map)
            {
                if (!first)
                    sb.Append(',');
                first = false;
                WriteValue(sb, e.Key);
                sb.Append(':');
                WriteValue(sb, e.Value);
            }
            return sb.Append('}').ToString();
        }

        /// <summary>
        /// The JSON text with each member on its own line, nested levels indented by indentFactor spaces.
        /// </summary>
        public string ToString(int indentFactor)
        {
            StringBuilder sb = new StringBuilder();
            WriteIndented(sb, this, indentFactor, 0);
            return sb.ToString();
        }

        /// <summary>
        /// Scalars and empty containers are written inline by WriteValue, so an empty object prints
        /// as {}. Only JsonObject and JsonArray are indented; any other IDictionary or ICollection
        /// comes out on one line. With indentFactor 2, {"a":[1]} prints "{", then "  \"a\": [",
        /// then "    1", then "  ]", then "}", each on its own line.
        /// </summary>
        internal static void WriteIndented(StringBuilder sb, object value, int indentFactor, int indent)
        {
            JsonObject obj = value as JsonObject;
            JsonArray arr = value as JsonArray;
            if ((obj == null || obj.Length == 0) && (arr == null || arr.Count == 0))
            {
                WriteValue(sb, value);
                return;
            }
            int inner = indent + indentFactor;
            sb.Append(obj != null ? "{\n" : "[\n");
            int i = 0;
            IEnumerable items = obj != null ? (IEnumerable)obj.map : arr;
            foreach (object item in items)
            {
                if (i++ > 0)
                    sb.Append(",\n");
                sb.Append(' ', inner);
                object v = item;
                if (obj != null)
                {
                    WriteValue(sb, ((DictionaryEntry)item).Key);
                    sb.Append(": ");
                    v = ((DictionaryEntry)item).Value;
                }
                WriteIndented(sb, v, indentFactor, inner);
            }
            sb.Append('\n').Append(' ', indent).Append(obj != null ? '}' : ']');
        }

        /// <summary>
        /// The order of the tests matters. A bool is IConvertible and would print as "True", so it
        /// is handled first. Strings, chars and enums are also IConvertible, and they are caught
        /// earlier so that they are quoted, with enums written by name. DateTime is kept out of the
        /// number branch, so it falls through to the last branch and is quoted through ToString.
        /// Numbers use the invariant culture, so 1.5 is never written as "1,5".
        /// </summary>
        internal static void WriteValue(StringBuilder sb, object value)
        {
            if (value == null || value is AlraLios.Shared.Json.Null)
                sb.Append("null");
            else if (value is IJsonString)
                sb.Append(((IJsonString)value).ToJsonString());
            else if (value is bool)
                sb.Append((bool)value ? "true" : "false");
            else if (value is string || value is char || value is Enum)
                WriteString(sb, value.ToString());
            else if (value is IConvertible && !(value is DateTime))
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (value is IDictionary)
                sb.Append(new JsonObject((IDictionary)value).ToString());
            else if (value is ICollection)
                sb.Append(new JsonArray((ICollection)value).ToString());
            else
                WriteString(sb, value.ToString());
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '<': sb.Append("\\u003c"); break;
                    default:
                        if (c < ' ')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }

    /// <summary>
    /// The JSON null value.
    /// </summary>
    public sealed class Null
    {
        public override string ToString() { return "null"; }
    }

    /// <summary>
    /// A JSON array.
    /// </summary>
    public class JsonArray : ArrayList, IJsonString
    {
        public JsonArray()
        {
        }

        /// <summary>
        /// A null collection gives an empty array. The elements are copied by reference.
        /// </summary>
        public JsonArray(ICollection values) : base(values ?? new object[0])
        {
        }

        public JsonArray(string text)
        {
            JsonReader reader = new JsonReader(text);
            JsonArray parsed = reader.ReadValue() as JsonArray;
            if (parsed == null)
                throw new FormatException("JSON text is no array");
            reader.End();
            AddRange(parsed);
        }

        public int Length { get { return Count; } }

        /// <summary>
        /// These use the ArrayList indexer, so an index out of range throws; GetOptional returns
        /// null instead.
        /// </summary>
        public object Get(int index) { return this[index]; }
        public string GetString(int index) { return Convert.ToString(this[index], CultureInfo.InvariantCulture); }
        public int GetInt(int index) { return Convert.ToInt32(this[index], CultureInfo.InvariantCulture); }
        public JsonObject GetJsonObject(int index) { return (JsonObject)this[index]; }
        public JsonArray GetJsonArray(int index) { return (JsonArray)this[index]; }

        /// <summary>
        /// The element at index, or null past the end.
        /// </summary>
        public object GetOptional(int index) { return index >= 0 && index < Count ? this[index] : null; }
        public JsonObject GetJsonObjectOptional(int index) { return GetOptional(index) as JsonObject; }

        public string ToJsonString() { return ToString(); }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("[");
            for (int i = 0; i < Count; i++)
            {
                if (i > 0)
                    sb.Append(',');
                JsonObject.WriteValue(sb, this[i]);
            }
            return sb.Append(']').ToString();
        }
    }

    /// <summary>
    /// Reads JSON text into JsonObject, JsonArray, string, int, long, double, bool and Null.
    /// </summary>
    internal class JsonReader
    {
        private readonly string text;
        /// <summary>
        /// pos is the only cursor. Every read advances it, so a reader parses its text once, from
        /// the start to End.
        /// </summary>
        private int pos;

        internal JsonReader(string text)
        {
            // Null text is read as empty, so ReadValue then throws "unexpected end".
            this.text = text ?? string.Empty;
        }

        internal void End()
        {
            SkipSpace();
            if (pos < text.Length)
                throw Error("text after the value");
        }

        private FormatException Error(string what)
        {
            return new FormatException("Bad JSON at " + pos + ": " + what);
        }

        private void SkipSpace()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }

        /// <summary>
        /// Skips whitespace and peeks at the next character without consuming it; callers advance
        /// pos themselves.
        /// </summary>
        private char Next()
        {
            SkipSpace();
            if (pos >= text.Length)
                throw Error("unexpected end");
            return text[pos];
        }

        private void Expect(char c)
        {
            if (Next() != c)
                throw Error("'" + c + "' expected");
            pos++;
        }

        internal object ReadValue()
        {
            char c = Next();
            if (c == '{')
            {
                pos++;
                JsonObject obj = new JsonObject();
                if (Next() == '}') { pos++; return obj; }
                while (true)
                {
                    // Keys must be quoted, with single or double quotes, or ReadString throws
                    // "string expected". A duplicate key goes through Set, so the later value wins
                    // at the first key's position.
                    string key = ReadString();
                    Expect(':');
                    obj.Set(key, ReadValue());
                    // A trailing comma fails: in {"a":1,} the key read finds } and throws "string
                    // expected".
                    if (Next() == ',') { pos++; continue; }
                    Expect('}');
                    return obj;
                }
            }
            if (c == '[')
            {
                pos++;
                JsonArray arr = new JsonArray();
                if (Next() == ']') { pos++; return arr; }
                while (true)
                {
                    arr.Add(ReadValue());
                    // In [1,], the next ReadValue finds ] and reads an empty word, which throws
                    // "value expected".
                    if (Next() == ',') { pos++; continue; }
                    Expect(']');
                    return arr;
                }
            }
            if (c == '"' || c == '\'')
                return ReadString();
            // Everything that is not an object, array or quoted string is read as a bare run of
            // letters, digits and the characters +-._.
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || "+-._".IndexOf(text[pos]) >= 0))
                pos++;
            string word = text.Substring(start, pos - start);
            // The match is case-sensitive, so True is not a bool; it falls through and comes back
            // as the string "True".
            switch (word)
            {
                case "true": return true;
                case "false": return false;
                case "null": return JsonObject.Null;
            }
            int i; long l; double d;
            // The narrowest type wins: "42" gives int, "3000000000" gives long, and "1.5" or "1e3"
            // gives double (1000). A word that is none of these, such as abc, is returned as a
            // string.
            if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
            if (long.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            if (word.Length == 0)
                throw Error("value expected");
            return word;
        }

        private string ReadString()
        {
            char quote = Next();
            if (quote != '"' && quote != '\'')
                throw Error("string expected");
            pos++;
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length)
                    throw Error("unterminated string");
                // Only the opening quote character closes the string, so the other quote kind may
                // appear inside unescaped, as in 'say "hi"'.
                char c = text[pos++];
                if (c == quote)
                    return sb.ToString();
                if (c != '\\')
                {
                    sb.Append(c);
                    continue;
                }
                char e = text[pos++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        sb.Append((char)int.Parse(text.Substring(pos, 4), NumberStyles.HexNumber));
                        pos += 4;
                        break;
                    default: sb.Append(e); break;
                }
            }
        }
    }
}
