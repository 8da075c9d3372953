namespace Ralnevan.Communication.Network
{
    /// <summary>
    /// The texts the network scan puts in its error messages.
    /// </summary>
    internal static class LocalizedStrings
    {
        internal static string AnErrorOccurredWhileScanningTheNetwork { get { return "An error occurred while scanning the network."; } }

        internal static string ErrorCode { get { return "Error code: "; } }
    }
}
