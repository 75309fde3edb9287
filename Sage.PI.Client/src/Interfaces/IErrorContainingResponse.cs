using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// A response that may carry the service's errors
    /// </summary>
    public interface IErrorContainingResponse
    {
        PIError[] errors { get; }
    }
}
