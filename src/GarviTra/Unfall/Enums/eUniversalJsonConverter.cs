/*
 * Writes enum values as JSON strings and reads them back through the GetValue and SetValue hooks
 * that each per-enum converter overrides.
 */
using Newtonsoft.Json;
using System;

namespace GarviTra.Unfall.Enums
{
    public class eUniversalJsonConverter<T> : baseJsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteValue(SetValue((T)value));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only string tokens go through GetValue. Numbers, nulls and any other token make
            // ReadJson return null.
            if (reader.TokenType == JsonToken.String)
            {
                return GetValue(reader.Value.ToString());
            }
            return null;
        }

        public virtual T GetValue(string text) { return (T)(object)""; }
        public virtual string SetValue(T wert) { return ""; }
    }
}
