/*
 * Extends StringEnumConverter so that unknown enum values coming from the server become null for
 * nullable enums and an EnumSerializationException otherwise.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Sage.PI.Client.Exceptions;

namespace Sage.PI.Client.Helpers
{
    internal class CustomStringEnumConverter : StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // For a nullable enum, all checks run against the underlying enum type.
            bool isNullableType = IsNullableType(objectType);
            Type type = isNullableType ? Nullable.GetUnderlyingType(objectType) : objectType;

            try
            {
                // A numeric token not defined on the enum stops here: for an enum with members 0
                // and 1, the value 5 gives null for Foo? and throws for Foo. A JSON string "5"
                // takes the same path because the token is read through ToString().
                int valueFromServerAsInt;

                //EnumConverter will handle conversion for string value (_AMEX) but there is no default conversion for integer value
                if (Int32.TryParse(reader?.Value?.ToString(), out valueFromServerAsInt) && reader?.Value != null && !Enum.IsDefined(type, valueFromServerAsInt))
                {
                    if (isNullableType)
                    {
                        return null;
                    }
                    throw new EnumSerializationException("Error converting value " + reader.Value.ToString() + " to type " + type?.FullName, type?.FullName, reader.Value.ToString());
                }

                // Names and null tokens reach the base converter, whose failures are mapped in the
                // catch block below.
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (JsonSerializationException jsonSerializationException)
            {
                //Mapping for nullable cases
                if (isNullableType)
                {
                    // An unknown name on a nullable enum is read as null rather than failing the
                    // whole response.
                    return null;
                }

                // The base error message is kept, and the enum type and raw token are attached for
                // callers.
                throw new EnumSerializationException(jsonSerializationException.Message, type?.FullName, reader?.Value?.ToString());
            }
        }

        private bool IsNullableType(Type t)
        {
            return (null != t) && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
