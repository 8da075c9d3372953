using System;

namespace obviBex
{
    /// <summary>
    /// Decoder of the SOH "H6" reply (Bluetooth). After STX the reply is ASCII text, fields
    /// separated by commas: PIN code, authentication level (0 to 3), status mode (0 Status 4,
    /// 1 Status 3), ISI, ISW, PSI, PSW, device name; then ETX.
    /// </summary>
    class CTBluetoothInfo : CommandClass
    {
        private static readonly string[] AUTH_MODES = { "Authentication Level 1", "Authentication Level 2-1", "Authentication Level 2-2", "Authentication Level 3" };
        private static readonly string[] BLUE_MODES = { "Status 4", "Status 3" };

        public string PinCode { get; set; }
        public string AuthenticationMode { get; set; }
        public string BluetoothMode { get; set; }
        public string ISI { get; set; }
        public string ISW { get; set; }
        public string PSI { get; set; }
        public string PSW { get; set; }
        public string DeviceName { get; set; }

        /// <summary>
        /// A reply with fewer fields throws, which the caller catches.
        /// </summary>
        public CTBluetoothInfo(string[] input)
        {
            string[] fields = CTOnboardLAN.GetText(input).Split(',');
            PinCode = fields[0];
            AuthenticationMode = pick(AUTH_MODES, fields[1]);
            BluetoothMode = pick(BLUE_MODES, fields[2]);
            ISI = fields[3];
            ISW = fields[4];
            PSI = fields[5];
            PSW = fields[6];
            DeviceName = fields[7];
        }

        private static string pick(string[] names, string index)
        {
            int i;
            if (int.TryParse(index, out i) && i >= 0 && i < names.Length)
            {
                return names[i];
            }
            return UNEXPECTED_VALUE;
        }
    }
}
