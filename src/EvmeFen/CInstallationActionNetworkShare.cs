/*
 * Installs an image that the device reads directly from a network share, so no file data crosses
 * the connection. The constructor connects to the service port. DoBeforeInstallation checks the
 * service version and then has the device test the share credentials. DoInstallCurrentPakets
 * starts the recovery environment with the share path and reboots only if that command returns 0.
 * Replies are read as 20 bytes from the shared m_oStream, and connection errors go through
 * HandleException, which closes the connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;

using Microsoft.Win32;
using AlveFen;

namespace EvmeFen
{
    class CInstallationActionNetworkShare : IInstallationAction
    {
        private const int c_iDefaultResultLength = 20;
        private TcpClient m_oTcpClient;
        private string m_sDeviceAddress;

        private NetworkStream m_oStream;

        /// <summary>
        /// A failed connect here is not retried. HandleException either aborts or rethrows, and
        /// either way the constructor throws.
        /// </summary>
        public CInstallationActionNetworkShare(eInstallationType eInstallType, string sDeviceAddress, CDataModelImageDistributor oDataModelImage)
            : base(eInstallType, oDataModelImage)
        {
            m_sDeviceAddress = sDeviceAddress;
            m_oInstallationReporter.SetCurrentDevice(sDeviceAddress);

            {
                /// Start a tcp connection with the given device.
                string sTempText = CLanguageString.Get(Strings.StartConnectToDevice);
                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.RemoteConnecting);

                try
                {
                    m_oTcpClient = new TcpClient();
                    m_oTcpClient.Connect(sDeviceAddress, CConstantsDistributer.c_iObtatoServicePort);

                    m_oStream = m_oTcpClient.GetStream();
                }
                catch (Exception oX)
                {
                    // If the connect fails here, the stream does not exist yet.
                    HandleException(oX);
                }

                // Reached only after a successful connect, since HandleException always throws.
                m_oInstallationReporter.SetCurrentDevice(sDeviceAddress);
            }
        }


        public void AbortAndLog(string sMessage, eInstallationState eState = eInstallationState.InstallationError)
        {
            try
            {
                ExecuteCommandLogfile(CCommandHandler.CreateBasicCommand(eCommandType.Log).ToArray());
            }
            catch
            {
            }

            m_oInstallationReporter.ReportAbort(sMessage, eState);
        }


        override public void DoCheckPrecondicitions()
        {
        }

        /// <summary>
        /// Marks the installation as started and reports the remote viewer message at 10 percent
        /// through the int overload. No command is sent to the device in this step.
        /// </summary>
        override public void DoBeforeDeInstallation()
        {
            int iStartPercent = 0;
            string str = string.Empty;

            m_oInstallationReporter.SetCurrentState(eInstallationState.InstallationStarted);

            str = String.Format(CLanguageString.Get(Strings.StartingRemoteViewer), CConstantsDistributer.c_sCustomRemoteViewer);
            m_oInstallationReporter.ReportProgress(str, iStartPercent + 10);
        }

        override public void DoUpdateTools()
        {
        }

        override public void DoRemoveCurrentPakets()
        {
        }

        /// <summary>
        /// Returns 0 when the version is accepted and the device can log on to the share with the
        /// stored credentials. A VerifyService result of 1 or 2 is reported as unsupported either
        /// way.
        /// </summary>
        override public uint DoBeforeInstallation()
        {
            CServiceVerifier oServiceVerifier = new CServiceVerifier();
            uint uiReturn = 1;

            uiReturn = oServiceVerifier.VerifyService(m_oStream);

            if (uiReturn == 0)
            {
                // The share is passed without its trailing slash, and the reply wait is 50000. On
                // failure the code is reported twice: first as ExecuteCmdError inside the call,
                // then as Windows error text below.
                uiReturn = ExecuteCommandWithResultCode(CCommandHandler.CheckNetworkLogin(m_oDataModelImage.GetNetworkUserName(), m_oDataModelImage.GetNetworkPassword(), m_oDataModelImage.GetNetworkShareWithoutSlashAtEnd()), false, 50000);

                if (uiReturn != 0)
                {
                    string sEntireTextTemp = (new Win32Exception((int)uiReturn)).Message;

                    m_oInstallationReporter.ReportProgress(sEntireTextTemp, eInstallationState.ServiceNotSupported);
                }
            }
            else
            {
                string sEntireTextTemp = CLanguageString.Get(Strings.ServiceNotSupported);

                m_oInstallationReporter.ReportProgress(sEntireTextTemp, eInstallationState.ServiceNotSupported);
            }

            return (uiReturn);
        }

        /// <summary>
        /// The recovery environment command gets true and its reply is awaited with 10000. The
        /// reboot is sent only when that code is 0, so a nonzero code leaves the device running.
        /// </summary>
        override public void DoInstallCurrentPakets()
        {
            string sTemp = string.Empty;

            if ((m_eInstallType == eInstallationType.InstallStandard) || (m_eInstallType == eInstallationType.InstallUpdate))
            {
                sTemp = CLanguageString.Get(Strings.StartInstallComponent);

                m_oInstallationReporter.ReportProgress(sTemp, eInstallationState.InstallingComponents);


                m_oInstallationReporter.SetCurrentState(eInstallationState.InstallingComponents);

                if (ExecuteCommandWithResultCode(CCommandHandler.StartWinRE(m_oDataModelImage.GetNetworkUserName(), m_oDataModelImage.GetNetworkPassword(), m_oDataModelImage.GetFullNetworkPath(),true,m_oDataModelImage.GetDefaultImagePathOnSignalSharkDevice()), false, 10000) == 0)
                {
                    ExecuteCommandWithoutResult(CCommandHandler.CreateRebootCommand(true));
                }
            }
        }

        /// <summary>
        /// Run calls this only after DoBeforeInstallation returned 0.
        /// </summary>
        override public void DoAfterInstallation()
        {
            bool bInstallResult = true;

            /// close all open connections
            UninitializeDevice(bInstallResult);
        }


        private void UninitializeDevice(bool bInstallResult)
        {
            /// close all open connections
            m_oStream.Close();
            m_oTcpClient.Close();
        }


        private void InstallComponent(CComponent oCurrentComponentData)
        {
            string sTemp = string.Empty;
            string sDestinationPath = string.Empty;
        }


        /// <summary>
        /// Removes the component's configuration first, then sends the uninstall command and reads
        /// its 20-byte reply, whose result is not acted on. Any exception goes to HandleException,
        /// which closes the connection and throws.
        /// </summary>
        private void UninstallComponent(CComponent oCurrentComponentData)
        {
            try
            {
                string sTemp = string.Format(CLanguageString.Get(Strings.StartUninstallComponentRemote), oCurrentComponentData.Display);
                m_oInstallationReporter.ReportProgress(sTemp);

                /// Remove all needed Settings from Application Config File.
                CallRemoveApplicationConfig(oCurrentComponentData);

                byte[] byCommand = CCommandHandler.CreateUninstallCommand(oCurrentComponentData).ToArray<byte>();

                m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);


                // Read and extract the first 20 bytes, containing test result description
                List<byte> byResult = CCommandHandler.ReadSpecifiedNumberOfBytes(m_oTcpClient.GetStream(), c_iDefaultResultLength, CConstantsDistributer.c_uiReadTimeout);

                if (CCommandHandler.ExtractResultUninstallCommand(ref byResult))
                {
                    /// When uninstalling the last piece of component, the installation service triggers an unsuccessful result. 
                    /// Therefore there is no indication if the removal was finished succsessfully.
                }
            }
            catch (Exception oX)
            {
                HandleException(oX);
            }
        }

        /// <summary>
        /// A socket error first asks the device for its log. The connection is closed in any case,
        /// even when the exception is rethrown.
        /// </summary>
        private void HandleException(Exception oX)
        {
            SocketException oInnerEx = oX.InnerException as SocketException;
            try
            {
                if (oInnerEx != null)
                {
                    string sTemp = CLanguageString.Get(Strings.ConnectionInterrupted);
                    AbortAndLog(sTemp, eInstallationState.RemoteConnectionLost);
                }
                else
                {
                    throw (oX);
                }
            }
            finally
            {
                // Null-conditional because a failed connect in the constructor leaves m_oStream
                // unset.
                m_oStream?.Close();
                m_oTcpClient.Close();
            }
        }

        private void ExecuteCommandWithoutResult(byte[] byCommand)
        {
            m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);
        }



        /// <summary>
        /// Sends one command, reads a 20-byte reply and returns its execution code, reporting it as
        /// ExecuteCmdInfo or ExecuteCmdError. No exception is caught here, so socket and read
        /// errors reach the caller.
        /// </summary>
        private uint ExecuteCommandWithResultCode(byte[] byCommand, bool bIgnoreFail = false, uint uiTimeOut = 10000)
        {
            uint uiReturn = 1;
            string sTempText = string.Empty;

            m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);


            // Read and extract the first DefaultResultLength bytes, containing test result description
            List<byte> byResult = CCommandHandler.ReadSpecifiedNumberOfBytes(m_oStream, c_iDefaultResultLength, uiTimeOut);

            uiReturn = CCommandHandler.ExtractResultExecutionCode(ref byResult);

            if (uiReturn == 0)
            {
                sTempText = String.Format(CLanguageString.Get(Strings.ExecuteCmdInfo), uiReturn);
                m_oInstallationReporter.ReportProgress(sTempText);
            }
            else
            {
                sTempText = String.Format(CLanguageString.Get(Strings.ExecuteCmdError), uiReturn);
                m_oInstallationReporter.ReportProgress(sTempText);
            }

            return (uiReturn);
        }

        /// <summary>
        /// Requests the device log and reports the saved file name when SaveLogToFile returns one.
        /// Its caller, AbortAndLog, swallows any error.
        /// </summary>
        private bool ExecuteCommandLogfile(byte[] byCommand)
        {
            bool bReturn = false;

            m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);

            string sLogfileName = CCommandHandler.SaveLogToFile(m_oStream, m_sDeviceAddress);


            if (!string.IsNullOrEmpty(sLogfileName))
            {
                m_oInstallationReporter.ReportProgress(String.Format(CLanguageString.Get(Strings.Remote_Logfile), sLogfileName));
            }


            return (bReturn);
        }


        /// <summary>
        /// Same setup-tool uninstall call as in the local-file action, with a reply wait of 10000.
        /// The code only selects the empty branch.
        /// </summary>
        private void CallRemoveApplicationConfig(CComponent oCurrentComponentData)
        {
            if (ExecuteCommandWithResultCode(CCommandHandler.CreateExecuteCommand(GetRemoteToolDirectory() + CConstantsDistributer.c_sCustomActionAppsetup, "\"" + GetRemoteConfigurationFileDirectory() + oCurrentComponentData.Name + ".devconf\" -uninstall"), true, 10000) == 0)
            {
                /// If Application configuration was removed directly after uninstalling the IPC
                /// the viewers are informed about an IPC disconnection -> All viewers should shutdown.
                /// the first call returns before this disconnection so that the last command
                /// can return a positive result. 
            }
        }



    }
}
