/*
 * Holds one device's description, MAC bytes and network settings as read-only properties. The
 * constructor turns the raw address byte arrays into IPAddress objects, while the MAC stays a raw
 * array.
 */
namespace Ralnevan.Communication.Network
{
    public class ClientInfo
    {
        private string _Description;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
        }

        /// <summary>
        /// The array passed to the constructor is stored and returned as the same reference, so
        /// changes to it by any holder show through here.
        /// </summary>
        private byte[] _MAC;
        /// <summary>
        /// MAC地址
        /// </summary>
        public byte[] MAC
        {
            get { return _MAC; }
        }

        private System.Net.IPAddress _IP;
        /// <summary>
        /// IP地址
        /// </summary>
        public System.Net.IPAddress IP
        {
            get { return _IP; }
        }

        private System.Net.IPAddress _SubnetMask;
        /// <summary>
        /// 子网掩码
        /// </summary>
        public System.Net.IPAddress SubnetMask
        {
            get { return _SubnetMask; }
        }

        private System.Net.IPAddress _Gateway;
        /// <summary>
        /// 网关
        /// </summary>
        public System.Net.IPAddress Gateway
        {
            get { return _Gateway; }
        }

        public ClientInfo(string desc, byte[] mac, byte[] ip, byte[] subnetmask, byte[] gateway)
        {
            _Description = desc;
            _MAC = mac;
            // Each address array must be 4 bytes for IPv4 or 16 for IPv6. IPAddress throws on null
            // or any other length, so a bad array fails construction.
            _IP = new System.Net.IPAddress(ip);
            _SubnetMask = new System.Net.IPAddress(subnetmask);
            _Gateway = new System.Net.IPAddress(gateway);
        }
    }
}
