using System.Net;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Exceptions
{
    /// <inheritdoc />
    /// <summary>
    /// An exception to indicate that there was an error for the request
    /// </summary>
    public class PIServiceException : PIException
    {
        /// <summary>
        /// Error returned from the API
        /// </summary>
        public PIError[] Errors { get; private set; }

        /// <inheritdoc />
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message describing the reason for the exception</param>
        /// <param name="statusCode"></param>
        public PIServiceException(string message, HttpStatusCode statusCode, PIError[] errors) : base(message, statusCode)
        {
            // This keeps the API's error array as given; it may be null.
            Errors = errors;
        }
    }
}
