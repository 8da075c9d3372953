#region
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
#endregion
namespace Ralnevan.Communication.Ports
{
    /// <summary>
    /// TCP implementation of IPort; receiving runs as a chain of asynchronous reads that starts in
    /// Connect and re-arms itself after each completed read.
    /// </summary>
    public class TcpPort: BasePort, IPort
    {
        #region parameters
        /// <summary>
        /// Used when no port is given or when a negative port is passed to the constructor.
        /// </summary>
        public const int DEFAULT_PORT = 9100;
        /// <summary>
        /// Size of the buffer behind each asynchronous receive, so one callback delivers at most
        /// 2048 bytes.
        /// </summary>
        const int TCPRECEIVEMAX = 2048;        
        IPAddress _hostIp;
        int _hostPort = DEFAULT_PORT;
        private string _name;
        bool _eventDrivenReceptionEnabled = true;
        private Socket _socket;

        //Receive properties
        //Read is serialized with intern async reading
        List<byte> _receiveBuffer;
        IAsyncResult _receiveAsyncResult;
        //Receive Event 
        //Write are serialized with callback procedure
        IAsyncResult _sendAsyncResult;
        ManualResetEvent _sendCompleted;
        /// <summary>
        /// -1 means a plain blocking connect; any other value is a timeout in milliseconds handed
        /// to ConnectToserver.
        /// </summary>
        int _connectTimeout = -1; 

