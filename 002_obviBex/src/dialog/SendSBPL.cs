/*
 * Sends one SBPL command string to one or more printers and reports the result to the
 * MBInterfaceConfig window. The channel depends on each printer's InterfaceType: LAN, USB, or
 * serial for any other value. doSendSingle sends to one printer and shows a message box itself.
 * doSendMultiple starts one thread per printer, and each thread's DoSendSBPL reports back through
 * updateMessage. When the last printer has reported, the combined errors are shown and the
 * window's cursor is reset on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace obviBex.dialog
{
    class DoSendSBPL
    {
        private ObviBexer printer;
        private SendSBPL parent;
        private string sbpl = "";

        public DoSendSBPL(ObviBexer printer, string sbpl, SendSBPL parent)
        {
            this.printer = printer;
            this.sbpl = sbpl;
            this.parent = parent;
        }

        public void doSend()
        {
            // Stays empty when the send succeeds, so only failures add text to the combined
            // report.
            string tempMessage = "";
            try
            {
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    CommonUtilities.sendSBPL(printer, sbpl, false);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    CommonUtilities.sendUSBSBPL(printer, sbpl, false);
                }
                else
                {
                    CommonUtilities.setSerialPGCommand(printer, sbpl);
                }
            }
            catch (Exception ee)
            {
                // Each failure line starts with the printer's IpAddr, so the user can tell which
                // device the error in the combined report came from.
                tempMessage += "[" + printer.IpAddr + "] Exception : " + ee.Message + "\r\n";
            }

            // Called on success and on failure alike, because the parent counts these calls to
            // know when every printer has answered.
            parent.updateMessage(tempMessage);
        }
    }

    public class SendSBPL
    {
        private ObviBexer printer;
        private int count;
        private MBInterfaceConfig parent;
        public DelegateUpdateMessage m_DelegateUpdateMessage;
        private string sbpl = "";
        private string message = "";
        /// <summary>
        /// Set only by the list constructor. updateMessage and doSendMultiple read it, so both need
        /// that constructor.
        /// </summary>
        private List<ObviBexer> printers;
        private readonly object updateLock = new object();

        public SendSBPL(List<ObviBexer> printers, string sbpl, MBInterfaceConfig parent)
        {
            this.printers = printers;
            this.sbpl = sbpl;
            this.parent = parent;
        }

        public SendSBPL(ObviBexer printer, string sbpl, MBInterfaceConfig parent)
        {
            this.printer = printer;
            this.sbpl = sbpl;
            this.parent = parent;
            m_DelegateUpdateMessage = new DelegateUpdateMessage(this.updateMessage);
        }

        /// <summary>
        /// Runs on the sending threads. The lock makes each increment of count unique, so only the
        /// call that brings count to printers.Count finds done true. With three printers, the third
        /// call sees count 3 and shows the message.
        /// </summary>
        public void updateMessage(string temp)
        {
            bool done;
            lock (updateLock)
            {
                this.message += temp;
                count++;
                done = count == printers.Count;
            }
            if (done)
            {
                // Invoke runs the cursor reset and the message on the window's UI thread, because
                // this method is called from worker threads.
                parent.Invoke(parent.m_DelegateChangeCursor, Cursors.Default);
                parent.Invoke(parent.m_DelegateShowMessage, message);
            }
        }

        public void doSendSingle()
        {
            try
            {
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    CommonUtilities.sendSBPL(printer, sbpl, false);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    CommonUtilities.sendUSBSBPL(printer, sbpl, false);
                }
                else
                {
                    CommonUtilities.setSerialPGCommand(printer, sbpl);
                }

                MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_CmdSentSuccess, obviBex.Resources.MultiLanguage.LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, obviBex.Resources.MultiLanguage.LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The cursor is reset through Invoke after either outcome, because this method can run
            // off the UI thread.
            parent.Invoke(parent.m_DelegateChangeCursor, Cursors.Default);
        }

        public void doSendMultiple()
        {
            // One thread is started per printer, so the sends run in parallel. An empty list
            // starts no thread and shows no report.
            for (int i = 0; i < printers.Count; i++)
            {
                DoSendSBPL doSend = new DoSendSBPL(printers[i], sbpl, this);
                Thread trd = new Thread(doSend.doSend);
                trd.Start();
            }
        }

    }
}
