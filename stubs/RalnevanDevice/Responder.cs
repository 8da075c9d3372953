// Stand-in for the printer's answer to discovery on UDP port 19541:
// - the network scan of Ralnevan.Communication.Network.ClientScanner: request 01 4C 41 ("\x01LA"),
//   answered with the 59-byte record (MAC at 1, IPv4 at 8, mask at 13, gateway at 18, name at 23, 32 bytes);
// - the print-server search of stubs/jccapi32 (JCCAPI32.DLL stand-in): request 01 50 53 ("\x01PS"),
//   answered with one 62-byte JCSearchResult record (MAC, IP, IP, PSName 32, PSType 16).
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace RalnevanDevice
{
    public class Responder
    {
        readonly IPAddress ip;
        readonly string name, type;
        readonly byte[] mac;

        public Responder(IPAddress ip, string name, string type, string mac)
        {
            this.ip = ip; this.name = name; this.type = type;
            this.mac = mac.Split(':', '-').Select(x => Convert.ToByte(x, 16)).ToArray();
        }

        static byte[] Text(string s, int n)
        {
            byte[] b = new byte[n];
            Encoding.ASCII.GetBytes(s, 0, Math.Min(s.Length, n), b, 0);
            return b;
        }

        public void Serve()
        {
            // Other stand-in printers may answer discovery on the same port: share it.
            UdpClient udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 19541));
            Console.WriteLine("Discovery answers on UDP 19541 for {0} ({1})", ip, name);
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] q = udp.Receive(ref from);
                string req = Encoding.ASCII.GetString(q);
                byte[] a = null;
                if (req == "\x01LA")
                {
                    a = new byte[59];
                    mac.CopyTo(a, 1);
                    ip.GetAddressBytes().CopyTo(a, 8);
                    new byte[] { 255, 0, 0, 0 }.CopyTo(a, 13);
                    ip.GetAddressBytes().CopyTo(a, 18);
                    Text(name, 32).CopyTo(a, 23);
                }
                else if (req == "\x01PS")
                {
                    a = mac.Concat(ip.GetAddressBytes()).Concat(ip.GetAddressBytes()).Concat(Text(name, 32)).Concat(Text(type, 16)).ToArray();
                }
                if (a != null) udp.Send(a, a.Length, from);
            }
        }
    }
}
