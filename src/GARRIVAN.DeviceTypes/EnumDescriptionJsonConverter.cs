using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace GARRIVAN.DeviceTypes
{
    /// <summary>
    /// CanConvert claims only string, so this converter acts only where it is attached explicitly
    /// and the target is an enum.
    /// </summary>
    public class EnumDescriptionJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            string value = (string)reader.Value;

            // existingValue, or the default of the target enum type when it is absent, picks the lookup,
            // and it is returned when no description matches.
            Enum current = existingValue != null
                ? (Enum)existingValue
                : (Enum)Activator.CreateInstance(Nullable.GetUnderlyingType(objectType) ?? objectType);
            return current.FromDescription(value);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((Enum)value).ToDescription());
        }
    }
}
