using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralnevan.Communication.Protocol;
using Ralnevan.Communication.ScriptedCommands;
using Ralnevan.Communication.Ports;
using System.Text.RegularExpressions;
using System.Diagnostics;


namespace Ralnevan.Communication
{
    /// <summary>
    /// Uses protocol classes and scripted commands to read a file from the target given the
    /// path on the target and a local path where the file will be written.
    /// </summary>
    public class Download : ITask, IProgressInfo 
    {
        /// <summary>
        /// Reads a remote file in chunks and writes it to a local file, reporting progress and
        /// honouring a cancel request.
        /// </summary>
        private string _remotePath;
        private string _localPath;
        private IPort _port;

        /// <summary>
        /// Download a file from the target to a local file.  Any existing local file
        /// with the same name is replaced.
        /// </summary>
        /// <param name="remotePath"></param>
        /// <param name="localPath"></param>
        /// <param name="port"></param>
        public Download(string remotePath, string localPath, IPort port)
        {
            _remotePath = remotePath;
            _localPath = localPath;
            _port = port;
        }

        #region ITask Members

        public void Start()
        {
            // No error callback is passed, so failures only surface as the rethrown exception.
            DownloadFile(_localPath, _remotePath, _port, null, null);
        }

        #endregion

        #region IProgressInfo Members

        public void Start(CommManager.ProgressCallback progressCallback)
        {
            DownloadFile(_localPath, _remotePath, _port, progressCallback, null);
        }

        #endregion


        /// <summary>
        /// Implements a Download of a file from the radio to the PC.
        /// </summary>
        /// <param name="local"></param>
        /// <param name="remote"></param>
        /// <param name="port"></param>
        /// <param name="progressCallback"></param>
        /// <param name="errorCallback"></param>
        /// <returns>An int denoting average transfer speed in kbps.</returns>
        private int DownloadFile(string local, string remote, IPort port, CommManager.ProgressCallback progressCallback, 
            CommManager.ErrorCallback errorCallback)
        {
            int averageSpeedInKbps = 0;
            bool cancelOperation = false;
            int totalLen = 0;
            
            Stopwatch swReads = new Stopwatch();
            List<Transaction> reqS = new List<Transaction>();
            
            // The actual length is 996 bytes -+ 1 to make the next lines easier to read and write
            //  for calculating chunks to read in the loop below.  It's -1 because fo the extra byte 
            //  location needed for the '-' char that indictates a failed transaction.
            //  Use this same size for writing chunks of a file as well.
            int maxRead = Message.DataMaxLength - 1;


            try
            {
                using (PortOpenHelper helper = new PortOpenHelper(port))
                {                                        
                    // The reads begin just after the file is opened.
                    Stopwatch swGetFileLen = new Stopwatch();
                    swGetFileLen.Start();
                    
                    totalLen = 0;
                    // Go and get the file info for this remote file (name and length).
                    Transaction t = new Transaction(new Message(Message.enumCommand.cmdLuaExecute, 
                        new GetFileInfo(String.Format("'{0}'", (remote ?? "").Replace("\\", "\\\\").Replace("'", "\\'"))).ToString()));
                    t.Execute(_port);

                    // Parse the file info into size in bytes to calculate how many reads 
                    //  are needed.
                    if (t.Success)
                    {
                        string replyResult = t.Reply;
                        // The reply is expected to hold a date, a time and then the size in bytes;
                        // the third group is the length.
                        Match mParse = Regex.Match(replyResult, @"(\d+/\d+/\d+)\s+(\d+:\d+:\d+)\s+(\d+)");
                        if (!mParse.Success)
                        {
                            throw new CommunicationException("Missing remote file length.");
                        }
                        totalLen = int.Parse(mParse.Groups[3].Value);
                    }
                    else
                    {
                        // A failed info transaction is reported as an error and no local file
                        // is written.
                        throw new CommunicationException("Failed to get remote file info.");
                    }
                    swGetFileLen.Stop();


                    // Don't count the getFileInfo request in the overall time.
                    if (progressCallback != null)
                    {
                        // A negative value tells the callback the total size before any bytes
                        // arrive; e.g. a 2000 byte file reports -2000.
                        progressCallback(totalLen * -1, ref cancelOperation);
                    }


                    // Send a File Open command for the remote file in FileMode.Read.  This
                    //  will permit subsequent File Reads to obtain bytes from the remote.
                    reqS.Add(new Transaction(Message.CommandFileOpen(remote, Message.enumFileMode.Read_FileMode)));


                    // Keep adding read commands to the Transaction list until loop has 
                    //  given a Transaction to read all contents of remote file.
                    int bytesRead = 0;
                    while(bytesRead < totalLen)
                    {
                        // Example: 2000 bytes gives reads of 996, 996 and 8.
                        int readDelta = ((maxRead) < (totalLen - bytesRead)) ? (maxRead) : (totalLen - bytesRead);
                        // Handle -1 refers to the file opened by the FileOpen transaction queued
                        // before these reads.
                        reqS.Add(new Transaction(Message.CommandFileRead(-1, readDelta)));
                        bytesRead += readDelta;
                    }


                    // Add a File Close command to the Transaction list to close the remote file.
                    reqS.Add(new Transaction(Message.CommandFileClose(-1)));


                    // Delete and existing file under the same name as the local save name.
                    if (File.Exists(local))
                    {
                        // The local file is removed before opening with CreateNew, which would
                        // otherwise throw if it exists.
                        File.Delete(local);
                    }

                    // Open or create the local file and start to accumulate bytes from the file Read responses.
                    //  Notify the user that the transfer is complete after all of the responses are received.
                    using (FileStream fs = File.Open(local, FileMode.CreateNew, FileAccess.Write))
                    {
                        int bytesWritten = 0;

                        // Executre each remote transaction and save bytes that are obtained
                        //  from responses to File Read requests.
                        swReads.Start();
                        foreach (Transaction trans in reqS)
                        {
                            trans.Execute(port);

                            // build file with raw bytes.
                            if (trans.Success)
                            {
                                if (trans.ReplyCmd == Message.enumCommand.cmdFileRead)
                                {
                                    Byte[] tempData = trans.ReplyBytes;
                                    fs.Write(tempData, 0, tempData.Length);
                                    bytesWritten += tempData.Length;
                                }
                            }
                            else
                            {
                                // The first failing transaction stops the transfer; later reads
                                // and the close are not sent.
                                throw trans.Exception;
                            }
                            // signal progress event
                            if (progressCallback != null)
                            {
                                // Progress is reported after every transaction, including open and
                                // close, as the running byte count.
                                progressCallback(bytesWritten, ref cancelOperation);
                            }

                            if (cancelOperation)
                            {
                                // Cancelling leaves the remote file open because the queued close
                                // is skipped; the partial local file remains.
                                throw new ApplicationException("User break");
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                if (errorCallback != null)
                {
                    errorCallback(local, remote, ex);
                }
                // The error callback runs first and then the original exception is rethrown
                // unchanged.
                throw;
            }
            finally
            {
                swReads.Stop();
            }
            if (swReads.ElapsedMilliseconds > 0)
            {
                // Bits divided by milliseconds gives kilobits per second; e.g. 2000 bytes in 100
                // ms is 160. The 8L keeps the product in long range.
                averageSpeedInKbps = (int)((totalLen * 8L) / swReads.ElapsedMilliseconds);
            }

            return averageSpeedInKbps;
        }
    }
}
