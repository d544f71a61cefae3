/*
 * Newtonsoft.Json converter that passes string values through PKCSKey.Rcode, with true when
 * writing and false when reading. A property marked with it is therefore stored transformed in
 * JSON and turned back on load.
 */
using System;

using Newtonsoft.Json;

namespace Core.Config
{
    public class EncryptConvert : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Compares full type names, so only System.String is handled.
            return objectType.FullName == typeof(string).FullName;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null is read back as null without calling Rcode.
            if (reader.Value == null) return null;

            string val = reader.Value.ToString();
            try
            {
                val = Common.PKCSKey.Rcode(val, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null) return;
            
            string val = value.ToString();
            try
            {                
                // Any error from Rcode propagates out of the serializer call that is running.
                val = Common.PKCSKey.Rcode(val, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            writer.WriteValue(val);
        }

    }
}