        private event EventHandler<DataReceiveEventArgs> _dataReceiveEvent;
        #endregion
        #region ctors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="host"></param>
        public TcpPort(string host)
            : this(host, DEFAULT_PORT)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="host">host name or ip address.</param>
        /// <param name="port">port to connect to.</param>
        public TcpPort(string host, int port)
        {
            //evaluate host address
            if (!IPAddress.TryParse(host, out _hostIp))
            {
                // Only reached when host is not an IP literal; if name resolution returns no
                // addresses, the index below throws.
                IPHostEntry hostEntry = Dns.GetHostEntry(host);
                // Only the first resolved address is ever used, even when the name resolves to
                // several.
                _hostIp = hostEntry.AddressList[0];
            }
            //compute host port
            if (port < 0) port = DEFAULT_PORT;
            // Zero is not replaced, only negative values are.
            _hostPort = port;

            // The name keeps the host text as it was given, not the resolved address, and is used
            // as the log prefix and as IPort.Name.
            _name = string.Format("{0}:{1}", host, port.ToString());
            base.LogMessage(string.Format("#{0} {1} Serial port object created.", _name, DateTime.Now));
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="eventDrivenReceptionEnabled"></param>
        public TcpPort(string host, int port, bool eventDrivenReceptionEnabled)
            : this(host, port)
        {
            _eventDrivenReceptionEnabled = eventDrivenReceptionEnabled;
        }
        #endregion
        #region public methods
        public int ConnectTimeout
        {
            get
            {
                return _connectTimeout;
            }
            set
            {
                _connectTimeout = value;
            }
        }

        /// <summary>
        /// Method to connect with the host port.
        /// Establishe communication with host computer.
        /// </summary>
        public void Connect()
        {
            try
            {
                // With the default timeout the connect blocks until the operating system gives up.
                if (_connectTimeout == -1)
                {
                    _socket = new Socket(_hostIp.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _socket.Connect(_hostIp, _hostPort);
                }
                else
                    _socket = ConnectToserver(new IPEndPoint(_hostIp, _hostPort), _connectTimeout);
                // Each connect starts with a fresh buffer.
                _receiveBuffer = new List<byte>();

                //Async receive
                AsyncState state = new AsyncState(_socket);
                // Starts the receive chain; ReceiveCallback re-arms it, so no further BeginReceive
                // is needed here.
                _receiveAsyncResult = _socket.BeginReceive(state.Buffer, 0, state.Buffer.Length, 0, new AsyncCallback(ReceiveCallback), state);
                #region onPortOpenEvent
                // The open event fires only after the socket is connected and the first receive is
                // posted.
                PortEventManager.GetInstance().OnAfterPortOpen(this, new EventArgs());
                #endregion
            }
            catch (Exception ex)
            {
                // Every failure, including DNS or timeout, reaches the caller as a
                // PortCommunicationException.
                throw new PortCommunicationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Connect to the remote TCP client with a connection timeout.
        /// </summary>
        /// <param name="endPoint"></param>
        /// <param name="timeoutMs"></param>
        /// <returns></returns>
        public static Socket ConnectToserver(IPEndPoint endPoint, int timeoutMs)
        {
            // Create a TCP/IP socket.
            Socket s = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            // Try to connect.
            try
            {
                // Set the socket to be in non-blocking mode.
                s.Blocking = false;
                // With a non-blocking socket this usually throws a would-block error instead of
                // completing at once.
                s.Connect(endPoint);
                return s;
            }
            catch (SocketException e)
            {
                // 10035 == WSAEWOULDBLOCK - indicates the socket is in non-blocking mode, and the connection cannot be completed immediately.
                // It is not really an error, but typically requires handling (specifically wait using select(), as demonstrated).
                if (e.ErrorCode != 10035)
                {
                    // Any other socket error means the connection failed, so the socket is closed
                    // before the exception is rethrown.
                    s.Close();
                    throw;
                }

                // Wait for the socket to become ready.
                int microSecTimeout = timeoutMs * 1000;
                // Poll takes microseconds, so for example timeoutMs 3000 becomes 3,000,000; the
                // socket becoming writable means the connect finished.
                if (!s.Poll(microSecTimeout, SelectMode.SelectWrite))
                {
                    s.Close();
                    throw new Exception("The host failed to connect");
                }
                
                // Re-enable blocking (for simplicity).
                s.Blocking = true;
                // The caller gets a blocking socket in both the immediate and the delayed case.
                return s;
            }            
        }

        /// <summary>
        /// Disconnect from remote host computer.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Throws a NullReferenceException, wrapped below, if Connect was never called.
                if (_socket.Connected == true)
                    _socket.Disconnect(false);

                #region onPortOpenEvent
                // The close event is raised even when the socket was already disconnected.
                PortEventManager.GetInstance().OnAfterPortClose(this, new EventArgs());
                #endregion
            }
            catch(Exception ex)
            {
                throw new PortCommunicationException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Stand for conected has been estableshed or not
        /// </summary>
        public bool Connected
        {
            get
            {
                if (_socket == null) return false;
                return _socket.Connected;
            }
        }

        /// <summary>
        /// Event to handle.
        /// </summary>
        /// <param name="ar"></param>
        void ReceiveCallback(IAsyncResult ar)
        {
            // The state carries both the socket and the buffer that BeginReceive filled.
            AsyncState state = (AsyncState)ar.AsyncState;
            try
            {
                int bytesRead = state.Socket.EndReceive(ar);
                // A zero-byte read is the peer closing the connection, so nothing is delivered
                // then.
                if (bytesRead > 0)
                {
                    // Copies out exactly the bytes received, because the shared buffer is reused
                    // by the next receive.
                    byte[] data = new byte[bytesRead];
                    Buffer.BlockCopy(state.Buffer, 0, data, 0, bytesRead);
                    string dataStr = Encoding.ASCII.GetString(data);
                    base.LogMessage(string.Format("#{0} {1} Receive event fired (see following read for data).", this._name, DateTime.Now));
                    base.LogMessage(string.Format("#{0} {1} Read data binary={2}.", this._name, DateTime.Now, string.Format("<START({1})>{0}<END>", dataStr, data.Length.ToString())));
                    // While a client holds the lock, only that client gets the data and the public
                    // event is skipped.
                    if (this._exclusiveClient == null)
                        this.OnDataReceive(this, new DataReceiveEventArgs(data));
                    else
                        this._exclusiveClient.DataRecived_callback(this, new DataReceiveEventArgs(data));
                }

                // Re-arming only while connected ends the chain after a disconnect or a remote
                // close.
                if (bytesRead > 0 && _socket.Connected)
                    _receiveAsyncResult = _socket.BeginReceive(state.Buffer, 0, state.Buffer.Length, 0, new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raise event DataReceive
        /// </summary>
        /// <param name="data"></param>
        protected void OnDataReceive(object sender, DataReceiveEventArgs e)
        {
            if (this._dataReceiveEvent != null)
                this._dataReceiveEvent(sender, e);

        }

        /// <summary>
        /// Method to send data to host computer.
        /// </summary>
        /// <param name="bytes"></param>
        public void Send(byte[] data)
        {
            try
            {
                // A new event for each send, so a completion left over from an earlier call cannot
                // release this wait.
                _sendCompleted = new ManualResetEvent(false);

                AsyncState state = new AsyncState(_socket, data);
                // The caller's array itself is used as the send buffer, so it must not change
                // until the send completes.
                _sendAsyncResult = _socket.BeginSend(state.Buffer, 0, state.Buffer.Length, 0, new AsyncCallback(SendCallback), state);
                string dataStr = Encoding.ASCII.GetString(data);
                base.LogMessage(string.Format("#{0} {1} Send data binary={2}.", this._name, DateTime.Now, string.Format("<START({1})>{0}<END>", dataStr, data.Length)));
                // Blocks for up to 10 seconds; a timeout is rethrown below wrapped in a
                // CommunicationException.
                bool done = _sendCompleted.WaitOne(10000);
                if (!done)
                    throw new CommunicationException("TCP socket send timeout.");
            }
            catch (Exception ex)
            {
                throw new CommunicationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs on an I/O thread; signalling _sendCompleted releases the wait in Send.
        /// </summary>
        void SendCallback(IAsyncResult ar)
        {
            AsyncState state = (AsyncState)ar.AsyncState;
            try
            {
                int bytesSent = state.Socket.EndSend(ar);
                base.LogMessage(string.Format("#{0} {1} Send completed (see above 'Send data'.).", this._name, DateTime.Now));
                // If EndSend throws, the event is never set and Send ends with its timeout.
                _sendCompleted.Set();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region IPort Members

        string IPort.Name
        {
            get { return _name; }
        }

        void IPort.Open()
        {
            this.Connect();
        }

        void IPort.Close()
        {
            this.Disconnect();
        }

        bool IPort.IsOpen
        {
            get { return (this.Connected == true); }
        }

        Guid IPort.Lock(IPortEventSink client)
        {
            return base.Lock(client);
        }

        void IPort.UnLock(Guid key)
        {
            base.UnLock(key);
        }

        /// <summary>
        /// Only byte arrays can be sent over TCP.
        /// </summary>
        void IPort.Send(string data)
        {
            throw (new NotSupportedException());
        }

        void IPort.Send(byte[] data)
        {
            this.Send(data);
        }

        /// <summary>
        /// Data comes only through the DataReceived event; there is no synchronous read.
        /// </summary>
        byte[] IPort.Read()
        {
            throw (new NotSupportedException());
        }

        event EventHandler<DataReceiveEventArgs> IPort.DataReceived
        {
            add { this._dataReceiveEvent += value; }
            remove { this._dataReceiveEvent -= value; }
        }

        string IPort.WriteLog()
        {
            return base.WriteLog();
        }

        void IPort.ClearLog()
        {
            base.ClearLog();
        }
        #endregion

        #region public static helpers
        /// <summary>
        /// Resolve a host name or IP address to an IPAddress.
        /// </summary>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public static IPAddress ResolveHostName(string hostName)
        {
            // Convert host name to IPAddress
            IPAddress oRetVal = IPAddress.None;
            try
            {
                // Get the IP addresses for the Host Name.    
                IPHostEntry oHostEntry = Dns.GetHostEntry(hostName);
                // Returns IPAddress.None when resolution succeeds with an empty list; errors from
                // the lookup pass through.
                if (oHostEntry.AddressList.Length > 0)
                {
                    oRetVal = oHostEntry.AddressList[0]; // select the first one
                }
            }
            catch (Exception)
            {
                throw;
            }
            return oRetVal;
        }

        /// <summary>
        /// Try to parse an IP and port from a string connection string.
        /// </summary>
        /// <param name="tcpConnStr"></param>
        /// <returns></returns>
        public static bool IsValidAddress(string tcpConnStr)
        {
            // Only the success flag is used; the parsed parts are discarded.
            string theip = null;
            int theport = 0;
            bool retVal = TryParseConnectionString(tcpConnStr, out theip, out theport);
            return retVal;

        }
        /// <summary>
        /// Try to parse an IP and port from a string connection string.
        /// </summary>
        /// <param name="tcpConnStr"></param>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool TryParseConnectionString(string tcpConnStr, out string ipAddress, out int port)
        {
            // Defaults returned when nothing matches, or when no port follows the address.
            ipAddress = string.Empty;
            port = -1;
            System.Text.RegularExpressions.Match ipMatch;
            // Matches the first dotted quad with up to 3 digits per part, so values over 255 are
            // accepted; the port is limited to 5 digits.
            ipMatch = System.Text.RegularExpressions.Regex.Match(
                tcpConnStr,
                @"\b(\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3})\:*(\d{1,5})?\b",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (ipMatch.Success)
            {
                ipAddress = ipMatch.Groups[1].Value;
                if (ipMatch.Groups.Count > 2 && !string.IsNullOrEmpty(ipMatch.Groups[2].Value))
                    port = int.Parse(ipMatch.Groups[2].Value);
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion
        #region private classes 
        /// <summary>
        /// Class to handle aync read
        /// </summary>
        private class AsyncState
        {
            /// <summary>
            /// One state object for each receive chain or each send.
            /// </summary>
            private Socket _socket;
            private byte[] _buffer;
            #region constructors
            /// <summary>
            /// Constructor for receive operation
            /// </summary>
            /// <param name="socket"></param>
            public AsyncState(Socket socket)
            {
                _socket = socket;
                // A receive state owns a new buffer of TCPRECEIVEMAX bytes.
                _buffer = new byte[TcpPort.TCPRECEIVEMAX];
            }

            /// <summary>
            /// Constructor for send operation
            /// </summary>
            /// <param name="socket"></param>
            /// <param name="dataToSend"></param>
            public AsyncState(Socket socket, byte[] dataToSend)
            {
                _socket = socket;
                _buffer = dataToSend;
            }
            #endregion
            #region properties
            public Socket Socket
            {
                get { return _socket; }
            }
            public byte[] Buffer
            {
                get { return _buffer; }
            }
            #endregion
        }
        #endregion
    }
}
