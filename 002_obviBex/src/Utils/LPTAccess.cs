using System.Text;

namespace obviBex.Utils
{
    /// <summary>
    /// Parallel-port printers. The port is the number of the LPT port ("1" for LPT1, as the
    /// printer's Port holds it) or its name ("LPT1"); the port is opened as the Windows device
    /// "\\.\LPTn". isDirect asks for the printer's reply, which comes back as hex byte strings
    /// ("02", "41", ...); without it the result is null. A port that cannot be opened, or no
    /// reply in time, throws.
    /// </summary>
    class LPTAccess
    {
        public static string[] WriteLPT(string port, string data, bool isDirect)
        {
            return WriteLPT(port, Encoding.ASCII.GetBytes(data), isDirect, USBHelper.DEFAULT_TIMEOUT);
        }

        public static string[] WriteLPT(string port, string data, bool isDirect, int timeout)
        {
            return WriteLPT(port, Encoding.ASCII.GetBytes(data), isDirect, timeout);
        }

        public static string[] WriteLPT(string port, byte[] data, bool isDirect)
        {
            return WriteLPT(port, data, isDirect, USBHelper.DEFAULT_TIMEOUT);
        }

        public static string[] WriteLPT(string port, byte[] data, bool isDirect, int timeout)
        {
            return USBHelper.DeviceWriteRead(DeviceName(port), data, isDirect, timeout, 0);
        }

        /// <summary>
        /// Like WriteLPT, but every character goes out as its own byte value (codes above 0x7F
        /// included), where WriteLPT sends ASCII.
        /// </summary>
        public static string[] WriteLPTB(string port, string data, bool isDirect)
        {
            byte[] bytes = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                bytes[i] = (byte)data[i];
            return WriteLPT(port, bytes, isDirect, USBHelper.DEFAULT_TIMEOUT);
        }

        private static string DeviceName(string port)
        {
            if (port.ToUpper().StartsWith("LPT"))
                return "\\\\.\\" + port;
            return "\\\\.\\LPT" + port;
        }
    }
}
