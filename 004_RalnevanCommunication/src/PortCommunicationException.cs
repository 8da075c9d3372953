/*
 * Declares a second separate exception type, so a catch block for one of the two does not also
 * catch the other.
 */
using System;
namespace Ralnevan.Communication
{
    public class PortCommunicationException:Exception
    {
        public PortCommunicationException() { }

        public PortCommunicationException(string message) : base(message) { }

        /// <summary>
        /// Stores innerException as InnerException, so the original error and its stack trace stay
        /// available after wrapping.
        /// </summary>
        public PortCommunicationException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
