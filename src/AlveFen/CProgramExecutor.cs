using System;
using System.Diagnostics;
using System.IO;

namespace AlveFen
{
    /// <summary>
    /// Class to start a application per .exe in synchronous or asynchronous process.
    /// {Synchronously} means that an action will be on hold, until the application has finished its execution
    /// {Asynchronously} means that an action will be on hold, until the application is open.
    /// </summary>
    public class CProgramExecutor
    {
        /// <summary>
        /// Starts an application asynchronously.
        /// </summary>
        /// <param name="sErrorMessage"></param>
        /// <returns></returns>
        public bool StartApplicationAsynchronously(ref string sErrorMessage, string sWorkingPath)
        {
            bool bResult = false;
            try
            {
                if (CheckApplicationPath())
                {
                    Process process = CreateApplicationProcess(sWorkingPath);
                    // Needed for Exited to fire. The handler sets the finished flag and exit code
                    // on a thread-pool thread, so HasFinished has to be polled.
                    process.EnableRaisingEvents = true;
                    process.Exited += new EventHandler(AsynchronousProcess_Exited);
                    m_bProcessFinished = false;
                    bResult = process.Start();
                }
                else
                {
                    sErrorMessage = CConstants.c_sProgramExecutorInvalidPath;
                }
                return bResult;
            }
            catch (Exception e)
            {
                sErrorMessage = e.Message;
                return bResult;
            }
        }

        /// <summary>
        /// Starts an application synchronously.
        /// </summary>
        /// <param name="bShowWindow"></param>
        /// <param name="sErrorMessage"></param>
        /// <param name="iTimeout"></param>
        /// <returns></returns>
        public bool StartApplicationSynchronously(bool bShowWindow, ref string sErrorMessage, string sWorkingPath, int iTimeout = 0)
        {
            bool bResult = false;
            try
            {
                if (CheckApplicationPath())
                {
                    Process process = CreateApplicationProcess(sWorkingPath, bShowWindow);
                    bResult = process.Start();
                    // Redirected output is drained, so a child that writes more than the pipe
                    // buffer does not block.
                    if (!bShowWindow)
                    {
                        process.BeginOutputReadLine();
                        process.BeginErrorReadLine();
                    }
                    //wait for the process to be finished, endless if no timeout is given
                    if (iTimeout <= 0)
                    {
                        process.WaitForExit();
                        m_bProcessFinished = true;
                    }
                    else
                    {
                        m_bProcessFinished = process.WaitForExit(iTimeout);
                    }
                    if (m_bProcessFinished)
                    {
                        m_iExitCode = process.ExitCode;
                    }
                    else
                    {
                        // Still running when the timeout elapsed: no exit code, and no success.
                        sErrorMessage = CConstants.c_sProgramExecutorTimeout;
                        bResult = false;
                    }
                    process.Dispose();
                    process.Close();
                }
                else
                {
                    sErrorMessage = CConstants.c_sProgramExecutorInvalidPath;
                }
                return bResult;
            }
            catch (Exception e)
            {
                sErrorMessage = e.Message;
                return bResult;
            }
        }

        /// <summary>
        /// Returns the actual flag m_bProcessFinished.
        /// The process may be cancelled from user, so wait until m_bProcessFinished is {true}.
        /// </summary>
        /// <returns></returns>
        public bool HasFinished()
        {
            return m_bProcessFinished;
        }

        /// <summary>
        /// Returns the current exit code.
        /// </summary>
        /// <returns></returns>
        public int GetExitCode()
        {
            // Reading clears the code to 0, so a second call returns 0.
            int iBackup = m_iExitCode;
            m_iExitCode = 0;
            return iBackup;
        }

        /// <summary>
        /// Overload method - Sets the full path of the application including the application name.
        /// </summary>
        /// <param name="sFullApplicationPath"></param>
        public void SetApplicationPath(string sFullApplicationPath)
        {
            // Null or empty keeps the previous path, and the same holds for both arguments below.
            if (!string.IsNullOrEmpty(sFullApplicationPath))
            {
                m_sApplication = sFullApplicationPath;
            }
        }

        /// <summary>
        /// Overload method - Sets the full path of the application depended on two parameters.
        /// </summary>
        /// <param name="sApplicationPath"></param>
        /// <param name="sApplicationName"></param>
        public void SetApplicationPath(string sApplicationPath, string sApplicationName)
        {
            if (!string.IsNullOrEmpty(sApplicationPath) && !string.IsNullOrEmpty(sApplicationName))
            {
                m_sApplication = Path.Combine(sApplicationPath, sApplicationName);
            }
        }

        /// <summary>
        /// Overload method - Sets the array of string arguments for a call of a console application.
        /// </summary>
        /// <param name="sArgument"></param>
        public void SetArguments(string[] sArguments)
        {
            if (sArguments != null)
            {
                if (sArguments.Length > 0)
                {
                    // Joined with single spaces. Parts that contain spaces are not quoted, so they
                    // split into several arguments.
                    m_sArguments = string.Empty;
                    for (int i = 0; i < sArguments.Length; i++)
                    {
                        if (i == (sArguments.Length - 1))
                        {
                            m_sArguments += sArguments[i];
                        }
                        else
                        {
                            m_sArguments += sArguments[i];
                            m_sArguments += CConstants.c_sWhiteSpace;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overload method - Sets the string arguments (including whitespace etc. in one string) for a call of a console application.
        /// </summary>
        /// <param name="sArguments"></param>
        public void SetArguments(string sArguments)
        {
            // An empty string cannot clear arguments set earlier.
            if (!string.IsNullOrEmpty(sArguments))
            {
                m_sArguments = sArguments;
            }
        }

        /// <summary>
        /// Checks the out of core .exe file of the file path.
        /// Returns false, if the path does not exist or is not a .exe file.
        /// </summary>
        /// <returns></returns>
        private bool CheckApplicationPath()
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(m_sApplication))
            {
                // The ".exe" check is an ordinal, case-sensitive EndsWith, so "APP.EXE" is
                // rejected.
                if (m_sApplication.EndsWith(CConstants.c_sFileExtensionExe))
                {
                    if (File.Exists(m_sApplication))
                    {
                        bResult = true;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Method to create the process to start. Startup information will be revised and the prepared process will be returned.
        /// </summary>
        /// <param name="bShowWindow">{true}, if process console window should be visible</param>
        /// <param name="sWorkingPath">Set current working directory</param>
        /// <returns>Returns the prepared process to start the application</returns>
        private Process CreateApplicationProcess(string sWorkingPath, bool bShowWindow = true)
        {
            var startInfo = new ProcessStartInfo();
            startInfo.FileName = m_sApplication;
            if (!string.IsNullOrEmpty(sWorkingPath))
            {
                startInfo.WorkingDirectory = sWorkingPath;
            }

            if (!string.IsNullOrEmpty(m_sArguments))
            {
                startInfo.Arguments = m_sArguments;
            }

            if (!bShowWindow)
            {
                // Redirection requires UseShellExecute = false. StartApplicationSynchronously
                // drains the output pipes.
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;
            }
            return new Process() { StartInfo = startInfo };
        }

        /// <summary>
        /// Callback for asynchronous events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsynchronousProcess_Exited(object sender, System.EventArgs e)
        {
            m_bProcessFinished = true;
            Process pTransmit = (Process)sender;
            m_iExitCode = pTransmit.ExitCode;
            pTransmit.Dispose();
        }

        //Variables
        private int m_iExitCode = 0;

        private bool m_bProcessFinished = false;
        private string m_sApplication = string.Empty;
        private string m_sArguments = string.Empty;
    }
}
