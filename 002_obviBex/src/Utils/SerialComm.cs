/*
 * Wraps one System.IO.Ports.SerialPort for raw printer I/O. init builds and opens the port from
 * the public settings fields, and write sends text or bytes. Incoming data is captured on the
 * port's DataReceived event into DataBuffer as hex strings, which callers poll. The fields must
 * hold the right settings before init(String) runs, because the port is built from them;
 * init(SerialCommSetting) fills them first. The static sendSerialCmd overloads only forward to
 * CommonUtilities and use no instance state.
 */
using System;
using System.Threading;

using System.IO.Ports;

namespace obviBex.Utils
{
    public class SerialComm
    {
        /// <summary>
        /// Defaults used when init(String) is called directly; the settings overload overwrites all
        /// of them except nothing else reads them before the port is built.
        /// </summary>
        public int baud = 57600;
        public int databit = 7;
        public StopBits stop = StopBits.One;
        public Parity parity = Parity.Even;
        public int timeout = 3000;
        public Handshake flowcontrol = Handshake.XOnXOff;

        /// <summary>
        /// Guard flag: read clears it while draining the port and sets it back afterwards, so a
        /// read that starts in the meantime returns at once without touching the port.
        /// </summary>
        private bool tryread = true;

        SerialPort port;

        /// <summary>
        /// Latest received bytes, one hex string per byte. Each read replaces the whole array, so
        /// callers must take what they need before the next arrival.
        /// </summary>
        public string[] DataBuffer;

        public void init(SerialCommSetting setttings)
        {
            // int.Parse throws FormatException on a non-numeric setting, before any port is
            // touched.
            baud = int.Parse(setttings.baudRate);
            databit = int.Parse(setttings.dataBit);
            stop = setttings.stopBit;
            timeout = int.Parse(setttings.timeout);
            parity = setttings.parity;
            flowcontrol = setttings.flowControl;
            init(setttings.portName);
        }
        public void init(String port)
        {
            // Calling init again closes the previous port first, so the instance only ever holds
            // one open port.
            if (this.port != null)
            {
                close();
            }

            this.port = new SerialPort(port, baud, parity, databit, stop);
            this.port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
            this.port.ReadTimeout = timeout;
            this.port.Handshake = flowcontrol;

            this.port.Open();
        }

        void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            read(0);
        }

        public void write(String str)
        {
            if (port == null)
                return;

            port.Write(str);
        }

        public void close()
        {
            if (port != null)
            {
                port.Close();

                port = null;
            }
        }

        /// <summary>
        /// Call only after init, while the port is open; both buffers are discarded without a null
        /// check on the port.
        /// </summary>
        public void clear()
        {
            port.DiscardOutBuffer();
            port.DiscardInBuffer();
        }

        public void read(int sec)
        {
            // sec is in whole seconds; the DataReceived handler passes 0, so it reads at once.
            Thread.Sleep(sec * 1000);

            if (!tryread)
                return;

            tryread = false;

            int length = port.BytesToRead;

            if (length <= 0)
            {
                tryread = true;
                return;
            }

            string[] str = new string[length];
            for (int i = 0; i < length; i++)
            {
                str[i] = DataConversion.Conversion.IntToHex(port.ReadByte(), 1);
            }

            DataBuffer = str;
            tryread = true;
        }

        public void write(byte[] data)
        {
            if (port == null)
                return;

            port.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Sends a command to a serial printer and returns its reply; the same exchange as
        /// CommonUtilities.sendSerialSBPLCommand, which does the work.
        /// </summary>
        public static string[] sendSerialCmd(ObviBexer printer, string cmd, bool hasReply)
        {
            return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply);
        }

        /// <summary>
        /// Byte-array form of the same forwarding call.
        /// </summary>
        public static string[] sendSerialCmd(ObviBexer printer, byte[] cmd, bool hasReply)
        {
            return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply);
        }
    }
}
