/*
 * Throws ArgumentNullException, using message as the parameter name, whenever the given condition
 * is false.
 */
using System;

namespace Sage.PI.Client.Helpers
{
    internal class ArgNotNullPrecondition
    {
        public static void ThrowIfNull(bool predicate, string message)
        {
            if (!predicate)
            {    
                throw new ArgumentNullException(message);
            }
        }
    }
}
