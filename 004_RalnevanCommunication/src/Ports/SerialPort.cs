#region
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Ralnevan.Utils;
using System.Runtime.InteropServices;

#endregion
namespace Ralnevan.Communication.Ports
{
	#region Class Definition
	/// <summary>
	/// Serial implementation of IPort on top of System.IO.Ports.SerialPort; received data goes to
	/// the lock owner or to the DataReceived event.
	/// </summary>
	public class SerialPort : BasePort, IPort
	{
		#region Private & public member
        //private
        private System.IO.Ports.SerialPort _port;
        private string _portName = null;

		bool _eventDrivenReceptionEnabled = true;

		/// <summary>
		/// Entier permettant de déterminer la longueur maximum du texte envoyé au log lors de
		/// l'envoi des données sur le port de communication.
		/// </summary>
		int _logDataMaxLength = 50;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructeur de la classe CommPort.  
		/// </summary>
		/// <param name="portName"></param>
		public SerialPort(string portName)
		{
            base.LogMessage(string.Format("#{0} {1} Serial port object created.",portName, DateTime.Now));
            _portName = portName;
            _port = new System.IO.Ports.SerialPort(portName);

			//Tous les chars du buffer de réception, doit déclencher l'évènement DataReceived      
            _port.ReceivedBytesThreshold = 1;

			//Enregistrement à l'évènement onReceive
			_port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(_port_DataReceived);

			//Enregistrement à l'évènement onError
			_port.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(_port_ErrorReceived);

			//Enregistrement à l'évènement onPinChanged
			_port.PinChanged += new SerialPinChangedEventHandler(_port_PinChanged);
		}

		/// <summary>
		///		Instancie un object SerialPort.
		///		Méthode de communication implicitement synchrone ou asynchrone via event.
		/// </summary>
		/// <param name="portName">nom du port</param>
		/// <param name="eventDrivenReceptionEnabled">habilite l'évènement OnDataReceive</param>
		public SerialPort(string portName, bool eventDrivenReceptionEnabled)
			: this(portName)
		{
			// When false, received data stays in the driver buffer for IPort.Read.
			_eventDrivenReceptionEnabled = eventDrivenReceptionEnabled;
		}

		/// <summary>
		/// Habilite l'évènement OnDataReceive.
		/// </summary>
		public bool EventDrivenReceptionEnabled
		{
			get { return _eventDrivenReceptionEnabled; }
			set { _eventDrivenReceptionEnabled = value; }
		}
		#endregion
		#region Static helper methods
		/// <summary>
		/// Get a curated array of string with list of COM port available
		/// </summary>
		/// <returns>curate listof string</returns>
		public static string[] GetPortNames()
		{
			// The default is an empty array, so any enumeration failure gives no ports instead of
			// an exception.
			string[] _deviceFound = new string[0];
			try
			{
				_deviceFound = GetAllDeviceClasses().ToArray();
			}
			catch (Exception)
			{
				//default retval return an empty list of string
			}
			return _deviceFound;
		}

