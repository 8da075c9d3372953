namespace obviBex
{
    /// <summary>
    /// Test-print numbers sent by CommonUtilities.sendTestPrintCT (ESC TP,n) to the CT-type
    /// models. 0 to 3 are the factory and user patterns the test-print menu already passes.
    /// </summary>
    public static class TestPrintSubMode
    {
        public const int TEST_PRINT_FACTORY_LARGE = 0;
        public const int TEST_PRINT_FACTORY_SMALL = 1;
        public const int TEST_PRINT_USER_LARGE = 2;
        public const int TEST_PRINT_USER_SMALL = 3;
        /// <summary>Interface configuration print.</summary>
        public const int TEST_PRINT_INTERFACE_CHECK = 4;
    }
}
