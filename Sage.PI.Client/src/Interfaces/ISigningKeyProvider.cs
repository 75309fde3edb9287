namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// Handed in by the library's caller; keeps the account's signing key.
    /// </summary>
    public interface ISigningKeyProvider
    {
        /// <summary>
        /// The key to sign the next request with
        /// </summary>
        string GetKey();

        /// <summary>
        /// Stores a new key given by the service (key rotation)
        /// </summary>
        void WriteKey(string key);

        /// <summary>
        /// Called with the key returned by GetKey once the request is signed
        /// </summary>
        void DeleteKeyFromMemory(string key);
    }
}
