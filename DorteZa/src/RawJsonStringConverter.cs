using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorteZa
{
    /// <summary>
    /// Reads a reply field that may hold an object or a list into a string property: a string as
    /// it is, anything else as its raw JSON text, null as null.
    /// </summary>
    internal class RawJsonStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            if (token.Type == JTokenType.Null)
            {
                return null;
            }
            return token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((string)value);
        }
    }
}
