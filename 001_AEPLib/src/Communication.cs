/*
 * Lets a host application find printers and push an update package to one. SearchNetwork scans the
 * LAN around a local address and returns the IPs of the clients it finds, while GetUSBPrinters
 * lists serial port names. SendPackage builds a port from a connection string and checks free
 * flash space. It then writes an empty lock file and polls until the printer removes it, uploads
 * the package, and sends a Lua script that installs it and reboots. Upload progress reaches
 * OnProgress subscribers through Progress_Callback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Net;
using System.Threading;
using System.Diagnostics;

//Use our assemblies
using Ralnevan.Communication;
using Ralnevan.Communication.Protocol;
using Ralnevan.Communication.Ports;
using Ralnevan.Communication.Network;

namespace AEPLib
{
    public class Communication
    {
        /// <summary>
        /// The cancel flag is passed by reference, so a handler's change reaches the code that
        /// raised the event.
        /// </summary>
        public delegate void ProgressDelegate(int value, ref bool cancel);

        /// <summary>
        /// The explicit accessors add handlers to and remove them from the private _OnProgress
        /// delegate, which Progress_Callback invokes.
        /// </summary>
        public event ProgressDelegate OnProgress
        {
            add
            {
                this._OnProgress += value;
            }
            remove
            {
                this._OnProgress -= value;
            }
        }

        /// <summary>
        /// Registered once per AppDomain, before any Ralnevan type is used, so the embedded Ralnevan
        /// assemblies can be resolved when AEPLib is shipped without those DLLs beside it.
        /// </summary>
        static Communication()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// The method returns null for an unrecognised name or a missing resource, so the load
        /// fails as it would without this handler.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The Network check must stay before the plain "Ralnevan.Communication" check, because that
            // shorter prefix also matches the Network assembly name and would load the wrong
            // resource.
            if (args.Name.StartsWith("Ralnevan.Communication.Network"))
            {
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AEPLib.Ralnevan.Communication.Network.dll");
                if (stream == null) return null;
                // The resource is read into memory and loaded from bytes, so no DLL file needs to
                // exist on disk.
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                return Assembly.Load(buffer);
            }
            else if (args.Name.StartsWith("Ralnevan.Communication"))
            {
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AEPLib.Ralnevan.Communication.dll");
                if (stream == null) return null;
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                return Assembly.Load(buffer);
            }
            else if (args.Name.StartsWith("Ralnevan.Utils"))
            {
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AEPLib.Ralnevan.Utils.dll");
                if (stream == null) return null;
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                return Assembly.Load(buffer);
            }

            return null;
        }
        
        /// <summary>
        /// This is the printer-side path of the empty file that SendPackage uses as a handshake
        /// with the printer application.
        /// </summary>
        private const string SA_LOCK_FILE = "/tmp/lock";
        private ProgressDelegate _OnProgress;

        public Communication()
        {

        }

        public string[] SearchNetwork(string localhost, int timeout)
        {
            return this.SearchLAN(localhost, timeout);
        }

        /// <summary>
        /// Each scan result is reduced to its IP string, and an empty scan gives an empty array.
        /// IPAddress.Parse throws a FormatException if localhost is not a valid address.
        /// </summary>
        private string[] SearchLAN(string localhost, int timeout)
        {
            var infos = ClientScanner.Scan(IPAddress.Parse(localhost), timeout);
            var result = new List<string>(infos.Count);

            foreach (var info in infos)
            {
                result.Add(info.IP.ToString());
            }

            return result.ToArray();
        }

        /// <summary>
        /// The returned names, such as COM3, can be passed as the port argument of SendPackage.
        /// </summary>
        public string[] GetUSBPrinters()
        {
            var result = Ralnevan.Communication.Ports.SerialPort.GetPortNames();
            return result;
        }

        /// <summary>
        /// This method is passed to TransferFile as the progress hook. With no subscribers it does
        /// nothing and leaves cancel unchanged.
        /// </summary>
        private void Progress_Callback(int value, ref Boolean cancel)
        {
            if (_OnProgress != null)
            {
                _OnProgress.Invoke(value, ref cancel);
            }
        }

        public void SendPackage(string port, string filename)
        {
            CommManager comm = null;
            StringBuilder sb;

            //Sends a package to the printer.
            try
            {
                // 'port' format: "COM1" | "tcp://10.1.99.99" | "tcp://[::1]" | "tcp://printer.example.com" (see https://msdn.microsoft.com/en-us/library/system.uri.-ctor(v=vs.110).aspx)
                var p = BasePort.CreatePort(port);
                // CreatePort returns null for a string it cannot map to a port, and that case is
                // turned into an exception before any I/O.
                if (p == null)
                {
                    throw new Exception("Could not create a port from the specified port. Port: " + port);
                }
                comm = new CommManager(p);
                using (var portOpenHelper = new PortOpenHelper(p))
                {
                    // Check if enough memory is available
                    var packageInfo = new FileInfo(filename);

                    // Free returns -1 when the query fails, so the query is tried once more. The
                    // package must be strictly smaller than the free space: a 1000-byte package
                    // with 1000 bytes free is rejected.
                    int free = comm.Free("/ffs");
                    if (free == -1)
                        free = comm.Free("/ffs");
                    if (free == -1)
                        throw new CommunicationException("Could not retrieve free memory from the printer.");
                    if (packageInfo.Length >= free)
                        throw new ApplicationException("There is not enough free memory on the printer.");

                    // The loop below waits until the printer side deletes this empty file.
                    var lockFile = new byte[0];
                    comm.TransferFile(new CommManager.TransferParameters(lockFile, SA_LOCK_FILE), null);

                    // Wait until the printer application is ready to receive the update package.
                    var swTimeout = new Stopwatch();
                    swTimeout.Start();
                    // The loop sleeps 500 ms before each FileExists check, so the first check
                    // happens after half a second. The busy error comes after a little over 10
                    // seconds, about 20 polls.
                    do 
                    { 
                        Thread.Sleep(500);

                        if (swTimeout.ElapsedMilliseconds > 10000)
                        {
                            throw new ApplicationException("Printer application seem to be busy. Please go to the printer main menu and try again.");
                        }

                    } while (comm.FileExists(SA_LOCK_FILE));
                    swTimeout.Stop();
                    swTimeout = null;

                    // The package goes to a fixed path, which the script below installs from and
                    // then removes.
                    comm.TransferFile(new CommManager.TransferParameters(packageInfo, "/ffs/install.pkg"), Progress_Callback);

                    // The Lua script blanks row r (from display.size) across c columns, upgrades
                    // from the package, deletes it, plays a tone and reboots.
                    sb = new StringBuilder();
                    sb.AppendLine("r,c = display.size()");
                    sb.AppendLine("display.pos(r,1)");
                    sb.AppendLine("display.setText(string.rep(' ',c))");
                    sb.AppendLine("system.upgrade( '/ffs/install.pkg' )");
                    sb.AppendLine("fs.remove( '/ffs/install.pkg' ) ");
                    sb.AppendLine("system.sound(500,0)");
                    sb.AppendLine("system.reboot(1)");

                    comm.PortObject.Send((byte[])Message.CommandLuaExecute(sb.ToString()));

                    comm.PortObject.Close();
                }
            }
            catch (Exception Err)
            {
                // If CommManager was created, its port is closed before the exception is rethrown
                // to the caller.
                if (comm != null)
                    comm.PortObject.Close();
                throw Err;
            }
        }
    }

}
