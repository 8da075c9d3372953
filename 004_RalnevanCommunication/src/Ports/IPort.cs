/*
 * Declares the port contract used by Transaction and CommManager: open and close, sending text or
 * bytes, a DataReceived event, and Lock, which registers an IPortEventSink and returns a key that
 * is later handed to UnLock.
 */
using System;

namespace Ralnevan.Communication.Ports
{
    public interface IPort
    {
        string Name { get; }
        void Open();
        void Close();

		bool IsOpen { get; }
		Guid Lock(IPortEventSink client);
		void UnLock(Guid key);

		void Send(string data);
		void Send(byte[] data);

		byte[] Read();

        event EventHandler<DataReceiveEventArgs> DataReceived;

        string WriteLog();
        void ClearLog();
    }

	public interface IPortEventSink
	{
		void DataRecived_callback(object sender, DataReceiveEventArgs e);
	}
}
