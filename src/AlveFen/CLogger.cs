using System;
using System.IO;
using System.Threading;

namespace AlveFen
{
    /// <summary>
    /// Logging class using to save messages per step into a .txt file.
    /// </summary>
    public static class CLogger
    {
        public enum ELogSeverity
        {
            Info,
            Warning,
            Error,
            Critical
        }

        // Filename with messages.
        private static string m_sLogFileName = "logging.txt";

        private const string c_sBackupPrefix = "backup";
        private static Mutex m_oMutex;

        /// <summary>
        /// Returns the currently used filename (plus path)
        /// </summary>
        /// <returns></returns>

        public static string GetFileName()
        {
            return m_sLogFileName;
        }

        /// <summary>
        /// Set a new filename (plus path) to be the current one to be used
        /// </summary>
        /// <param name="sFilename"></param>
        public static void SetFileName(string sFilename)
        {
            m_sLogFileName = sFilename;
        }

        /// <summary>
        /// Try to create a backup file for the current file name by making a copy with the same path and the same file name with the backup prefix. If the file already exists, delete it first. After copying the file, delete the original one.
        /// </summary>
        public static void CreateBackupFile()
        {
            if (File.Exists(m_sLogFileName))
            {
                // The prefix is appended after the name, extension included, for example
                // "logging.txt" becomes "logging.txtbackup".
                string sBackupLogFileName = m_sLogFileName + c_sBackupPrefix;
                if (File.Exists(sBackupLogFileName))
                {
                    File.Delete(sBackupLogFileName);
                }
                File.Copy(m_sLogFileName, sBackupLogFileName);
                File.Delete(m_sLogFileName);
            }
        }

        /// <summary>
        /// Add a 'begin tag' to the log file that indicates the current session / task
        /// </summary>
        public static void WriteHeaderForSession()
        {
            // Unlike LogMessage, this write does not take the mutex and is not guarded, so an
            // unavailable file throws to the caller.
            using (StreamWriter sw = new StreamWriter(m_sLogFileName, true))
            {
                sw.WriteLine("-----------------------------------------------------------------------------------------------");
                sw.WriteLine(" Taltelor Device Installer ");
                sw.WriteLine(" Installation on: " + DateTime.Now.ToString());
                sw.WriteLine("-----------------------------------------------------------------------------------------------");
                sw.Close();
            }
        }

        //Write down the message, so its easier to debug while checking the status by the customer
        public static void LogMessage(ELogSeverity eLogSeverity, string sMessage)
        {
            string sSeveritySign = string.Empty;
            switch (eLogSeverity)
            {
                case ELogSeverity.Error:
                    // Messages that already start with "Error" in any case get no second label.
                    if (!sMessage.StartsWith("Error", StringComparison.CurrentCultureIgnoreCase))
                    {
                        sSeveritySign = "Error: ";
                    }
                    break;

                case ELogSeverity.Info:
                    sSeveritySign = "Info: ";
                    break;

                case ELogSeverity.Warning:
                    sSeveritySign = "Warning: ";
                    break;

                case ELogSeverity.Critical:
                    sSeveritySign = "Critical: ";
                    break;

                default:
                    sSeveritySign = "Unknown: ";
                    break;
            }
            try
            {
                CreateMutexOrUseExisting();
                // Waits at most 100 ms and then writes even without the mutex, so writes are only
                // serialised on a best-effort basis.
                bool bMutexAcquired = m_oMutex.WaitOne(100);
                try
                {
                    using (StreamWriter sw = new StreamWriter(m_sLogFileName, true))
                    {
                        sw.WriteLine(sSeveritySign + sMessage);
                        sw.Close();
                    }
                }
                finally
                {
                    // Released only when it was acquired by the wait, since releasing a mutex this
                    // thread does not own throws.
                    if (bMutexAcquired)
                    {
                        m_oMutex.ReleaseMutex();
                    }
                }
            }
            catch
            {
                //Log file is just not available, write nothing to the log, just go on.
            }
        }

        /// <summary>
        /// Assign the Mutex to this class, or use an existing one - ensures that multiple instances of the application write to the same log file,
        /// instead of writing to their own .log file.
        /// </summary>
        private static void CreateMutexOrUseExisting()
        {
            // A named Mutex is system-wide within the session, so processes using the same name
            // share it.
            string sMutexName = "TaltelorInstallerMutex";
            if (m_oMutex != null)
            {
                return;
            }
            try
            {
                m_oMutex = Mutex.OpenExisting(sMutexName);
            }
            catch
            {
                // Created without initial ownership; the WaitOne that follows takes it for the write.
                m_oMutex = new Mutex(false, sMutexName);
            }
        }
    }
}