		/// <summary>
		/// Get a collection of com port available
		/// </summary>
		/// <returns>generic object list of string</returns>
		/// <remarks>experimental</remarks>
		/// <remarks>This method use Win32Api, Please note if you got any failure that 
		/// Win32Api is research and implement experimentally and he may have some side effect.
		/// Work for USB serial Olivetti printers.</remarks>
		private static List<string> GetAllDeviceClasses()
		{
			//Create the result object
			List<string> retVal = new List<string>();

			//local variables for the call for the setupAPI Win32 function 
			IntPtr enumerator = (IntPtr)0;
			string enumerator2 = null;
			IntPtr hwndParent = (IntPtr)0;
			// Asks SetupAPI for devices of all classes that are currently present.
			int DIGCF_ALLCLASSES_PRESENT = Win32DeviceMgmt.DIGCF_ALLCLASSES | Win32DeviceMgmt.DIGCF_PRESENT;
			IntPtr machineName = (IntPtr)0;
			IntPtr reserved = (IntPtr)0;
			string machineName2 = null;
			IntPtr deviceInfoSet = (IntPtr)0;
			//call for the STUPAPI Win32 function
			deviceInfoSet = Win32DeviceMgmt.SetupDiGetClassDevsEx(
				//this parameter is not used for all enumeration
				enumerator,
				//this parameter is not used for all enumeration
				enumerator2,
				//this parameter is not used for all enumeration
				hwndParent,
				//this parameter determine all enumeration.
				DIGCF_ALLCLASSES_PRESENT,
				//this parameter is not used for locale computer enumeration.
				machineName,
				//this parameter is not use by doc line.
				machineName2,
				//reserved ... nothing ... 
				reserved);
			//verify the validity of the result
			if (deviceInfoSet == IntPtr.Zero) return retVal;
			// Device index for SetupDiEnumDeviceInfo, counting up from 0.
			int memberIndex = 0;
			//Loop on the result obects to find any port serial
			while (true)
			{
				//clear previous info
				Win32DeviceMgmt.SP_DEVINFO_DATA deviceInfoData = new Win32DeviceMgmt.SP_DEVINFO_DATA();
				//set structure size
				if (IntPtr.Size == 8)
					deviceInfoData.cbSize = 32 + 0;
				else
					deviceInfoData.cbSize = 28;
				//set data
				deviceInfoData.ClassGuid = Guid.Empty;
				deviceInfoData.DevInst = 0;
				deviceInfoData.Reserved = System.UIntPtr.Zero;
				//call the Win32 function
				int bRetVal = Win32DeviceMgmt.SetupDiEnumDeviceInfo(
					//specify the class id
					deviceInfoSet,
					//specify the iteration
					memberIndex,
					//return the info found
					ref deviceInfoData);
				//if the function fail ?
				if (bRetVal == 0)
				{
					// Failures other than the end of the list skip that index and go on.
					int err = Win32DeviceMgmt.GetLastError();
					//when the error is MORE_FILE that mean we are done ...
					//we use break instead of an ugly while expresion.
					if (err == Win32DeviceMgmt.ERROR_NO_MORE_FILES)
						break;
					//if error is other than MORE_FILE then next 	
					memberIndex++;
					continue;
				}
				//Fetch details for device class ...
				string devClass = Win32DeviceMgmt.GetClassNameFromGuid(deviceInfoData.ClassGuid);
				string devInstanceID = Win32DeviceMgmt.GetDeviceInstanceId(deviceInfoSet, deviceInfoData);
                // Takes the COM name from a friendly name ending in "(COMn)".
                Regex classMatch = new Regex(@".? \((COM\d+)\)$");
				// Only devices whose instance ID starts with one of these two vendor/product
				// prefixes are considered.
				if (devInstanceID.ToUpper().StartsWith(@"USB\VID_0828&PID_0094".ToUpper()) ||
					devInstanceID.ToUpper().StartsWith(@"USB\VID_0828&PID_0116".ToUpper()))
				{
					//we identify are device as an valid RALNEVAN serial USB device
					//now lets try to obtain the serial port value
					//SPDRP_FRIENDLYNAME
					//SPDRP_PHYSICAL_DEVICE_OBJECT_NAME
					uint regType = 0;
					byte[] deviceClasses = new byte[1024];
					uint classesLength = 0;

					bool isSuccess = Win32DeviceMgmt.SetupDiGetDeviceRegistryProperty(
						deviceInfoSet,
						ref deviceInfoData,
						Win32DeviceMgmt.SPDRP_FRIENDLYNAME,
						out regType, deviceClasses, 1024, out classesLength);
					if (isSuccess)
					{
						// The length includes the UTF-16 null terminator, so its 2 bytes are
						// dropped.
						string name = System.Text.Encoding.Unicode.GetString(deviceClasses, 0, (int)classesLength - 2);
						string portName = "";

						if (classMatch.IsMatch(name))
						{
							portName = classMatch.Match(name).Groups[1].Value;
							// Port names are returned in lower case.
							retVal.Add(portName.ToLower());
						}
						Console.WriteLine("Name: " + name);
						Console.WriteLine("Port: " + portName);
					}
				}
				//next loop
				memberIndex++;
			}//end loop 

			//dispose of the result
			Win32DeviceMgmt.SetupDiDestroyDeviceInfoList(deviceInfoSet);
			// The device list is freed before returning, except on the early return taken when the
			// handle was zero.
			return retVal;
		}
        #endregion

		#region Public methods
		public void Open()
		{
			try
			{
				_port.Open();
                base.LogMessage(string.Format("#{0} {1} Open ({2}).",_portName, DateTime.Now, string.Format("read timeout={0}, write timeout={1}",_port.ReadTimeout, _port.WriteTimeout))); 

                #region onPortOpenEvent
                PortEventManager.GetInstance().OnAfterPortOpen(this, new EventArgs());
                #endregion
			}
			catch (UnauthorizedAccessException exc)
			{
				#region exceptionHandling, PortCommunicationException
                // Only access errors, such as a port held by another process, are wrapped; other
                // exceptions are rethrown as they are.
                throw new PortCommunicationException(exc.Message, exc);
				#endregion
			}
			catch (Exception exc)
			{
                throw exc;
			}
		}

