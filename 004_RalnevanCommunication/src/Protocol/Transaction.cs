/*
 * Sends one Message over an IPort and waits for the device's framed reply. Execute locks the port
 * with this instance as its event sink, sends the message bytes and blocks on a ManualResetEvent.
 * Each data callback appends to _receivedBytes and re-parses the whole buffer in
 * ReceptionAnalysis. Once the buffer forms a complete frame matching the patterns from
 * Message.CreateExpectedReply, the analysis fills the reply properties, or Exception for an error
 * reply, and sets the event. A failed reply does not make Execute throw: callers check Success,
 * and only a missing reply raises TimeoutException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ralnevan.Communication.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;

namespace Ralnevan.Communication.Protocol
{
	public class Transaction : IPortEventSink
	{
		/// <summary>
		/// Reply wait in milliseconds, used by Execute(port).
		/// </summary>
		private const int DEFAULT_REPLY_TIMEOUT= 10000;

		private Message _message;
		/// <summary>
		/// Index 0 holds the success-reply pattern and, when present, index 1 holds the error-reply
		/// pattern. Both are regular expressions applied from the frame header onward.
		/// </summary>
		private string[] _expectedReplies;

		// Filled by response.
		private bool _success= false;
		private string _reply= null;
		private byte[] _replyBytes= null;
		//
		private Message.enumCommand _replyCmd= Message.enumCommand.cmdNone;
		private int _replyCrc= 0;
		private Exception _exception= null;
		private ManualResetEvent _replyNotification = null;

		/// <summary>
		/// Nothing in this class clears this list, so every analysis sees all bytes received since
		/// the transaction was created.
		/// </summary>
		private List<byte> _receivedBytes = new List<byte>();
		private StringBuilder _receivedStr = new StringBuilder();
		private object _isRunning = new object();

		public Transaction(Message message)
		{
			_message= message;
			_expectedReplies= Message.CreateExpectedReply( message );
		}

		public Transaction( )
		{
		}

		public string MessageText { get { return _message.ToString( ); } }
		public bool Success { get { return _success; } }
		public string Reply { get { return _reply; } }
		public byte[]ReplyBytes { get { return _replyBytes; } }
		public Message.enumCommand ReplyCmd { get { return _replyCmd; } }
		public int ReplyCrc { get { return _replyCrc; } }
		public Exception Exception { get { return _exception; } }

		/// <summary>
		/// Exec transaction using a port.
		/// </summary>
		/// <param name="port"></param>
		public void Execute( IPort port )
		{
			Execute( port, DEFAULT_REPLY_TIMEOUT );
		}

		/// <summary>
		/// Exec transaction using a port.
		/// </summary>
		/// <param name="port"></param>
		public void Execute( IPort port, int timeoutMilliseconds )
		{
			Guid portKey= Guid.Empty;
			try
			{
				// The port key is taken first. UnLock runs in the finally block even if Lock
				// threw, and in that case it gets Guid.Empty.
				portKey= port.Lock( this );
				using( PortOpenHelper popenHelper= new PortOpenHelper(port) )
				{
                    // The event is created before sending, so a reply that arrives right after
                    // Send finds a handle to set.
                    this._replyNotification = new ManualResetEvent(false);
                    port.Send((byte[])this._message);
					int msTimeout= timeoutMilliseconds;
					// Only the analysis setting the event ends the wait early, and an error reply
					// sets it as well. A false result therefore means no complete frame arrived in
					// time.
					bool dataReceived= _replyNotification.WaitOne( msTimeout, false );
					if( !dataReceived )
					{
						TimeoutException ex= new TimeoutException( _message.ToString( ) );
						throw ex;
					}
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
				port.UnLock( portKey );
                if (_replyNotification != null)
                    _replyNotification.Close();
			}
		}

		// Definición del ciclo para el análisis de recepción
		#region Analysis delegate
		delegate void AnalyseDelegate( object data );
		#endregion

        #region DataRecived
        #region DataRecived_callback
        void IPortEventSink.DataRecived_callback(object sender, DataReceiveEventArgs e)
        {
            // Adquirir los datos de recepción
            byte[] read = e.Data;

            if (read.Length > 0)
            {
                _receivedBytes.AddRange(read);

                // EndInvoke waits for the analysis, so the callback returns only after this chunk
                // has been examined. The analysis receives a snapshot array, not the live list.
                AnalyseDelegate del = new AnalyseDelegate(ReceptionAnalysis);

                IAsyncResult ir = del.BeginInvoke(_receivedBytes.ToArray(), null, null);

                del.EndInvoke(ir);
            }
        }
        #endregion

        /// <summary>
        /// Parses the accumulated buffer. Every early return, and every exception swallowed by the
        /// final catch, leaves the event unset, so the next chunk is examined again or Execute
        /// times out.
        /// </summary>
        private void ReceptionAnalysis( object data )
        {
            if (_replyNotification.SafeWaitHandle.IsClosed)
                return;

            try
            {
                // Analizar la respuesta
                string receptionpart = Encoding.UTF8.GetString((byte[])data);

                // The header is "#!" followed by a two-letter command code and a three-character
                // length field.
                Match matcherepl = Regex.Match(receptionpart, "#!([A-Z]{2})([0-9A-F]{3})", RegexOptions.Singleline);

                // Without a header, the TransactionException thrown below is swallowed by the
                // catch, and the transaction keeps waiting.
                if (matcherepl.Success)
                {
                    string strCmd = matcherepl.Groups[1].Value;
                    Message.enumCommand cmd = Message.TranslateCmd(strCmd);
                    // Only the extended Lua command reads the length as hex: a field of "010"
                    // means 16 there and 10 for any other command.
                    int len = cmd == Message.enumCommand.cmdLuaExecuteExt
                             ? (int.Parse(matcherepl.Groups[2].Value, System.Globalization.NumberStyles.HexNumber))
                             : int.Parse(matcherepl.Groups[2].Value);

                    // A non-zero length must equal the buffer size minus 11. Otherwise the frame
                    // is incomplete, and the analysis returns to wait for more bytes.
                    if (len != 0 && len != ((byte[])data).Length - 11)
                        return;

                    int crc = 0;
                    Match matchexp = Regex.Match(receptionpart.Substring(matcherepl.Index), _expectedReplies[0], RegexOptions.Singleline);
                    if (matchexp.Success)
                    {
                        // A zero-length match succeeds with Reply and ReplyBytes left null and
                        // ReplyCmd left at cmdNone.
                        if (len == 0)
                        {
                            _success = true;
                            _replyNotification.Set();
                            return;
                        }

                        // The length must also equal the number of bytes from the start of the
                        // payload group to the end of the buffer.
                        if (len == ((byte[])data).Length - matchexp.Groups[2].Index)
                        {
                            int instringsize = matchexp.Groups[2].Value.Length;
                            // Since missingbytes is len minus the payload text length, len -
                            // missingbytes below equals that text length, so the whole group 2
                            // text becomes the reply.
                            int missingbytes = len - instringsize;
                            int instringi = matchexp.Groups[2].Index;

                            // Group 1, when the pattern has it, is read as a hexadecimal CRC.
                            if (matchexp.Groups.Count > 1)
                                crc = int.Parse(matchexp.Groups[1].Value, System.Globalization.NumberStyles.HexNumber);

                            if (matchexp.Groups.Count > 2)
                            {
                                if (_replyNotification.SafeWaitHandle.IsClosed)
                                    return;

                                switch (cmd)
                                {
                                    case Message.enumCommand.cmdFileRead:
                                        {
                                            // For file reads, group 2 holds the decimal data
                                            // length and group 3 marks where the raw data starts.
                                            // The bytes are copied from the buffer rather than
                                            // from decoded text, and group 3's text becomes Reply.
                                            int datalen = Int32.Parse(matchexp.Groups[2].Value);
                                            byte[] buffer = new byte[datalen];

                                            if (matchexp.Groups.Count > 3)
                                            {
                                                int index = matchexp.Groups[3].Index;

                                                lock (_receivedBytes)
                                                    Buffer.BlockCopy((byte[])data, index, buffer, 0, datalen);
                                            }
                                            else
                                                throw new CommunicationException("Unexpected execution!");

                                            _replyBytes = buffer;
                                            _reply = matchexp.Groups[3].Value;

                                            _replyCmd = Message.TranslateCmd(strCmd);
                                            _replyCrc = crc;
                                            _success = true;
                                            _replyNotification.Set();
                                            return;
                                        }
                                    case Message.enumCommand.cmdFileWrite:
                                        {
                                            if (matchexp.Groups[2].Length >= (len - missingbytes))
                                            {
                                                _reply = matchexp.Groups[2].Value.Substring(0, (len - missingbytes));

                                                // ReplyBytes takes everything from the start of the
                                                // payload to the end of the buffer.
                                                int btsz = ((byte[])data).Length - instringi;
                                                byte[] replyBytes = new byte[btsz];
                                                lock (_receivedBytes)
                                                    Buffer.BlockCopy((byte[])data, instringi, replyBytes, 0, btsz);

                                                _replyBytes = replyBytes;

                                                _replyCmd = Message.TranslateCmd(strCmd);
                                                _replyCrc = crc;
                                                _success = true;
                                                _replyNotification.Set();
                                                return;
                                            }
                                            else
                                                throw new CommunicationException("Unexpected execution!");
                                        }
                                    default:
                                        {
                                            if (matchexp.Groups[2].Length >= (len - missingbytes))
                                            {
                                                _reply = matchexp.Groups[2].Value.Substring(0, (len - missingbytes));

                                                int btsz = ((byte[])data).Length - instringi;
                                                byte[] replyBytes = new byte[btsz];
                                                lock (_receivedBytes)
                                                    Buffer.BlockCopy((byte[])data, instringi, replyBytes, 0, btsz);

                                                _replyBytes = replyBytes;

                                                _replyCmd = Message.TranslateCmd(strCmd);
                                                _replyCrc = crc;
                                                _success = true;
                                                _replyNotification.Set();
                                                return;
                                            }
                                            else
                                                throw new CommunicationException("Unexpected execution!");
                                        }
                                }
                            }
                            else
                                throw new CommunicationException("Unexpected execution!");
                        }
                    }
                    else
                    {
                        string unkwnownError = "Undefined error";

                        // Obtener la información de error.
                        if (len > 0 && _expectedReplies.Length >= 2)
                        {
                            Match matchex1 = Regex.Match(receptionpart.Substring(matcherepl.Index), _expectedReplies[1], RegexOptions.Singleline);

                            if (matchex1.Success)
                            {
                                // Group 1 is the CRC. The error text is group 2 for the "US"
                                // command when there are exactly three groups, otherwise group 3
                                // when there are more than three.
                                if (matchex1.Groups.Count > 1)
                                    crc = int.Parse(matchex1.Groups[1].Value, System.Globalization.NumberStyles.HexNumber);

                                // Solo aparece en la llamada a lua.
                                if ((matchex1.Groups.Count == 3) && (strCmd == "US"))
                                    unkwnownError = matchex1.Groups[2].Value;
                                else if (matchex1.Groups.Count > 3)
                                    unkwnownError = matchex1.Groups[3].Value;
                            }
                        }

                        // An error reply still completes the transaction: Success is false,
                        // Exception holds the text, and Execute returns normally.
                        _success = false;
                        _exception = new TransactionException(unkwnownError);
                        _replyNotification.Set();
                        return;
                    }
                }
                else
                    throw new TransactionException("Undefined error.");
            }
            catch (Exception)
            {
            }
        }
        #endregion
	}
}
