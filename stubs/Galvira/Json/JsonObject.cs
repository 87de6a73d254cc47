// Stand-in for the banking SDK's JSON object (not served by NuGet): the named values that its scraper reads and
// writes, kept in Newtonsoft.Json's JObject.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Galvira.Json
{
    public sealed class JsonObject
    {
        private readonly JObject _values;

        public JsonObject()
            : this(new JObject())
        {
        }

        private JsonObject(JObject values)
        {
            _values = values;
        }

        /// <summary>A value by name (a string, number or flag), null where there is none; null removes it.</summary>
        public object this[string name]
        {
            get => _values[name] is JValue value ? value.Value : _values[name]?.ToString(Formatting.None);
            set
            {
                if (value == null)
                {
                    _values.Remove(name);
                }
                else
                {
                    _values[name] = JToken.FromObject(value);
                }
            }
        }

        /// <summary>The object that the text holds; null where the text is empty or holds no JSON object.</summary>
        public static JsonObject Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            try
            {
                return JToken.Parse(text) is JObject values ? new JsonObject(values) : null;
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return _values.ToString(Formatting.None);
        }
    }
}
