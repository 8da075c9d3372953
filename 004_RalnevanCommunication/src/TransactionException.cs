namespace Ralnevan.Communication
{
    /// <summary>
    /// The device answered a transaction with an error reply.
    /// </summary>
    public class TransactionException : CommunicationException
    {
        public TransactionException(string message) : base(message) { }
    }
}