		public void Close()
		{
			try
			{
                // Closing a port that is not open does nothing and raises no event.
                if (_port.IsOpen)
                {
                    // Waits for the output buffer to drain, so no bytes are lost, for at most the
                    // write timeout when one is set; a device that accepts nothing more is then
                    // closed with the rest unsent.
                    int waited = 0;
                    while (_port.BytesToWrite > 0 && (_port.WriteTimeout < 0 || waited < _port.WriteTimeout))
                    {
                        System.Threading.Thread.Sleep(50);
                        waited += 50;
                        base.LogMessage(string.Format("#{0} {1} Close waitloop.",_portName, DateTime.Now));
                    }
                    _port.Close();
                    base.LogMessage(string.Format("#{0} {1} Close.",_portName, DateTime.Now));

                    #region onPortCloseEvent
                    PortEventManager.GetInstance().OnAfterPortClose(this, new EventArgs());
                    #endregion
                }
			}
            catch (Exception exc)
            {
                throw exc;
            }
		}

		public int WriteTimeout
        {
            get
            {
                return _port.WriteTimeout;
            }
            set
            {
                // The timeout is set and logged only when it changes.
                if (_port.WriteTimeout != value)
                {
                    _port.WriteTimeout = value;
                    base.LogMessage(string.Format("#{0} {1} Write timeout set={2}.", _portName, DateTime.Now, value.ToString()));
                }
            }
        }
		internal void Write(string text)
		{
            _port.Write(text);
            // The log keeps at most _logDataMaxLength characters, while the full text is sent.
            string logData = text.Substring(0, (text.Length > _logDataMaxLength ? _logDataMaxLength : text.Length));
            base.LogMessage(string.Format("#{0} {1} Write string={2}.", _portName, DateTime.Now, string.Format("<START({1})>{0}<END>", logData, text.Length.ToString())));
		}
		internal void Write(byte[] buffer, int offset, int count)
		{
            _port.Write(buffer, offset, count);
            byte[] logData = new byte[_logDataMaxLength];
            Buffer.BlockCopy(buffer, 0, logData, 0, (buffer.Length > _logDataMaxLength ? _logDataMaxLength : buffer.Length));
            string logDataStr = System.Text.Encoding.ASCII.GetString(buffer);
            base.LogMessage(string.Format("#{0} {1} Write binary={2}.", _portName, DateTime.Now, string.Format("<START({1})>{0}<END>", logDataStr, count.ToString())));
		}

        public int ReadTimeout
        {
            get
            {
                return _port.ReadTimeout;
            }
            set
            {
                if (_port.ReadTimeout != value)
                {
                    _port.ReadTimeout = value;
                    base.LogMessage(string.Format("#{0} {1} Read timeout set={2}.", _portName, DateTime.Now, value.ToString()));
                }
            }
        }
		internal int Read(byte[] buffer, int offset, int count)
        {
            // The return value can be smaller than count.
            int length = _port.Read(buffer, offset, count);
            string bufferStr = System.Text.Encoding.ASCII.GetString(buffer);
            base.LogMessage(string.Format("#{0} {1} Read data binary={2}.", _portName, DateTime.Now, string.Format("<START({1})>{0}<END>", bufferStr, count.ToString())));	
            return length;
		}
        internal void ClearBuffers()
        {
            int bytesToRead = _port.BytesToRead;
            string inBuffer;
            if (bytesToRead > 0)
            {
                // Whatever is pending is logged before it is discarded.
                inBuffer = _port.ReadExisting();
                base.LogMessage(string.Format("#{0} {1} In buffer discarded ={2}.", _portName, DateTime.Now, string.Format("<START({1})>{0}<END>", inBuffer, inBuffer.Length.ToString())));	
                _port.DiscardInBuffer();
            }
            int bytesToWrite = _port.BytesToWrite;
            if (bytesToWrite > 0)
            {
                _port.DiscardOutBuffer();
                base.LogMessage(string.Format("#{0} {1} Out buffer discarded.", _portName, DateTime.Now));
            }

        }

