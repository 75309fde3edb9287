/*
 * Maps JSON null to the default value of a value type when reading, and writes that default value
 * back as null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sage.PI.Client.Helpers
{
    internal class NullToDefaultValueConverter<T> : JsonConverter where T : struct
    {
        public override bool CanConvert(Type objectType)
        {
            // The match is exact, so Nullable<T> is not handled by this converter.
            return (objectType == typeof(T));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            if (token == null || token.Type == JTokenType.Null)
            {
                return default(T);
            }

            // Non-null tokens are converted without the serializer passed in, so that serializer's
            // settings are not applied here.
            return token.ToObject(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // For int, 0 is written as null, so a round trip of 0 gives null and then 0 again.
            if (EqualityComparer<T>.Default.Equals((T)value, default(T)))
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(value);
        }
    }
}
