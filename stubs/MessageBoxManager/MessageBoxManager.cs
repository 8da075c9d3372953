// Stands in for the outside MessageBoxManager class (the well-known MessageBox button relabeller).
// On Windows it hooks the thread's windows (SetWindowsHookEx) and renames the buttons of each
// message box as it opens. Under Mono there is no such hook: while registered, it renames the
// buttons of the open message box form each time the UI thread goes idle. It never throws.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "&OK";
        public static string Cancel = "&Cancel";
        public static string Abort = "&Abort";
        public static string Retry = "&Retry";
        public static string Ignore = "&Ignore";
        public static string Yes = "&Yes";
        public static string No = "&No";

        private static readonly bool onWindows =
            Type.GetType("Mono.Runtime") == null && Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static bool registered;

        public static void Register()
        {
            if (registered) return;
            try
            {
                if (onWindows)
                {
                    hookProc = new HookProc(MessageBoxHookProc);
                    hHook = SetWindowsHookEx(WH_CALLWNDPROCRET, hookProc, IntPtr.Zero, GetCurrentThreadId());
                    registered = hHook != IntPtr.Zero;
                }
                else
                {
                    Application.Idle += OnIdle;
                    registered = true;
                }
            }
            catch (Exception)
            {
                registered = false;
            }
        }

        public static void Unregister()
        {
            if (!registered) return;
            try
            {
                if (onWindows)
                {
                    UnhookWindowsHookEx(hHook);
                    hHook = IntPtr.Zero;
                    hookProc = null;
                }
                else
                {
                    Application.Idle -= OnIdle;
                }
            }
            catch (Exception)
            {
            }
            registered = false;
        }

        // ---- Mono: rename the buttons of the message box form that is open (Mono names them in English).
        private static void OnIdle(object sender, EventArgs e)
        {
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm" || "relabelled".Equals(f.Tag)) continue;
                    f.Tag = "relabelled";
                    foreach (Control c in f.Controls)
                    {
                        if (!(c is Button)) continue;
                        string caption = CaptionFor(c.Text.Replace("&", ""));
                        if (caption != null) c.Text = caption;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static string CaptionFor(string english)
        {
            switch (english)
            {
                case "OK": return OK;
                case "Cancel": return Cancel;
                case "Abort": return Abort;
                case "Retry": return Retry;
                case "Ignore": return Ignore;
                case "Yes": return Yes;
                case "No": return No;
                default: return null;
            }
        }

        // ---- Windows: WH_CALLWNDPROCRET hook that renames the buttons on WM_INITDIALOG of a "#32770" dialog.
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);
        private delegate bool EnumChildProc(IntPtr hWnd, IntPtr lParam);

        private const int WH_CALLWNDPROCRET = 12;
        private const int WM_INITDIALOG = 0x0110;
        private const int MBOK = 1, MBCancel = 2, MBAbort = 3, MBRetry = 4, MBIgnore = 5, MBYes = 6, MBNo = 7;

        [StructLayout(LayoutKind.Sequential)]
        private struct CWPRETSTRUCT
        {
            public IntPtr lResult;
            public IntPtr lParam;
            public IntPtr wParam;
            public uint message;
            public IntPtr hwnd;
        }

        private static HookProc hookProc;
        private static readonly EnumChildProc enumProc = new EnumChildProc(MessageBoxEnumProc);
        private static IntPtr hHook = IntPtr.Zero;
        private static int buttonCount;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);
        [DllImport("user32.dll")]
        private static extern int UnhookWindowsHookEx(IntPtr idHook);
        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildProc lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SetWindowText(IntPtr hWnd, string lpString);
        [DllImport("user32.dll")]
        private static extern int GetDlgCtrlID(IntPtr hwndCtl);
        [DllImport("user32.dll")]
        private static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);
        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();

        private static IntPtr MessageBoxHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode < 0)
                return CallNextHookEx(hHook, nCode, wParam, lParam);

            CWPRETSTRUCT msg = (CWPRETSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPRETSTRUCT));
            IntPtr hook = hHook;
            if (msg.message == WM_INITDIALOG)
            {
                StringBuilder className = new StringBuilder(10);
                GetClassName(msg.hwnd, className, className.Capacity);
                if (className.ToString() == "#32770")
                {
                    buttonCount = 0;
                    EnumChildWindows(msg.hwnd, enumProc, IntPtr.Zero);
                    // A lone OK button carries the Cancel id.
                    if (buttonCount == 1)
                    {
                        IntPtr h = GetDlgItem(msg.hwnd, MBCancel);
                        if (h != IntPtr.Zero) SetWindowText(h, OK);
                    }
                }
            }
            return CallNextHookEx(hook, nCode, wParam, lParam);
        }

        private static bool MessageBoxEnumProc(IntPtr hWnd, IntPtr lParam)
        {
            StringBuilder className = new StringBuilder(10);
            GetClassName(hWnd, className, className.Capacity);
            if (className.ToString() == "Button")
            {
                switch (GetDlgCtrlID(hWnd))
                {
                    case MBOK: SetWindowText(hWnd, OK); break;
                    case MBCancel: SetWindowText(hWnd, Cancel); break;
                    case MBAbort: SetWindowText(hWnd, Abort); break;
                    case MBRetry: SetWindowText(hWnd, Retry); break;
                    case MBIgnore: SetWindowText(hWnd, Ignore); break;
                    case MBYes: SetWindowText(hWnd, Yes); break;
                    case MBNo: SetWindowText(hWnd, No); break;
                }
                buttonCount++;
            }
            return true;
        }
    }
}