		public void Send(string data) 
		{
			// Waits until the pending output plus this string fits in the write buffer, or until
			// the buffer is empty for a longer string; the loop does not sleep.
			while (_port.BytesToWrite > 0 && (_port.BytesToWrite + data.Length) >= _port.WriteBufferSize)
			{
                base.LogMessage(string.Format("#{0} {1} Send string waitloop.",_portName, DateTime.Now));	
			}
			_port.Write(data);
            string logData = data.Substring(0, (data.Length > _logDataMaxLength ? _logDataMaxLength : data.Length));
            base.LogMessage(string.Format("#{0} {1} Send string={2}", _portName, DateTime.Now,string.Format("<START({1})>{0}<END>", logData, data.Length.ToString())));	
		}

		
		public void Send(byte[] data)
		{
            _port.Write(data, 0, data.Length);
            // Fixed-size log copy, so data shorter than 50 bytes is logged with trailing zero
            // bytes.
            byte[] logData = new byte[_logDataMaxLength];
            Buffer.BlockCopy(data, 0, logData, 0, (data.Length > _logDataMaxLength ? _logDataMaxLength : data.Length));
            string logDataStr = System.Text.Encoding.ASCII.GetString(logData);
            base.LogMessage(string.Format("#{0} {1} port send binary={2}.", _portName, DateTime.Now, string.Format("<START({1})>{0}<END>", logDataStr, data.Length.ToString())));	
		}

		public bool IsOpen
		{
			get { return _port.IsOpen; }
		}
		#endregion

		#region eventsManagement
        private event EventHandler<DataReceiveEventArgs> _dataReceiveEvent;

        /// <summary>
		/// Raise event DataReceive
		/// </summary>
		/// <param name="data"></param>
		protected virtual void OnDataReceive(object sender, DataReceiveEventArgs e)
		{
			if(this._dataReceiveEvent !=null)
				this._dataReceiveEvent(sender,e);
			
		}
			
		void _port_PinChanged(object sender, SerialPinChangedEventArgs e)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		/// <summary>
		/// Runs on a thread of the serial port, not on the caller's thread.
		/// </summary>
		void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			//if event driven reception are not enabled 
			if (_eventDrivenReceptionEnabled == false) return;
			//for the moment only manage field data
            try
            {
                // Only character data is handled; end-of-file notifications are ignored.
                if (e.EventType == SerialData.Chars)
                {
                    // Reads only the bytes already counted, so the call does not wait for more.
                    int bytesToRead = _port.BytesToRead;
                    byte[] data = new byte[bytesToRead];
                    base.LogMessage(string.Format("#{0} {1} Receive event fired (see following read for data).", this._portName, DateTime.Now));
                    _port.Read(data, 0, bytesToRead);

                    // The lock owner gets the data on its own and the public event is not raised.
                    if (_exclusiveClient == null)
                        OnDataReceive(this, new DataReceiveEventArgs(data));
                    else
                        _exclusiveClient.DataRecived_callback(sender, new DataReceiveEventArgs(data));
                }
            }
            catch (Exception)
            {
            }
		}
		#endregion
        #region IPort Members

        void IPort.Open()
        {
            this.Open();
        }

        void IPort.Close()
        {
            this.Close();
        }

        event EventHandler<DataReceiveEventArgs> IPort.DataReceived
        {
            add { this._dataReceiveEvent += value; }
            remove { this._dataReceiveEvent -= value; }
        }

        byte[] IPort.Read()
        {
            // Synchronous reads are refused while event reception is on, because the handler would
            // consume the data.
            if (_eventDrivenReceptionEnabled == true)
                throw (new ApplicationException("Can't use read when receive on event is active."));
            // Asks for up to a full buffer, then returns only the bytes actually read.
            int count = _port.ReadBufferSize;
            byte[] buffer = new byte[count];
            int byteRead = this.Read(buffer, 0, count);
            byte[] data = new byte[byteRead];
            Buffer.BlockCopy(buffer, 0, data, 0, byteRead);
            return data;
        }

        void IPort.Send(string data)
        {
            this.Send(data);
        }

        void IPort.Send(byte[] data)
        {
            this.Send(data);
        }

        bool IPort.IsOpen
        {
            get { return (this.IsOpen == true); }
        }

        string IPort.Name
        {
            get { return this._portName; }
        }

        Guid IPort.Lock(IPortEventSink client)
        {
            return base.Lock(client);
        }

        void IPort.UnLock(Guid key)
        {
            base.UnLock(key);
        }

        void IPort.ClearLog()
        {
            base.ClearLog();
        }

        #endregion
    }

	#endregion
}
