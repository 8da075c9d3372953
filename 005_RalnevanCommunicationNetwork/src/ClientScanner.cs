/*
 * Finds devices on the local network by broadcasting a three-byte UDP probe to port 19541. Each
 * reply whose name field starts with one of two accepted prefixes becomes a ClientInfo. Scan runs
 * the search on the calling thread and returns the collection. BeginScan runs it on a background
 * thread and reports each device through a callback. DoScan replaces the static collection, sends
 * the probe and waits up to the timeout while ReceiveCallback keeps re-arming receives. It then
 * marks the state closed, closes the socket and raises ScanCompleted. All scans share the static
 * collection, event and wait handle.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace Ralnevan.Communication.Network
{
    public static class ClientScanner
    {
        /// <summary>
        /// Carries the socket, callback, buffer and sender endpoint from one asynchronous receive
        /// to the next. DoScan sets isClosed once its wait ends.
        /// </summary>
        public class StateObject
        {
            // Client socket.
            public Socket workSocket = null;
            public ClientFoundCallback callbackMethod = null;
            public bool isClosed = false;
            // Size of receive buffer.
            public const int BufferSize = 256;
            // Receive buffer.
            public byte[] buffer = new byte[BufferSize];
            /// <summary>
            /// EndReceiveFrom writes the sender's address here through ref. It is reset to Any:0
            /// before each new receive.
            /// </summary>
            public EndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
        }

        /// <summary>
        /// Replaced with a new empty collection at the start of each DoScan, so earlier results are
        /// not mixed in. Scan returns it after the wait.
        /// </summary>
        static ClientInfoCollection foundPrinters = new ClientInfoCollection();
        /// <summary>
        /// Each receive reads at most this many bytes. Only replies at least this long get their
        /// name field parsed.
        /// </summary>
        private const int MSG_SIZE = 59;

        /// <summary>
        /// Set only when a zero-byte read completes. Otherwise DoScan's wait runs for the full
        /// timeout.
        /// </summary>
        static ManualResetEvent receiveDone = new ManualResetEvent(false);

        public delegate void ClientFoundCallback(ClientInfo ci);
        public delegate void ScanComplete();
        static event ScanComplete _scanningComplete;
        public static event ScanComplete ScanCompleted
        {
            add { _scanningComplete += value; }
            remove { _scanningComplete -= value; }
        }

        /// <summary>
        /// Bundles the arguments into one object so they can pass through ParameterizedThreadStart.
        /// </summary>
        private struct ScanInfo
        {
            public IPAddress IP;
            public int Timeout;
            public ClientFoundCallback Callback;
        }


        private static void DoScan(object scaninfo)
        {
            try
            {
                ScanInfo info = (ScanInfo)scaninfo;
                foundPrinters = new ClientInfoCollection();

                Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // 设置为广播模式
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                // 绑定监听端口
                sock.Bind(new IPEndPoint(info.IP, 0));

                IPEndPoint ep = new IPEndPoint(IPAddress.Parse("255.255.255.255"), 19541);

                // Create the state object.
                StateObject state = new StateObject();
                state.workSocket = sock;
                state.callbackMethod = info.Callback;

                // send brocast
                sock.SendTo(new byte[] { 0x01, (byte)'L', (byte)'A' }, ep);

                // Begin receiving the data from the remote device.
                sock.BeginReceiveFrom(state.buffer, 0, MSG_SIZE, SocketFlags.None, ref state.remoteEP, new AsyncCallback(ReceiveCallback), state);

                // The timeout is in milliseconds. The wait ends early only if receiveDone is set.
                receiveDone.WaitOne(info.Timeout);
                // The flag is set before Close so that a pending callback returns instead of
                // calling EndReceiveFrom on the closed socket.
                state.isClosed = true;
                sock.Close();
            }
            catch (SocketException ex)
            {
                // For Scan this reaches the caller, and ScanCompleted is not raised after any
                // failure.
                throw new ApplicationException(LocalizedStrings.AnErrorOccurredWhileScanningTheNetwork + "\r\n" + ex.Message + "\r\n" + LocalizedStrings.ErrorCode + ex.ErrorCode);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(LocalizedStrings.AnErrorOccurredWhileScanningTheNetwork + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
            }

            // Runs on the scanning thread, which for BeginScan is the background thread.
            if (_scanningComplete != null)
            {
                _scanningComplete();
            }
        }


        public static ClientInfoCollection Scan(IPAddress localhost, int timeout)
        {
            DoScan(new ScanInfo() { IP = localhost, Timeout = timeout, Callback = null });
            return foundPrinters;
        }

        public static void BeginScan(IPAddress localhost, int timeout, ClientFoundCallback callback)
        {
            ScanInfo info = new ScanInfo() { IP = localhost, Timeout = timeout, Callback = callback };

            ParameterizedThreadStart ts = new ParameterizedThreadStart(DoScanInBackground);
            Thread t = new Thread(ts);
            // 设置为后台线程
            t.IsBackground = true;
            // Copies the caller's UI culture so culture-dependent string lookups on the new thread
            // match the caller.
            t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t.Start(info);
        }

        private static void DoScanInBackground(object scaninfo)
        {
            try
            {
                DoScan(scaninfo);
            }
            catch (ApplicationException)
            {
                // No caller waits on this thread, so a failed background scan simply ends here.
            }
        }

        private static void ReceiveCallback(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            Socket socket = state.workSocket;

            if (state.isClosed)
            {
                return;
            }

            int bytesRead = socket.EndReceiveFrom(ar, ref state.remoteEP);

            // A zero-byte read skips parsing and falls through to receiveDone.Set, ending DoScan's
            // wait early.
            if (bytesRead > 0)
            {
                byte[] scanAck = new byte[bytesRead];
                Buffer.BlockCopy(state.buffer, 0, scanAck, 0, bytesRead);

                string name = "";
                // A 59-byte reply yields the name from bytes 23 to 54. A shorter reply leaves the
                // name empty, fails both prefix tests and is ignored, but receiving is still
                // re-armed.
                if (scanAck.Length >= MSG_SIZE)
                {
                    name = Encoding.ASCII.GetString(scanAck, 23, 32);
                }

                if (name.StartsWith("TH2 Series") || name.StartsWith("TELRIVIA TH2"))
                {
                    // The fields are copied from fixed offsets: MAC 1–6, IP 8–11, mask 13–16 and
                    // gateway 18–21. The name is all 32 bytes, so any padding stays in
                    // Description.
                    byte[] mac = new byte[6];
                    Buffer.BlockCopy(scanAck, 1, mac, 0, 6);

                    byte[] ip = new byte[4];
                    Buffer.BlockCopy(scanAck, 8, ip, 0, 4);

                    byte[] subnetMask = new byte[4];
                    Buffer.BlockCopy(scanAck, 13, subnetMask, 0, 4);

                    byte[] gateway = new byte[4];
                    Buffer.BlockCopy(scanAck, 18, gateway, 0, 4);

                    ClientInfo ci = new ClientInfo(name, mac, ip, subnetMask, gateway);
                    // A new object is built for every reply, so a device that answers twice is
                    // added twice.
                    foundPrinters.Add(ci);

                    if (state.callbackMethod != null)
                    {
                        // The callback runs on the socket's completion thread, not on the caller's
                        // thread.
                        state.callbackMethod(ci);
                    }
                }

                state.remoteEP = new IPEndPoint(IPAddress.Any, 0);
                // Checked again because DoScan may have closed the socket while this reply was
                // being parsed.
                if (state.isClosed)
                {
                    return;
                }
                socket.BeginReceiveFrom(state.buffer, 0, MSG_SIZE, SocketFlags.None, ref state.remoteEP, new AsyncCallback(ReceiveCallback), state);
                return;
            }

            // Signal that all bytes have been received.
            receiveDone.Set();
        }
    }
}
