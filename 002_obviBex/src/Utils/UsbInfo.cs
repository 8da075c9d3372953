/*
 * Holds a USB port's display name, port id and USB2LPT flag, all set at construction and exposed
 * read-only. ToString returns the name, so list controls that show objects through ToString
 * display it.
 */
using System;

namespace obviBex.Utils
{
    class UsbInfo
    {
        private bool isUSB2LPT;
        private String uname = "", uportid = "";

        /// <summary>
        /// The USB2LPT flag defaults to false with this constructor.
        /// </summary>
        public UsbInfo(String name, String portid)
        {
            uname = name;
            uportid = portid;
            this.isUSB2LPT = false;
        }

        public UsbInfo(String name, String portid, bool isusb2lpt)
        {
            uname = name;
            uportid = portid;
            this.isUSB2LPT = isusb2lpt;
        }

        public bool IsUSB2LPT
        {
            get { return isUSB2LPT; }
        }

        public string Name
        {
            get { return uname; }
        }
        public string PortID
        {
            get { return uportid; }
        }

        public override string ToString()
        {
            return uname;
        }
    }
}
