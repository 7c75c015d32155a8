/*
 * Stand-in for the SimpleJSON parser that ships with the AppWarp client: JSON.Parse(text)[key].AsFloat,
 * handed on to System.Text.Json.
 */
using System.Globalization;
using System.Text.Json;

namespace com.shephertz.app42.gaming.multiplayer.client.SimpleJSON
{
    public class JSONNode
    {
        readonly JsonElement element;

        internal JSONNode(JsonElement element)
        {
            this.element = element;
        }

        // A missing key gives a node whose values are empty (AsFloat 0).
        public JSONNode this[string key]
        {
            get
            {
                JsonElement value;
                if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out value))
                {
                    return new JSONNode(value);
                }
                return new JSONNode(default(JsonElement));
            }
        }

        public float AsFloat
        {
            get
            {
                float value;
                if (element.ValueKind == JsonValueKind.Number)
                {
                    return element.GetSingle();
                }
                if (element.ValueKind == JsonValueKind.String && float.TryParse(element.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return value;
                }
                return 0f;
            }
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            return new JSONNode(JsonDocument.Parse(text).RootElement);
        }
    }
}
