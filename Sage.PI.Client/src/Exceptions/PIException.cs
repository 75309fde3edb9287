using System.Net;
using System;

namespace Sage.PI.Client.Exceptions
{
    public class PIException : Exception
    {
        /// <summary>
        /// This keeps the HTTP status code of the failed response for callers to inspect.
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message describing the reason for the exception</param>
        /// <param name="statusCode"></param>
        public PIException(string message, HttpStatusCode statusCode) : base(message)
        {
            StatusCode = statusCode;
        }
    }
}
