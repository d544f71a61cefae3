using System;
using Newtonsoft.Json;

namespace Core.Common
{
    /// <summary>
    /// Reads a bool from true/false, "true"/"false", "1"/"0" or any number (non-zero is true).
    /// </summary>
    public class BoolConvert : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null gives false rather than an error.
            if (reader.Value == null) return false;
            if (reader.Value is bool) return reader.Value;
            string s = reader.Value.ToString().Trim();
            bool b;
            if (bool.TryParse(s, out b)) return b;
            double d;
            // Text that is neither a bool nor a number, such as "yes", gives false; "-1" and "0.5"
            // give true.
            return double.TryParse(s, out d) && d != 0;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value);
        }
    }
}
