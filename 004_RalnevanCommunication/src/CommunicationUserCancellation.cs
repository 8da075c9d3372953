namespace Ralnevan.Communication
{
    /// <summary>
    /// Use this class when user has requested a cancellation for an app initiated by
    /// PLOTLib.Initialize
    /// </summary>
    public class CommunicationUserCancellation : CommunicationException
    {
        /// <summary>
        /// Separate type so callers can tell a user cancellation apart from other communication
        /// failures.
        /// </summary>
        public CommunicationUserCancellation() : base() { }
        public CommunicationUserCancellation(string message) : base(message) { }
    }
}
