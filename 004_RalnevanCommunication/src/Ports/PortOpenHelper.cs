/*
 * Opens the given port for a using block if it is closed, and Dispose closes it only when this
 * helper opened it, so a port that was already open stays open.
 */
#region
using System;
#endregion
namespace Ralnevan.Communication.Ports
{
    public class PortOpenHelper : IDisposable
    {
        #region parameters
        private bool _portHasBeenOpened;
        private IPort _port;
        #endregion
        #region constructors
        public PortOpenHelper(IPort port)
        {
            if (port == null) throw new ArgumentException("Port object is null");
            _port = port;
            if (!_port.IsOpen)
            {
                _port.Open();
                // Records that this helper owns the open, which Dispose checks.
                _portHasBeenOpened = true;
            }
        }
        #endregion
        #region IDisposable Members
        public void Dispose()
        {
            if (this._portHasBeenOpened == true)
                this._port.Close();
        }
        #endregion
    }
}
