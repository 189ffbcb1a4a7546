using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlveFen
{
    public class ProcessHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Sets the focus to an external process in front of this one.
        /// </summary>
        /// <param name="strProcessName"></param>
        public static void SetFocusToExternalApp(string strProcessName)
        {
            // Only the first process found with the name is used; the name is given without
            // ".exe".
            Process[] aProcesses = Process.GetProcessesByName(strProcessName);
            if (aProcesses.Length > 0)
            {
                //short sleep before bringing the window to the front.
                IntPtr pHandleProcess = aProcesses[0].MainWindowHandle;
                // Reads the handle before sleeping. A process without a visible main window gives
                // IntPtr.Zero, which is passed through as is.
                Thread.Sleep(100);
                SetForegroundWindow(pHandleProcess);
            }
            foreach (Process process in aProcesses)
            {
                process.Dispose();
            }
        }
    }
}
