using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using obviBex.Resources.MultiLanguage;
using DataConversion;

namespace obviBex.dialog.FirmwareDownload
{
	abstract class SendFileHelperBase {
        
        /// <summary>
        /// Default only. OpenDataFile recomputes it, so a value set before opening a file is
        /// overwritten.
        /// </summary>
        protected System.Int32		chunkSize = 128;    // SET THE CHUNK SIZE TO 128 BYTES
        public int ChunkSize {get{return chunkSize;} set { chunkSize = value;}}

		protected ObviBexer printer;
		protected long bytes_total;
		protected long file_size;
		public  long TotalBytesSent  {get{ return bytes_total;}}
		public  long FileSize{ get { return file_size;}}

		protected FileStream ReadFileStream;

		public SendFileHelperBase(ObviBexer Printer){
			this.printer = Printer;
			this.bytes_total = 0;
			this.file_size = 0;
		}

		/// <summary>
		/// The counters are reset so one helper can send several files in turn.
		/// </summary>
		protected void OpenDataFile(string filename){
			bytes_total = 0;
			file_size = 0;
			try{
				ReadFileStream = new FileStream(filename,
				                                FileMode.Open,
				                                FileAccess.Read,
				                                FileShare.Read);
				
				this.file_size = this.ReadFileStream.Length;
				
				// For example, a 50,000-byte file gives 500-byte chunks. Any file under 12,800
				// bytes uses the 128-byte floor.
				chunkSize = (int)(file_size/100);	// Chunk = 1% of total file size
				chunkSize = Math.Max(chunkSize, 128);	// at least 128 Bytes per chunk.
			}catch(Exception ex){
				this.ReadFileStream = null;
				// Only the message survives; callers receive a plain Exception.
				throw new System.Exception(ex.Message);
			}
			
		}
		/// <summary>
		/// Next chunk of the data file for the helpers that write whole byte arrays (COM, LPT,
		/// USB), sized as SendFileHelper_LAN does: the last 1.4 chunks go in one read. Returns
		/// null at the end of the file, which is then closed.
		/// </summary>
		protected byte[] ReadChunkForSending(){
			if((this.file_size - this.bytes_total) < (int)(this.chunkSize*1.4)){
				this.chunkSize = (int)(this.chunkSize*1.5);
			}
			byte[] chunk = new byte[this.chunkSize];
			int byteread = this.ReadFileStream.Read(chunk, 0, chunk.Length);
			if(byteread <= 0){
				this.CloseDataFile();
				return null;
			}
			this.bytes_total += byteread;
			if(byteread < chunk.Length)
				Array.Resize(ref chunk, byteread);
			return chunk;
		}

		protected void CloseDataFile(){
			if(ReadFileStream!= null){
				ReadFileStream.Close();
				ReadFileStream = null;
			}
		}


		public abstract void OpenFileNConnection(string filename);

		/// <summary>
		/// This method will read N Bytes from Data File and send the data to printer.
		/// Call this function iteratively to send the whole file to printer with priner connection
		/// opened by OpenFileNConnection().
		/// </summary>
		/// <returns>Bytes actually sent to printer if success, return -1 if failed.</returns>
		public abstract long RunSendFile();

		public abstract bool SendSmallData(byte[] data);

		public abstract string[] GetReplyNClose(bool hasReply, int timeout_ms);

		public abstract string[] GetReply(int timeout_ms);

		public abstract string[] GetReplyNClose(bool hasReply, int timeout_ms,bool ForceExitFlag);
		public abstract string[] GetReply(int timeout_ms,bool ForceExitFlag);

		public abstract void Close();

	}

	class SendFileHelper_LAN : SendFileHelperBase{

		TcpClient tcpclient;

		public SendFileHelper_LAN(ObviBexer Printer):base(Printer){
		}

		/// <summary>
		/// Opens the data file and attempts connection to printer.
		/// Call this method once before calling of RunSendFile() method.
		/// </summary>
		/// <param name="filename"></param>
		public override void OpenFileNConnection(string filename){
			// First, ping the printer to see if its really exist...
			try{
				
                System.Net.NetworkInformation.Ping pingTest = new System.Net.NetworkInformation.Ping();
				
                 // The printer must answer a ping within 300 ms, or no TCP connection is
                 // attempted.
                 PingReply reply1 = pingTest.Send(printer.IpAddr, 300);
				
				if(reply1.Status != IPStatus.Success){
					throw new System.Exception(LanguageStrings.SendFileHelper_IPAddrUnreachable);
				}

				
				this.tcpclient = new TcpClient();
				this.tcpclient.Connect(printer.IpAddr, int.Parse(printer.Port));
				if(!this.tcpclient.Connected){
                    throw new System.Exception(LanguageStrings.SendFileHelper_LANConnFail);
				}
				tcpclient.SendTimeout = 2500;

				
				// Then open the selected datafile.
				this.OpenDataFile(filename);
				
				// Adjust the send timeout to the file size.
				this.tcpclient.SendTimeout = Math.Max((int)FileSize/3, 2500);
			}catch(Exception ex){
				// On any failure the socket and the file are both released before rethrowing.
				if(tcpclient!= null){
					this.tcpclient.Close();
					this.tcpclient = null;
				}
				this.CloseDataFile();
				throw ex;
			}
		}


