using System;
using System.IO.Ports;

namespace obviBex
{
    /// <summary>
    /// COM-port settings of one printer (ME124788). The capitalised string properties are what the
    /// dialogs show, edit and save; the lower-case members are the typed views of the same values
    /// that SerialComm.init(SerialCommSetting) reads.
    /// </summary>
    public class SerialCommSetting
    {
        private string _portName = "COM1";
        private string bitPerSecond = "9600";
        private string dataBits = "8";
        private string parityText = "None";
        private string stopBitsText = "1";

        /// <summary>Read timeout in milliseconds, as SerialComm parses it.</summary>
        public string timeout = "3000";

        /// <summary>Handshake used when the port is opened (SerialComm's own default).</summary>
        public Handshake flowControl = Handshake.XOnXOff;

        public SerialCommSetting() { }

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>Baud rate, e.g. "9600".</summary>
        public string BitPerSecond
        {
            get { return bitPerSecond; }
            set { bitPerSecond = value; }
        }

        /// <summary>"7" or "8".</summary>
        public string DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        /// <summary>Name of a System.IO.Ports.Parity value, e.g. "None", "Even", "Odd".</summary>
        public string Parity
        {
            get { return parityText; }
            set { parityText = value; }
        }

        /// <summary>"1", "1.5" or "2".</summary>
        public string StopBits
        {
            get { return stopBitsText; }
            set { stopBitsText = value; }
        }

        public string portName
        {
            get { return _portName; }
        }

        public string baudRate
        {
            get { return bitPerSecond; }
        }

        public string dataBit
        {
            get { return dataBits; }
        }

        public System.IO.Ports.Parity parity
        {
            get { return (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), parityText, true); }
        }

        public System.IO.Ports.StopBits stopBit
        {
            get
            {
                switch (stopBitsText)
                {
                    case "1": return System.IO.Ports.StopBits.One;
                    case "1.5": return System.IO.Ports.StopBits.OnePointFive;
                    case "2": return System.IO.Ports.StopBits.Two;
                    default: return (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), stopBitsText, true);
                }
            }
        }
    }
}
