using System;
namespace Ralnevan.Communication
{
    /// <summary>
    /// Base of the errors raised while talking to the device (port, protocol, timeouts).
    /// </summary>
    public class CommunicationException : Exception
    {
        public CommunicationException() { }

        public CommunicationException(string message) : base(message) { }

        public CommunicationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
