namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// Handed in by the library's caller; told of every request sent to the payment service.
    /// </summary>
    public interface ILogger
    {
        void PiRequest(string userName, string companyContext, string request, string body, int statusCode);
    }
}
