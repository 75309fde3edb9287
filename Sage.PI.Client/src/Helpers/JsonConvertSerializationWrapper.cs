using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;

namespace Sage.PI.Client.Helpers
{
    /// <summary>
    /// JSON through Newtonsoft.Json: enums go as their names and undefined numbers from the server
    /// map as CustomStringEnumConverter says; number and flag fields the server sends as null read
    /// as their default.
    /// </summary>
    public class JsonConvertSerializationWrapper : IJsonSerializationWrapper
    {
        private readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            Converters =
            {
                new CustomStringEnumConverter(),
                new NullToDefaultValueConverter<int>(),
                new NullToDefaultValueConverter<decimal>(),
                new NullToDefaultValueConverter<bool>()
            }
        };

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, _settings);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, _settings);
        }
    }
}
