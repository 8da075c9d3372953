namespace obviBex
{
    /// <summary>
    /// Test-print numbers sent by CommonUtilities.sendTestPrintCT (ESC TP,n) to the CT-type
    /// models.
    /// </summary>
    public static class TestPrintSubMode
    {
        /// <summary>Interface configuration print.</summary>
        public const int TEST_PRINT_INTERFACE_CHECK = 4;
    }
}
