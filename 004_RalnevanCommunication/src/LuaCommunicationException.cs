/*
 * Declares its own exception type, with no added members, so callers can catch it apart from other
 * Exception types.
 */
using System;
namespace Ralnevan.Communication
{
    public class LuaCommunicationException:Exception
    {
        public LuaCommunicationException() { }

        public LuaCommunicationException(string message) : base(message) { }

        /// <summary>
        /// Passes the causing exception to the base class, which exposes it as InnerException, so
        /// wrapping keeps the original cause.
        /// </summary>
        public LuaCommunicationException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
