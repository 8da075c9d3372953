/*
 * Uploads one local file to a remote path over a given port as a task. Start builds the same
 * sequence of open, chunked write and close transactions as CommManager's upload, reading the file
 * directly, then executes the sequence in order while reporting progress. Both Start overloads
 * discard the computed speed, and errors always propagate to the caller of Start.
 */
using System;
using System.Collections.Generic;
using Ralnevan.Communication.Ports;
using Ralnevan.Communication.Protocol;
using System.IO;
using System.Diagnostics;

namespace Ralnevan.Communication
{
	public class Upload : ITask, IProgressInfo
	{
		private string _localPath;
		private string _remotePath;
		private IPort _port;

		public Upload( string localPath, string remotePath, IPort port )
		{
			_localPath= localPath;
			_remotePath= remotePath;
			_port= port;
		}

		public void Start( )
		{
            UploadFile(_localPath, _remotePath, _port, null, null);
		}

		public void Start( CommManager.ProgressCallback progressCallback )
		{
            UploadFile(_localPath, _remotePath, _port, progressCallback, null);

		}

        private int UploadFile(string local, string remote, IPort port, CommManager.ProgressCallback progressCallback, CommManager.ErrorCallback errorCallback)
        {
            int totalRawBytes = 0;
            bool cancel = false;
            Stopwatch watch = new Stopwatch();

            try
            {
                List<Transaction> transferTransactionPool = new List<Transaction>();
                transferTransactionPool.Add(new Transaction(Message.CommandFileOpen(remote, Message.enumFileMode.Write_FileMode)));

                int dataMaxLength = Message.DataMaxLength;

                try
                {
                    // The file is opened with exclusive read access, so a file held open elsewhere
                    // makes the upload fail instead of being copied.
                    using (FileStream fs = File.Open(local, FileMode.Open, FileAccess.Read))
                    {
                        totalRawBytes = (int)fs.Length;
                        // Send a start /empty message with the negative length.
                        if (progressCallback != null)
                            progressCallback(totalRawBytes * -1, ref cancel);

                        byte[] sendBuffer = new byte[dataMaxLength];
                        int remainingBytesToSend = 0;
                        do
                        {
                            remainingBytesToSend = fs.Read(sendBuffer, 0, sendBuffer.Length);
                            if (remainingBytesToSend > 0)
                            {
                                byte[] tmp = new byte[remainingBytesToSend];

                                Buffer.BlockCopy(sendBuffer, 0, tmp, 0, remainingBytesToSend);
                                transferTransactionPool.Add(new Transaction(Message.CommandFileWrite(-1, tmp)));
                            }
                        }
                        while (remainingBytesToSend == dataMaxLength);
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                transferTransactionPool.Add(new Transaction(Message.CommandFileClose(-1)));


                // Send a final / empty message.
                if (progressCallback != null)
                    progressCallback(totalRawBytes * -1, ref cancel);


                using (PortOpenHelper popenHelper = new PortOpenHelper(port))
                {
                    int sentBytes = 0;
                    watch.Start();
                    foreach (Transaction t in transferTransactionPool)
                    {
                        t.Execute(port);
                        if (t.Success)
                        {
                            // Only write replies are summed, each parsed as the byte count the
                            // device accepted.
                            if (t.ReplyCmd == Message.enumCommand.cmdFileWrite)
                                sentBytes += Int32.Parse(t.Reply);
                        }
                        else
                        {
                            // A failed reply rethrows the transaction's stored exception without
                            // adding the message text.
                            throw t.Exception;
                        }

                        if (progressCallback != null)
                            progressCallback(sentBytes, ref cancel);

                        if (cancel) // User break the operation
                            throw new ApplicationException("User break");
                    }
                } // popenHelper
            }
            catch (Exception exc)
            {
                if (errorCallback != null)
                    errorCallback(local, remote, exc);
                // The error callback is notified and the exception is still rethrown, whereas
                // CommManager's upload stops at the callback.
                throw;
            }
            finally
            {
                // Stopping the watch in the finally block fixes the elapsed time before the speed
                // is computed.
                watch.Stop();
            }

            // Bits per millisecond, i.e. kbit/s, so 64000 bytes in 500 ms gives 1024. Under 1 ms
            // the speed stays 0.
            int speed = 0;
            if (watch.ElapsedMilliseconds > 0)
            {
                speed = totalRawBytes * 8 / (int)watch.ElapsedMilliseconds;
            }

            return speed;
        }
	}
}
