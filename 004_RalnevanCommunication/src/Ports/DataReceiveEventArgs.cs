/*
 * Carries received bytes to event handlers, storing the passed array without copying it.
 */
using System;

namespace Ralnevan.Communication.Ports
{
    public class DataReceiveEventArgs : EventArgs
    {
        public byte[] Data;

        public DataReceiveEventArgs(byte[] data)
        {
            this.Data = data;
        }
    }
}
