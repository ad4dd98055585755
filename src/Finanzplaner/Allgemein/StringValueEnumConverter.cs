/*
 * Writes enums to JSON as the text of their StringValueAttribute, falling back to the member name,
 * and reads such text back into enum or nullable-enum values. Non-string tokens are read by
 * creating an instance of the target type and populating it.
 */
namespace Finanzplaner.Allgemein
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class StringValueEnumConverter : StringEnumConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
            }
            else
            {
                var stringValue = StringValueEnumConverter.GetStringValueOfEnumItem(value);
                writer.WriteValue(stringValue);
            }
        }

        public static string GetStringValueOfEnumItem(object value)
        {
            // Finds the enum field whose name equals value.ToString() and returns its attribute's
            // Value, or the name itself when the field has no attribute.
            FieldInfo field = value.GetType().GetRuntimeField(value.ToString());
            StringValueAttribute attribute
                    = field.GetCustomAttributes(typeof(StringValueAttribute), false).SingleOrDefault()
                    as StringValueAttribute;

            if (attribute != null)
            {
                return attribute.Value;
            }

            return value.ToString();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Sepecial case Nullable<T> - the value is null
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.String)
            {
                // For Nullable<T> this is the enum type T. For other types it is null or their
                // first generic argument.
                var type = objectType.GenericTypeArguments.FirstOrDefault();

                if (objectType.IsEnum) //https://stackoverflow.com/questions/25472745/json-net-cannot-serialize-enum-from-or-to-a-string-value
                {
                    // Compares the JSON string with each member's attribute value. Members without
                    // the attribute are never matched by their name, and an unmatched string
                    // returns null instead of throwing.
                    foreach (var member in objectType.GetMembers())
                    {
                        var attribute = member.GetCustomAttribute(typeof(StringValueAttribute));
                        if (attribute != null)
                        {
                            if ((attribute as StringValueAttribute).Value.Equals(reader.Value))
                            {
                                return Enum.Parse(objectType, member.Name);
                            }
                        }
                    }
                    return null;
                }
                else if (type != null && type.IsEnum)
                {
                    foreach (var member in type.GetMembers())
                    {
                        var attribute = member.GetCustomAttribute(typeof(StringValueAttribute));
                        if (attribute != null)
                        {
                            if ((attribute as StringValueAttribute).Value.Equals(reader.Value))
                            {
                                return Enum.Parse(type, member.Name);
                            }
                        }
                    }
                    return null;
                }

                // A string token for a non-enum target is returned unchanged.
                return reader.Value;
            }
            else
            {
                // Other tokens are filled into a new instance of objectType through
                // serializer.Populate, which needs a public parameterless constructor.
                var obj = Activator.CreateInstance(objectType);
                if (obj == null)
                {
                    throw new JsonSerializationException("No object created.");
                }
                serializer.Populate(reader, obj);

                return obj;
            }
        }
    }
}
