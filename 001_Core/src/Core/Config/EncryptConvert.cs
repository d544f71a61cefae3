/*
 * A Json.NET converter that keeps string values encrypted in JSON. WriteJson encrypts the text
 * with PKCSKey.Rcode and writes the Base64 result. ReadJson decrypts the token back to plain text.
 * It applies only where it is attached, such as item.cstrvalue, and CanConvert accepts only string
 * by comparing full type names.
 */
using Core.Common;
using Newtonsoft.Json;
using System;

namespace Core.Config
{
    public class EncryptConvert : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (objectType.FullName == typeof(string).FullName);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value == null) return null;
            string str = reader.Value.ToString();
            try
            {
                // Text that was not written by WriteJson fails to decode here, and the exception
                // stops the load.
                str = Common.PKCSKey.Rcode(str, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return str;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null) return;
            string str = value.ToString();
            try
            {
                str = Common.PKCSKey.Rcode(str, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            writer.WriteValue(str);
        }
    }
}
