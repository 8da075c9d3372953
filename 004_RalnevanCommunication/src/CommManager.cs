/*
 * Runs higher-level operations against a remote device over an IPort: executing transactions and
 * Lua scripts, uploading files singly or in batches, switching users, and querying or formatting
 * the device's storage. Each operation builds Transaction objects from Message factory calls,
 * executes them on the shared port, and then reads Success, Reply and Exception. File uploads go
 * through TransferFile, which resolves a TransferParameters to a local file and hands it to the
 * private UploadFile. The batch overload routes each file's progress through
 * FileProgressCallbackMethod, so one caller callback sees running totals over the whole batch.
 * Paths placed inside Lua source are passed through EscapeLuaString first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralnevan.Communication.Ports;
using Ralnevan.Communication.Protocol;
using Ralnevan.Communication.ScriptedCommands;
using System.Diagnostics;


namespace Ralnevan.Communication
{
	/// <summary>
	/// Used to generate communications at higher level with remote device.
	/// </summary>
	public class CommManager
	{
		/// <summary>
		/// Swdown: remote to local.
		/// Swup: Local to remote
		/// </summary>
		public class TransferParameters
		{
            /// <summary>
            /// Nothing in this class sets Direction, so it stays at ToPrinter, the first member,
            /// until a caller assigns it.
            /// </summary>
            public enum EnumTransferDirection { ToPrinter, FromPrinter };

			/// <summary>
			/// True only when a constructor wrote the data to a temporary file. The finalizer then
			/// deletes that file, while a caller's own file from the FileInfo constructor is left
			/// alone.
			/// </summary>
			bool _tempFile;
			string _localPath;
			string _remotePath;
			/// <summary>
			/// Size in bytes of the local file, cast to int; the batch TransferFile sums these for
			/// its progress totals.
			/// </summary>
			int _length;
			Exception _error;
			EnumTransferDirection _direction;

			public TransferParameters( byte[] dataForRemoteFile, string remotePath )
			{
				try
				{
					_remotePath= remotePath;
					// Each byte or text payload gets its own temporary file, so the upload path
					// always reads the data from a file on disk.
					_localPath= Path.GetTempFileName();
					File.WriteAllBytes( _localPath, dataForRemoteFile );
					_tempFile= true;
					_length= dataForRemoteFile.Length;
				}
				catch( Exception ex )
				{
					throw ex;
				}
			}

			public TransferParameters( string dataForRemoteFile, string remotePath )
			{
				try
				{
					_remotePath= remotePath;
					_localPath= Path.GetTempFileName();
					File.WriteAllText( _localPath, dataForRemoteFile );
					_tempFile= true;
					// Length is taken from the written file rather than the string, so it counts
					// encoded bytes; with the default UTF-8 encoding "ñ" is one character but two
					// bytes.
					_length= (int)(new FileInfo(_localPath)).Length;
				}
				catch( Exception ex )
				{
					throw ex;
				}
			}

			public TransferParameters( System.IO.FileInfo localPath, string remotePath )
			{
				try
				{
					_tempFile= false;
					_remotePath= remotePath;
					_localPath= localPath.FullName;
					// Reading Length throws if the file does not exist, so a FileInfo for a
					// missing file fails at construction.
					_length= (int)(new FileInfo(_localPath)).Length;
				}
				catch( Exception ex )
				{
					throw ex;
				}
			}

			/// <summary>
			/// Runs only when the garbage collector finalizes the object, so a temporary file stays
			/// on disk until then; errors while deleting are ignored.
			/// </summary>
			~TransferParameters( )
			{
				try
				{
					if( _tempFile )
						File.Delete( _localPath );
				}
				catch( Exception ) { }
			}

			public string LocalPath { get { return _localPath; } }
			public string RemotePath { get { return _remotePath; } }
			public int Length { get { return _length; } }
			public Exception Error { get { return _error; } }
			public EnumTransferDirection Direction { get { return _direction; } set { _direction= value; } }
		}

		private IPort _port;
		/// <summary>
		/// Collects every chunk raised by the port's DataReceived event for as long as this manager
		/// exists.
		/// </summary>
		private List<byte[]> _received;
		/// <summary>
		/// Reply timeout in milliseconds, used by both Execute overloads; the other methods rely on
		/// Transaction's own default.
		/// </summary>
		private int _transactionTimeOut= 10000;
		/// <summary>
		/// Bytes of the files already finished in the current batch; FileProgressCallbackMethod
		/// adds the current file's sent bytes to this value.
		/// </summary>
		private int _batchProgress= 0; // Acumulador de datos de lote
        /// <summary>
        /// The caller's batch callback, kept only while a batch runs so that
        /// FileProgressCallbackMethod can forward to it; the batch's finally block resets it to
        /// null.
        /// </summary>
        private ProgressCallback _progressCallbackMethod = null;

		public delegate void ErrorCallback( string local, string remote, Exception exc );
		public delegate string PasswordChallengeDelegate( string password, string salt );
		/// <summary>
		/// Progress protocol of the upload methods: a negative value announces the total size,
		/// later positive values report bytes done, and setting cancel to true asks the upload to
		/// stop.
		/// </summary>
		public delegate void ProgressCallback( int value, ref bool cancel );

		public CommManager( IPort port )
		{
			_received= new List<byte[]>();
			_port= port;
			// The handler stays subscribed for the manager's lifetime; nothing here unsubscribes
			// it.
			_port.DataReceived += _port_DataRecived;
		}

		public IPort PortObject { get { return _port; } }

		void _port_DataRecived( object sender, DataReceiveEventArgs e )
		{
			_received.Add( e.Data );
		}
		/// <summary>
		/// Perform message send and reply reception.
		/// </summary>
		/// <param name="t">Transaction to execute.</param>
		public void Execute( Transaction t )
		{
			t.Execute( _port, _transactionTimeOut );
		}
		public string Execute( Ralnevan.Communication.ScriptedCommands.ScriptCommandBase s  )
		{
			// The script's text form becomes the payload of a Lua execute message. A failed
			// transaction rethrows its stored exception instead of returning.
			Transaction t= new Transaction( new Message( Message.enumCommand.cmdLuaExecute, s.ToString() ) ); 
			t.Execute( _port, _transactionTimeOut );
			if( !t.Success )
				throw t.Exception;

			return t.Reply;
		}

		public int TransferFile(IEnumerable<CommManager.TransferParameters> fileBatch, ProgressCallback progressCallbackMethod)
		{
			return TransferFile(fileBatch, progressCallbackMethod, null);
		}

        public int TransferFile(IEnumerable<CommManager.TransferParameters> fileBatch, ProgressCallback progressCallbackMethod, ErrorCallback errorCallback)
		{
			// Both counters start at 1, so the result is (1 + sum of file speeds) divided by
			// (files + 1). For example, two files at 100 and 200 kbit/s give 301 / 3 = 100.
			int transferedFileCount= 1;
			long transferedFileKbits= 1;
            bool cancel = false;

			try
			{
				_batchProgress= 0;
                _progressCallbackMethod = progressCallbackMethod;

				// Calculate the number of bytes that the full batch contains.
				int totalBatchLenght = 0;
				foreach( CommManager.TransferParameters tp in fileBatch )
					totalBatchLenght+= tp.Length;
				// Send a start /empty message with the negative length.
				if(progressCallbackMethod != null)
                    progressCallbackMethod(totalBatchLenght * -1, ref cancel);

				// The helper spans the whole loop, so every per-file transfer runs inside one
				// scope on the same port.
				using( PortOpenHelper popenHelper= new PortOpenHelper(_port) )
				{
					foreach( CommManager.TransferParameters tp in fileBatch )
					{
						// Each file reports through FileProgressCallbackMethod instead of the
						// caller's callback, and the error callback is passed on. When an error
						// callback is supplied, a failing file is reported to it and the loop goes
						// on to the next file.
						transferedFileKbits+= this.TransferFile(tp, new ProgressCallback(FileProgressCallbackMethod), errorCallback);
						// Added only after the file finishes, so during a file's transfer
						// _batchProgress still holds just the earlier files.
						_batchProgress+= tp.Length;
						if(progressCallbackMethod != null)
                            progressCallbackMethod(_batchProgress, ref cancel);

                        transferedFileCount++;
					}
				}

				// Send a final / empty message.
				if (progressCallbackMethod != null)
                    progressCallbackMethod(totalBatchLenght, ref cancel);
			}
			catch( TimeoutException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				throw ex;
			}
			finally
			{
                _progressCallbackMethod = null;
            }

			return (int)(transferedFileKbits / transferedFileCount);
		}

        private void FileProgressCallbackMethod(int value, ref bool cancel)
        {
            // Ignores the negative start value and zero, and turns per-file counts into batch
            // totals: 200 bytes of the second file after a 300-byte first file reports 500.
            if (value > 0 && _progressCallbackMethod != null)
                _progressCallbackMethod(_batchProgress + value, ref cancel);
        }

        public int TransferFile(CommManager.TransferParameters ftDesc, ProgressCallback progressCallback)
        {
            return TransferFile(ftDesc, progressCallback, null);
        }

		/// <summary>
		/// Perform TransferFile action.
		/// </summary>
		/// <param name="ftDesc"></param>
		/// <returns>Kbits per second in transference</returns>
		/// <exception cref="CommunicationException">Some problems occurs while transfering file.</exception>
		/// <exception cref="TransactionException">On message is received a bad reply.</exception>
        public int TransferFile(CommManager.TransferParameters ftDesc, ProgressCallback progressCallback, ErrorCallback errorCallback)
		{
			int ret= 0;

			// A null descriptor or a missing local file returns 0 without contacting the device.
			if( ftDesc == null )
				return ret;

			if( !File.Exists( ftDesc.LocalPath ) )
				return ret;

			try
			{
				using( new PortOpenHelper(_port) )
				{
                    ret = UploadFile(ftDesc.LocalPath, ftDesc.RemotePath, _port, progressCallback, errorCallback);
				}
			}
			catch( TimeoutException ex )
			{
				throw ex;
			}
			catch( Exception )
			{
				throw;
			}

			return ret;
		}

        private int UploadFile(string local, string remote, IPort port, ProgressCallback progressCallback)
        {
            return UploadFile(local, remote, port, progressCallback, null);
        }

		/// <summary>
		/// Builds the full transaction list (open, one write per chunk, close) before sending
		/// anything, then executes the list in order, summing write replies for progress. When an
		/// error callback is given, any failure, cancellation included, goes to the callback and is
		/// not rethrown, and the method still returns a speed in kbit/s.
		/// </summary>
		private int UploadFile(string local, string remote, IPort port, ProgressCallback progressCallback, ErrorCallback errorCallback)
		{
			int totalRawBytes= 0;
			bool cancel= false;
			Stopwatch watch= new Stopwatch();
            string tempLocalFilePath = null;

			try
			{
                // Comprobar que el fichero esta cerrado.
                try
                {
                    // Opening with FileAccess.Read and no FileShare argument asks for exclusive
                    // access. If another handle holds the file, the open fails and the catch
                    // copies the file to a temporary one, which is read instead and deleted in the
                    // finally block.
                    using( File.Open(local, FileMode.Open, FileAccess.Read) )
                    { }
                }
                catch
                {
                    // Hacer una copia local porque está siendo usado.
                    tempLocalFilePath = Path.GetTempFileName();
                    File.Copy(local, tempLocalFilePath, true);
                }


				List<Transaction> transferTransactionPool= new List<Transaction>();
				transferTransactionPool.Add( new Transaction( Message.CommandFileOpen( remote, Message.enumFileMode.Write_FileMode ) ) );

				// Chunks are capped at Message.DataMaxLength bytes; with a cap of 100, a 250-byte
				// file becomes writes of 100, 100 and 50 bytes.
				int dataMaxLength = Message.DataMaxLength;

				try
				{
                    using (FileStream fs = File.Open(tempLocalFilePath != null ? tempLocalFilePath : local, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        totalRawBytes = (int)fs.Length;
                        // Send a start /empty message with the negative length.
                        if (progressCallback != null)
                            progressCallback(totalRawBytes * -1, ref cancel);

                        byte[] sendBuffer = new byte[dataMaxLength];
                        int remainingBytesToSend = 0;
                        do
                        {
                            // The loop ends on the first short read. When the length is an exact
                            // multiple of the cap, one extra read returns 0 and adds no
                            // transaction.
                            remainingBytesToSend = fs.Read(sendBuffer, 0, sendBuffer.Length);
                            if (remainingBytesToSend > 0)
                            {
                                // Each chunk gets its own array because the next read reuses
                                // sendBuffer.
                                byte[] tmp = new byte[remainingBytesToSend];

                                Buffer.BlockCopy(sendBuffer, 0, tmp, 0, remainingBytesToSend);
                                transferTransactionPool.Add(new Transaction(Message.CommandFileWrite(-1, tmp)));
                            }
                        }
                        while (remainingBytesToSend == dataMaxLength);
                    }
				}
				catch( Exception )
				{
					throw;
				}

				transferTransactionPool.Add( new Transaction( Message.CommandFileClose( -1 ) ) );


				using( PortOpenHelper popenHelper= new PortOpenHelper(port) )
				{
					int sentBytes= 0; 
					watch.Start( );
					foreach( Transaction t in transferTransactionPool )
					{
						// Transaction.Execute runs with its default reply timeout here, not with
						// _transactionTimeOut.
						t.Execute( port );
						if( t.Success )
						{
							// Only write replies carry a count: the reply text is parsed as the
							// number of bytes the device accepted. Open and close replies leave
							// sentBytes unchanged.
							if( t.ReplyCmd == Message.enumCommand.cmdFileWrite )
								sentBytes+= Int32.Parse( t.Reply );
						}
						else
						{
                            // The failing message's text is stored in the exception's Data under
                            // "info" before the exception is rethrown.
                            t.Exception.Data.Add("info", t.MessageText);
							throw t.Exception;
						}

						if( progressCallback != null )
							progressCallback( sentBytes, ref cancel );

						// Cancel is checked after each transaction, so the transaction that just
						// ran stands and the later ones are skipped.
						if( cancel ) // User break the operation
							throw new ApplicationException( "User break" );
					}

				} // popenHelper
			}
			catch( Exception exc )
			{
				if( errorCallback != null )
					errorCallback(local, remote, exc);
                else
                    throw;
			}
			finally
			{
                if (tempLocalFilePath != null && File.Exists(tempLocalFilePath))
                    File.Delete(tempLocalFilePath);
			}

			int speed= 0;
			try
			{
				// With no elapsed milliseconds the division throws DivideByZeroException, and the
				// empty catch turns that into a speed of 0. Otherwise, for example, 10000 bytes in
				// 80 ms gives 1000.
				speed= totalRawBytes * 8 / (int)watch.ElapsedMilliseconds ;
			}
			catch { }

			return speed;
		}

		/// <summary>
		/// Selects user and challenge
		/// </summary>
		/// <param name="user"></param>
		/// <exception cref="CommunicationException">Unexpected unknown user.</exception>
		/// <exception cref="CommunicationException">No password is provided and challenge is required.</exception>
		/// <exception cref="CommunicationException">Bad challenge result.</exception>
		public void ChangeUser( string user )
		{
			// Passes no password and no callback, so any reply that is a challenge ends in a
			// CommunicationException.
			ChangeUser( user, null, null );
		}

        /// <summary>
        /// Metodo obsoleto use la llamada a la función estatica
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="passwordChallagedCallback"></param>
		[Obsolete("Change to call static impl")]
		public void ChangeUser( string user, string password, PasswordChallengeDelegate passwordChallagedCallback )
		{
			if( String.IsNullOrEmpty( user ) )
				throw new ArgumentException( "User must contain a user name." );

			Transaction t = new Transaction( Message.CommandUser( user ) );
			t.Execute( _port );

			if( t.Success )
			{
				string challenge= t.Reply;
				// A reply of null, empty, "user", "manager" or "admin" needs no further step. Any
				// other reply is treated as a salt and handed with the password to the callback,
				// whose result is sent back as the challenge reply.
				switch( challenge )
				{
					case null:
					case "":
					case "user":
					case "manager":
					case "admin":
						break; // No extra challenge
				default:
					if(	passwordChallagedCallback == null )
						throw new CommunicationException( "Missing password challenge callback." );

					string outChallenge= passwordChallagedCallback( password, t.Reply );	
					t= new Transaction( Message.CommandReplyChallenge( outChallenge ) );
					t.Execute( _port );
					if( t.Success )
						return;
					else
						throw t.Exception;
				}

			}
			else
				throw t.Exception;
		}

        /// <summary>
        /// Selects user and challenge
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <exception cref="CommunicationException">Unexpected unknown user.</exception>
        /// <exception cref="CommunicationException">No password is provided and challenge is required.</exception>
        /// <exception cref="CommunicationException">Bad challenge result.</exception>
        public static void ChangeUser(IPort port, string user, string password, PasswordChallengeDelegate passwordChallagedCallback)
        {
            if (String.IsNullOrEmpty(user))
                throw new ArgumentException("User must contain a user name.");

            // Each failed transaction rethrows its stored exception, so a rejected user or
            // challenge surfaces as whatever Transaction recorded.
            Transaction t = new Transaction(Message.CommandUser(user));
            t.Execute(port);

            if (t.Success)
            {
                string challenge = t.Reply;
                switch (challenge)
                {
                    case null:
                    case "":
                    case "user":
                    case "manager":
                    case "admin":
                        break; // No extra challenge
                    default:
                        if (passwordChallagedCallback == null)
                            throw new CommunicationException("Missing password challenge callback.");

                        string outChallenge = passwordChallagedCallback(password, t.Reply);
                        t = new Transaction(Message.CommandReplyChallenge(outChallenge));
                        t.Execute(port);
                        if (t.Success)
                            return;
                        else
                            throw t.Exception;
                }

            }
            else
                throw t.Exception;
        }

		public string CurrentUser( )
		{
			string ret= null;
			// An empty user name asks the device for the current user. The reply is returned as
			// is, and a failed transaction gives null.
			Transaction t = new Transaction( Message.CommandUser( "" ) );
			t.Execute( _port );

			if( t.Success )
				ret= t.Reply;

			return ret;
		}

        public static string CurrentUser(IPort port)
        {
            string ret = null;
            // Same query as the instance method, run on a port supplied by the caller.
            Transaction t = new Transaction(Message.CommandUser(""));
            t.Execute(port);

            if (t.Success)
                ret = t.Reply;

            return ret;
        }
	

        public bool FileExists(string path)
        {
            bool ret = false;
            // The Lua script prints the name field of fs.stat for the path. Any non-empty reply
            // counts as existing, and a failed transaction gives false.
            string cmdRead = string.Format("print(fs.stat('{0}').name)", EscapeLuaString(path));

            Transaction t = new Transaction(Message.CommandLuaExecute(cmdRead));

            t.Execute(_port);

            if (t.Success)
                ret = !string.IsNullOrEmpty(t.Reply);

            return ret;
        }

		public string Files(string path)
		{
			string ret= null;

			// The "rl" flags are passed unchanged to the device's ls. The raw listing text is
			// returned, or null if the transaction fails.
			Transaction t = new Transaction( Message.CommandLuaExecute( String.Format( "ls('{0}','rl')", EscapeLuaString(path) ) ) );

			t.Execute( _port );

			if( t.Success )
				ret= t.Reply;

			return ret;
		}

		public bool IsCardInserted( )
		{
			bool ret= false;
			try
			{
				// The script prints whether /card reports more than zero free bytes, and
				// Boolean.Parse reads the trimmed reply. Any exception, parse errors and timeouts
				// included, leaves the result false.
				string io= "print(fs.devInfo('/card').free>0)";	

				Transaction t= new Transaction( Message.CommandLuaExecute( io ) );
				t.Execute( _port );

				if( t.Success )
					ret = Boolean.Parse(t.Reply.Trim());
			}
			catch( Exception )			{			}

			return ret;
		}

		public void Format( string path )
		{
			try
			{
				// The script keeps the second result of fs.format and prints its errno entry,
				// which the check below compares with ESUCCESS.
				string io= string.Format( "a,b=fs.format('{0}') print(errno[b])", EscapeLuaString(path) );

				Transaction t = new Transaction( Message.CommandLuaExecute( io ) );
				t.Execute( _port );

				// Success is a reply starting with ESUCCESS, ignoring case. Any other reply throws
				// LuaCommunicationException with the method name and path in Data. A failed
				// transaction throws its own exception, and other exceptions, timeouts included,
				// reach the caller too.
				if (!t.Success)
					throw t.Exception;
				if (!t.Reply.StartsWith("ESUCCESS", StringComparison.CurrentCultureIgnoreCase))
				{
					LuaCommunicationException lce = new LuaCommunicationException(t.Reply.Trim());
					// Frame 0 of a new stack trace is this method, so its name goes into Data
					// under "location".
					string currentMethod = new StackTrace().GetFrame(0).GetMethod().Name;
					lce.Data.Add("location", currentMethod);
					lce.Data.Add("path", path);
					throw lce;
				}
			}
			catch (LuaCommunicationException lce)
			{
				throw lce;
			}

			catch( Exception )			{	throw;		}		
		}

		public int Free( string path )
		{
			int ret= 0;
			try
			{
				// The free count printed by the device is parsed as int. A timeout gives -1, a
				// failed transaction gives 0, and parse errors propagate.
				Transaction t = new Transaction( Message.CommandLuaExecute( "print(fs.devInfo('"+EscapeLuaString(path)+"').free)" ) );
				t.Execute( _port );

				if( t.Success )
					ret = Int32.Parse(t.Reply.Trim());
			}
			catch( TimeoutException )
			{
				return -1;
			}
			catch( Exception ex )
			{
				throw ex;
			}

			return ret;
		}

		private static string EscapeLuaString( string value )
		{
			if( value == null )
				return value;

			// Backslashes are doubled first so that the backslashes added later for quotes and
			// line breaks are not doubled again: a'b becomes a\'b, and a\b becomes a\\b. A null
			// value is returned unchanged.
			return value.Replace( "\\", "\\\\" ).Replace( "'", "\\'" ).Replace( "\r", "\\r" ).Replace( "\n", "\\n" );
		}
	}
}
