/*
 * Gives ports an optional in-memory text log, an exclusive lock keyed by a fresh Guid, and static
 * helpers that turn a connection string into a port. WhatType strips spaces, then tries a
 * COM-style pattern, then a literal address, then host-name resolution, and CreatePort builds the
 * matching port from that result. UnLock succeeds only with the key returned by the latest Lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;

namespace Ralnevan.Communication.Ports
{
    public abstract class BasePort
    {
        public enum enumPortType { PortTypeUnknown, PortTypeLocalPort, PortTypeNetworked };
        #region Properties

        private bool _loggingEnabled;
        public bool LoggingEnabled
        {
            get { return _loggingEnabled; }
            set { _loggingEnabled = value; }
        }

        #endregion

        /// <summary>
        /// Entries are added only while LoggingEnabled is true; entries already stored stay after
        /// logging is switched off.
        /// </summary>
        private List<string> _log = new List<string>();
        protected Guid _exclusiveKey = Guid.Empty;

        #region Ctor

        protected BasePort()
        {
        }

        #endregion

        public void LogMessage(string text)
        {
            if (_loggingEnabled)
            {
                _log.Add(text);
            }
        }

        /// <summary>
        /// Joins the entries in the order they were added, each followed by a line terminator; an
        /// empty log yields an empty string.
        /// </summary>
        public string WriteLog()
        {
            var sb = new StringBuilder();

            foreach (string s in _log)
            {
                sb.AppendLine(s);
            }

            return sb.ToString();
        }

        public void ClearLog()
        {
            _log = new List<string>();
        }

        protected IPortEventSink _exclusiveClient;
        /// <summary>
        /// Each call replaces any earlier client and key without checking, so a key from an earlier
        /// Lock no longer unlocks.
        /// </summary>
        public Guid Lock(IPortEventSink client)
        {
            _exclusiveClient = client;
            _exclusiveKey = Guid.NewGuid();
            return _exclusiveKey;
        }

        /// <summary>
        /// Throws ArgumentException unless key equals the key from the latest Lock; on success both
        /// the key and the client are cleared.
        /// </summary>
        public void UnLock(Guid key)
        {
            if (!_exclusiveKey.Equals(key))
            {
                throw new ArgumentException("Error in key data");
            }
            _exclusiveKey = Guid.Empty;
            _exclusiveClient = null;
        }

        
        /// <summary>
        /// addressOrName must not be null, since Replace is called on it. Example: "COM 3:" becomes
        /// "COM3:", which matches regardless of case and is a local port.
        /// </summary>
        public static enumPortType WhatType(string addressOrName)
        {
            addressOrName = addressOrName.Replace(" ", "");

            // com<number>
            // com<number>: 
            //  must start as com<number>
            //  must end with ':'
            //
            const string comRegExPattern = @"\bcom\d+:*\b";
            Match m = Regex.Match(addressOrName, comRegExPattern, RegexOptions.IgnoreCase);

            if (m.Success)
            {
                return enumPortType.PortTypeLocalPort;
            }
            else if (TcpPort.IsValidAddress(addressOrName))
            {
                return enumPortType.PortTypeNetworked;
            }
            else if (TcpPort.ResolveHostName(addressOrName) != IPAddress.None)
            {
                return enumPortType.PortTypeNetworked;
            }
            return enumPortType.PortTypeUnknown;
        }


        /// <summary>
        /// Returns null for an unknown type or when port construction throws, so callers must check
        /// for null.
        /// </summary>
        public static IPort CreatePort(string connStr)
        {
            IPort port = null;
            
            
            try
            {
                switch (WhatType(connStr))
                {
                    case enumPortType.PortTypeLocalPort:
                        port = new SerialPort(connStr);
                        break;
                    case enumPortType.PortTypeNetworked:
                        string hostname = null;
                        int portNum = 0;
                        // If the string yields both a host name and a port number, both are used;
                        // otherwise the whole string goes to the single-argument constructor.
                        if (TcpPort.TryParseConnectionString(connStr, out hostname, out portNum))
                        {
                            port = new TcpPort(hostname, portNum);
                        }
                        else
                        {
                            port = new TcpPort(connStr);
                        }
                        break;
                }
            }
            // Bury exceptions -- no way to detect werid addresses
            //  until timeout exception on a lower layer.
            catch (Exception)
            {
            }
            return port;
        }
    }
}
