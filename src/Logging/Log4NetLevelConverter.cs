/*
 * Json.NET converter that writes a log4net Level as its name and reads the name back through the
 * default repository's LevelMap; pending.log records use it.
 */
using Newtonsoft.Json;
using log4net;
using System;
using log4net.Core;

public class Log4NetLevelConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Level);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        var level = value as Level;
        if (level != null)
        {
            writer.WriteValue(level.Name);
            return;
        }

        writer.WriteNull();
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Any non-string token, including a JSON null, reads back as a null Level.
        if (reader.TokenType == JsonToken.String)
        {
            var stringValue = (string) reader.Value;
            var repository = LogManager.GetRepository();
            return repository.LevelMap[stringValue];
        }

        return null;
    }
}
