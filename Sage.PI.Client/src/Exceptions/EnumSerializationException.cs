/*
 * Exception raised when a server value cannot be mapped to an enum, carrying the enum type's full
 * name and the raw value received.
 */
using System;

namespace Sage.PI.Client.Exceptions
{
    public class EnumSerializationException : Exception
    {
        public string EnumTypeFullName { get; private set; }
        public string ValueFromServer { get; private set; }

        public EnumSerializationException(string message, string enumTypeFullName, string valueFromServer) : base(message)
        {
            EnumTypeFullName = enumTypeFullName;
            ValueFromServer = valueFromServer;
        }
    }
}