		/// <summary>
		/// This method will read N Bytes from Data File and send the data to printer.
		/// Call this function iteratively to send the whole file to printer with priner connection
		/// opened by OpenFileNConnection().
		/// </summary>
		/// <returns>Bytes actually sent to printer if success, return -1 if failed.</returns>
		public override long RunSendFile()
		{	
			// enlarge chunk size within last 1.4 x chunk size to finish sending sooner.
			if((this.file_size - this.bytes_total) < (int)(this.chunkSize*1.4)){
				// For example, a 1,000-byte chunk with 1,300 bytes left grows to 1,500, so the
				// remainder goes in one read.
				this.chunkSize = (int)(this.chunkSize*1.5);
			}
						
			NetworkStream networkstream = null;
			byte[] chunk = new byte[this.chunkSize];
			long byteread;
			try{
				networkstream = this.tcpclient.GetStream();
				if(networkstream == null){
                    throw new System.Exception(LanguageStrings.SendFileHelper_CantGetNWStream);
				}
				
				byteread = this.ReadFileStream.Read(chunk, 0, chunk.Length);
				
				// Read returns 0 at end of file. The file is closed here but the connection stays
				// open for the reply.
				if(byteread <= 0){
					//Data all read and sent to printer...
					this.ReadFileStream.Close();
					ReadFileStream = null;
					return byteread;
				}
				this.bytes_total += byteread;
				
				networkstream.Write(chunk, 0, (int)byteread);

			}catch(Exception ex){
				this.CloseDataFile();
				if(networkstream != null)
					networkstream.Close();
				if(this.tcpclient != null){
					this.tcpclient.Close();
					this.tcpclient = null;
				}
				throw ex;
			}
			return byteread;
		}

		/// <summary>
		/// Send small data to printer. Normally used for continuous chunk send
		/// in main send-firmware loop.
		/// </summary>
		/// <param name="data">Data to be sent to printer</param>
		/// <returns>true if successful</returns>
		public override bool SendSmallData(byte[] data){
			NetworkStream networkstream = null;
			
			try{
				networkstream = this.tcpclient.GetStream();
				
				networkstream.Write(data, 0, data.Length);

				return true;
			}catch(Exception ex){
				this.CloseDataFile();
				if(networkstream != null)
					networkstream.Close();
				if(this.tcpclient != null){
					this.tcpclient.Close();
					this.tcpclient = null;
				}
				throw ex;
			}
		}

		public override string[] GetReply(int timeout_ms){
			bool ForceExitFlag=false;
			return this.GetReply(timeout_ms,ForceExitFlag);
		}
		public override string[] GetReplyNClose(bool hasReply, int timeout_ms){
			bool ForceExitFlag=false;
			return GetReplyNClose(hasReply,timeout_ms,ForceExitFlag);
		}
		/// <summary>
		/// The connection is closed even if GetReply throws. When hasReply is false, the result is
		/// null.
		/// </summary>
		public override string[] GetReplyNClose(bool hasReply, int timeout_ms,bool ForceExitFlag){
			string[] reply = null;
			try{
				if(hasReply){
					reply= this.GetReply(timeout_ms,ForceExitFlag);
				}
				
			}finally{
				this.Close();
			}
			return reply;
		}
		public override string[] GetReply(int timeout_ms,bool ForceExitFlag){
			string[] reply = null;

			NetworkStream networkstream = null;
			try{
				networkstream = this.tcpclient.GetStream();

				// A zero or negative timeout means wait up to 30 minutes.
				if(timeout_ms <=0 ) timeout_ms = 1000*60*30; // 30min

				// It always waits at least 100 ms, then polls every 50 ms until data arrives or
				// the timeout passes.
				Thread.Sleep(100);
				DateTime startTime = DateTime.Now;
				while(!networkstream.DataAvailable ){
					if((DateTime.Now - startTime).TotalMilliseconds > timeout_ms || ForceExitFlag){
						break;
					}
					Thread.Sleep(50);
				}
				// If no data arrived, reply stays null rather than an empty array.
				if(networkstream.DataAvailable)
				{
					byte[] bufferIn = new byte[256];
					int bytesRead = 0;
						
					// A single read of at most 256 bytes; anything longer stays in the stream.
					// Each byte becomes one hex string element.
					bytesRead= networkstream.Read(bufferIn, 0, bufferIn.Length);
					reply = new string[bytesRead];
					for(int i =0; i < bytesRead; i++)
					{
						reply[i]=Conversion.IntToHex((int)bufferIn[i], 1);
					}
				}
			}catch(Exception ex){
				if(networkstream != null)
					networkstream.Close();
				if(this.tcpclient!= null){
					this.tcpclient.Close();
					this.tcpclient = null;
				}
				throw ex;
			}

			return reply;
		}


		public override void Close(){
			this.CloseDataFile();
			if(this.tcpclient!= null){
				this.tcpclient.Close();
				this.tcpclient = null;
			}
		}
		
	}


}
