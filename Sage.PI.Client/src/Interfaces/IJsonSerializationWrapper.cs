namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// Writes request models to JSON and reads response models from it.
    /// </summary>
    public interface IJsonSerializationWrapper
    {
        string Serialize(object value);

        T Deserialize<T>(string json);
    }
}
