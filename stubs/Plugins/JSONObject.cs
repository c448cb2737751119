// Stand-in for the Unity "JSONObject" JSON library: a tree of JSON values. Parsing is handed to
// System.Text.Json; ToString writes the tree back as JSON.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public class JSONObject
{
    public string str;                 // string value
    public float n;                    // numeric value
    public bool b;                     // bool value
    public List<string> keys;          // object keys, in file order
    public List<JSONObject> list;      // object values (matching keys) or array items
    /// <summary>
    /// The kind of value is kept private in this stub, unlike the JSONObject library, whose public
    /// type field tells callers whether a node is a string, number, object, array, bool or null.
    /// </summary>
    private JsonValueKind kind;

    public JSONObject(string str)
    {
        JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
        using (JsonDocument doc = JsonDocument.Parse(str, options))
        {
            read(doc.RootElement);
        }
    }

    private JSONObject(JsonElement e)
    {
        read(e);
    }

    private void read(JsonElement e)
    {
        kind = e.ValueKind;
        switch (kind)
        {
            case JsonValueKind.String: str = e.GetString(); break;
            case JsonValueKind.Number: n = (float)e.GetDouble(); break;
            case JsonValueKind.True: b = true; break;
            case JsonValueKind.Object:
                keys = new List<string>();
                list = new List<JSONObject>();
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    keys.Add(p.Name);
                    list.Add(new JSONObject(p.Value));
                }
                break;
            case JsonValueKind.Array:
                list = new List<JSONObject>();
                foreach (JsonElement item in e.EnumerateArray()) list.Add(new JSONObject(item));
                break;
        }
    }

    public bool HasField(string name)
    {
        return keys != null && keys.Contains(name);
    }

    // The value under a key, or null when the object has no such key.
    public JSONObject this[string index]
    {
        get
        {
            int i = keys == null ? -1 : keys.IndexOf(index);
            return i < 0 ? null : list[i];
        }
    }

    public JSONObject this[int index]
    {
        get { return list[index]; }
    }

    public override string ToString()
    {
        MemoryStream stream = new MemoryStream();
        using (Utf8JsonWriter w = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
        {
            write(w);
        }
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    private void write(Utf8JsonWriter w)
    {
        switch (kind)
        {
            case JsonValueKind.String: w.WriteStringValue(str); break;
            case JsonValueKind.Number: w.WriteNumberValue(n); break;
            case JsonValueKind.True:
            case JsonValueKind.False: w.WriteBooleanValue(b); break;
            case JsonValueKind.Object:
                w.WriteStartObject();
                for (int i = 0; i < keys.Count; i++)
                {
                    w.WritePropertyName(keys[i]);
                    writeValue(w, list[i]);
                }
                w.WriteEndObject();
                break;
            case JsonValueKind.Array:
                w.WriteStartArray();
                foreach (JSONObject item in list) writeValue(w, item);
                w.WriteEndArray();
                break;
            default: w.WriteNullValue(); break;
        }
    }

    private static void writeValue(Utf8JsonWriter w, JSONObject value)
    {
        if (value == null) w.WriteNullValue();
        else value.write(w);
    }
}
