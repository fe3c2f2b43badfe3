/*
 * Provides a Json.NET converter that reads a field holding an object into T, and any other token
 * into a default T.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SallaInts
{
    public class SallaIntSqlQuery
    {
        // Salla sends an object, or an empty array where there is none.
        public class SingleOrEmptyArrayConverter<T> : JsonConverter where T : new()
        {
            public override bool CanConvert(Type objectType)
            {
                // Matches T exactly, not types derived from it.
                return objectType == typeof(T);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JToken token = JToken.Load(reader);
                // An object deserializes as T; any other token, such as [] or null, becomes a new
                // T, never null.
                if (token.Type == JTokenType.Object)
                {
                    return token.ToObject<T>(serializer);
                }
                return new T();
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                serializer.Serialize(writer, value);
            }
        }
    }
}
