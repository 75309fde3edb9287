using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Signing key response
    /// </summary>
    public class SigningKey : IErrorContainingResponse
    {
        /// <summary>
        /// Constructor used for deserialization
        /// </summary>
        /// <param name="signingKey"></param>
        [JsonConstructor]
        public SigningKey(string signingKey)
        {
            // The key is stored exactly as deserialized; when the response carries only errors it
            // may be null.
            this.signingKey = signingKey;
        }
        
        /// <summary>
        /// Signing key
        /// </summary>
        public string signingKey { get; private set; }
        
        [JsonProperty] //This attribute is not needed because the JSON property name is the same as C# but it will help in case when the property name needs to change.
        public PIError[] errors { get; private set; }
    }
}
