/*
 * Gives the enum JSON converters a base with two option flags. Its defaults accept any type, write
 * nothing and read back the existing value. eUniversalJsonConverter<T> overrides the read and
 * write steps.
 */
using Newtonsoft.Json;
using System;

namespace GarviTra.Unfall.Enums
{
    public class baseJsonConverter : JsonConverter
    {
        public bool CamelCaseText { get; set; }
        public bool AllowIntegerValues { get; set; }

        public baseJsonConverter()
        {
            // The one-argument constructor chains here, so it also starts true.
            AllowIntegerValues = true;
        }

        public baseJsonConverter(bool camelCaseText)
            : this()
        {
            CamelCaseText = camelCaseText;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }

        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return existingValue;
        }
    }
}
