namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// A response filled from the headers of a 302 answer rather than from a body
    /// </summary>
    public interface IResponseRequiringHeadersInfo
    {
        /// <summary>
        /// Names of the headers the answer must carry
        /// </summary>
        string[] requiredHeaders { get; }

        void SetRequiredHeaderValue(string key, string value);
    }
}
