// Stand-in of Android's org.json: a JSONObject parsed from text whose members Get hands back (objects, arrays, strings; other values as their text).
using System;
using System.Text.Json;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONException", DoNotGenerateAcw = true)]
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }

    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        readonly JsonElement element;

        public JSONObject(string json) : this(Parse(json)) { }

        JSONObject(JsonElement element)
        {
            if (element.ValueKind != JsonValueKind.Object)
                throw new JSONException("Value " + element.GetRawText() + " cannot be converted to JSONObject");
            this.element = element;
        }

        static JsonElement Parse(string json)
        {
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json ?? string.Empty))
                    return document.RootElement.Clone();
            }
            catch (JsonException e)
            {
                throw new JSONException(e.Message);
            }
        }

        public Java.Lang.Object Get(string name)
        {
            JsonElement value;
            // A JSON null throws here, where Android returns JSONObject.NULL; numbers and booleans
            // come back as their text, where Android gives boxed Integer, Long, Double or Boolean
            // values.
            if (!element.TryGetProperty(name, out value) || value.ValueKind == JsonValueKind.Null)
                throw new JSONException("No value for " + name);
            switch (value.ValueKind)
            {
                case JsonValueKind.Object:
                    return new JSONObject(value);
                case JsonValueKind.Array:
                    return new JSONArray(value);
                case JsonValueKind.String:
                    return new Java.Lang.String(value.GetString());
                default:
                    return new Java.Lang.String(value.GetRawText());
            }
        }

        public override string ToString() { return element.GetRawText(); }
    }

    [Register("org/json/JSONArray", DoNotGenerateAcw = true)]
    public class JSONArray : Java.Lang.Object
    {
        readonly JsonElement element;

        internal JSONArray(JsonElement element) { this.element = element; }

        public override string ToString() { return element.GetRawText(); }
    }
}
