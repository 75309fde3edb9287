namespace Sage.PI.Client.Models.Error
{
    /// <summary>
    /// One entry of the service's {"errors":[...]} answer
    /// </summary>
    public class PIError
    {
        /// <summary>
        /// Short machine-readable code, e.g. invalid_signature
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Text describing the error
        /// </summary>
        public string message { get; set; }
    }
}
