/*
 * Runs external programs and installer actions on the local machine: plain executables, msiexec
 * installs and uninstalls, a cleanup tool and a WMI-forced reboot. It also locates the temp log
 * directory and the assembly's own directory. The process-running methods block until the child
 * exits, unless told otherwise, and report its exit code or a success flag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using AlveFen;


namespace EvmeFen
{
    static class CFileExecuter
    {
        /// <summary>
        /// Directory of the running assembly, taken from its CodeBase URI; unescaping turns %20
        /// back into spaces.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Runs with no shell and no console window; without waiting, the result is 0 whatever the
        /// child later returns.
        /// </summary>
        static public int ExecuteFile(string sFilename, string sCmdLine, bool bWaitForExit = true)
        {
            Process proc = Process.Start(new ProcessStartInfo()
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                FileName = sFilename,
                Arguments = sCmdLine,
            });

            if (bWaitForExit)
            {
                proc.WaitForExit();
            }
            int iExitCode = bWaitForExit ? proc.ExitCode : 0;
            proc.Dispose();
            return iExitCode;
        }

        /// <summary>
        /// Logs the attempt first; a failure is logged as Critical and then swallowed.
        /// </summary>
        static public void DeleteTempFile(string sFilename)
        {
            string sLoggingMessage ="";
            try
            {
                sLoggingMessage = string.Format(Strings.DeleteFile, sFilename);
                CLogger.LogMessage(CLogger.ELogSeverity.Info, sLoggingMessage);
                System.IO.File.Delete(sFilename);
            }
            catch 
            {
                sLoggingMessage = string.Format(Strings.DeleteFileFailed, sFilename);
                CLogger.LogMessage(CLogger.ELogSeverity.Critical, sLoggingMessage);
            }
        }

        /// <summary>
        /// Blocks until msiexec ends and returns its raw exit code, for example 0 or 3010. Both
        /// paths are quoted, so they may contain spaces.
        /// </summary>
        public static int ExecuteMSI(string sFilename, string sLogfilename)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = "msiexec";
            proc.StartInfo.Arguments = "/passive /l*vx \"" + sLogfilename + "\" /i \"" + sFilename + "\"";
            proc.Start();
            proc.WaitForExit();
            int iExitCode = proc.ExitCode;
            proc.Dispose();
            return iExitCode;
        }

        /// <summary>
        /// Returns %TEMP%\Installationservice\ with a trailing backslash, creating the folder if it
        /// is missing, so callers such as SaveLogToFile can append a file name.
        /// </summary>
        public static string CreateLogDir()
        {
            string sTempDir = System.IO.Path.GetTempPath() + "Installationservice";
            if (!System.IO.Directory.Exists(sTempDir))
            {
                System.IO.Directory.CreateDirectory(sTempDir);
            }
            return sTempDir + "\\";
        }

        /// <summary>
        /// True only on exit code 0; a tool that cannot start gives false instead of throwing.
        /// </summary>
        public static bool RemoveRemainings(string sMsiZapFileName, string sGUID)
        {
            bool bReturn = false;
            try
            {
                int iExitCode = ExecuteFile(sMsiZapFileName, "T! " + sGUID, true);
                if (iExitCode == CConstantsDistributer.c_iExitSuccess)
                {
                    bReturn = true;
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Exit code 3010 also counts as failure here.
        /// </summary>
        public static bool UninstallMSI(string sGUID)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = "msiexec";
            proc.StartInfo.Arguments = "/passive /x " + sGUID;
            proc.Start();
            proc.WaitForExit();
            bool bSuccess = proc.ExitCode == CConstantsDistributer.c_iExitSuccess;
            proc.Dispose();
            return bSuccess;
        }

        public static void RebootSystem()
        {
            // Flags value 6 is forced (4) plus reboot (2); EnablePrivileges lets the call use the
            // shutdown privilege. The method is invoked on each instance returned.
            ManagementClass sysOS = new ManagementClass("Win32_OperatingSystem");
            sysOS.Get();
            sysOS.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject sysOSParams = sysOS.GetMethodParameters("Win32Shutdown");

            sysOSParams["Flags"] = "6";
            sysOSParams["Reserved"] = "0";

            foreach (ManagementObject manObj in sysOS.GetInstances())
            {
                manObj.InvokeMethod("Win32Shutdown", sysOSParams, null);
            }

        }
    }
}
