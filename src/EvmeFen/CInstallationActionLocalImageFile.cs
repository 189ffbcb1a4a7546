/*
 * Copies a locally stored image file to a remote device over one TCP connection and then has the
 * device install it. The constructor connects. DoBeforeInstallation checks the service version and
 * asks whether D:\ has room. It then streams the file as 8,000,000-byte copy commands,
 * reconnecting and retrying when the connection drops, and has the device check an MD5 checksum
 * computed here. DoInstallCurrentPakets starts the recovery environment with the image path and
 * reboots, and DoAfterInstallation closes the connection. Commands share one client stream, and
 * each reply is read before the next command is sent.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using AlveFen;

namespace EvmeFen
{
    class CInstallationActionLocalImageFile : IInstallationAction
    {
        /// <summary>
        /// Each reply is read as exactly this many bytes before its result code is extracted.
        /// </summary>
        private const int c_iDefaultResultLength = 20;
        /// <summary>
        /// SetConnection replaces the client and stream together on every call. Writes through
        /// m_oTcpClient.GetStream() and reads through m_oStream therefore use the same connection
        /// after a reconnect.
        /// </summary>
        private TcpClient m_oTcpClient;
        private string m_sDeviceAddress;
        private NetworkStream m_oStream;

        /// <summary>
        /// Connecting happens during construction, so this already reports progress. No background
        /// worker can be attached before the object exists, so these messages reach only the log.
        /// </summary>
        public CInstallationActionLocalImageFile(eInstallationType eInstallType, string sDeviceAddress, CDataModelImageDistributor oDataModelImage)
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
                    // SetConnection catches its own connect errors and returns false, so a refused
                    // connection is reported here and construction still completes. With m_oStream
                    // still null, the later VerifyService call throws inside its own catch and
                    // returns 2.
                    if (!SetConnection())
                    {

                        sTempText = CLanguageString.Get(Strings.ConnectionInterrupted);
                        m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.RemoteConnecting);
                    }
                    else
                    {
                                                
                    m_oInstallationReporter.SetCurrentDevice(sDeviceAddress);
                    }
                }
                catch (Exception oX)
                {
                    // HandleException never returns normally. A socket cause goes through
                    // AbortAndLog, whose ReportAbort throws, and anything else is rethrown.
                    HandleException(oX);
                }
            }
        }

        /// <summary>
        /// Opens a new client to the service port and keeps its stream. On any failure it closes
        /// the new client and returns false, leaving m_oStream as it was, which is null on the
        /// first attempt.
        /// </summary>
        public bool SetConnection()
        {
            bool bRet = false;

            try
            {
                m_oTcpClient = new TcpClient();
                m_oTcpClient.Connect(m_sDeviceAddress, CConstantsDistributer.c_iObtatoServicePort);

                m_oStream = m_oTcpClient.GetStream();

                bRet = true;
            }
            catch (Exception)
            {
                m_oTcpClient.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Any error while fetching the device log is ignored, so the abort report is always made.
        /// ReportAbort then throws, so this method never returns normally.
        /// </summary>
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


        /// <summary>
        /// Does nothing for this path, and the three steps below do nothing either; Run still calls
        /// each of them in its fixed order.
        /// </summary>
        override public void DoCheckPrecondicitions()
        {


        }

        override public void DoBeforeDeInstallation()
        {


        }

        override public void DoUpdateTools()
        {


        }

        override public void DoRemoveCurrentPakets()
        {



        }

        /// <summary>
        /// Returns 0 when the version is accepted, the disk check passes, every packet is
        /// acknowledged and the device accepts the checksum. Otherwise it returns a nonzero code,
        /// and Run then skips installation.
        /// </summary>
        override public uint DoBeforeInstallation()
        {
            uint uiReturn = 1;

            EvmeFen.CServiceVerifier oServiceVerifier = new CServiceVerifier();

            // VerifyService gives 0 for an accepted version, 1 for an unsupported or unreadable
            // answer, and 2 when the exchange throws. Each value has its own branch below.
            uiReturn = oServiceVerifier.VerifyService(m_oStream);

            /// Get values of current device
            if (uiReturn == 0)
            {
                string sTempText = CLanguageString.Get(Strings.ServiceIs_Up_to_Date);

                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);

                // Validate harddisk size of D:\
                uiReturn = ExecuteCommandWithResultCode(CCommandHandler.ValideHardDiskSize("D:\\", m_oDataModelImage.GetSizeOfSelectedImageFileInMegaByte()), true);

                if (uiReturn == 0)
                {
                    // Sent without reading a reply, so nothing here confirms the device acted on
                    // it.
                    ExecuteCommandWithoutResult(CCommandHandler.CreateRemoteviewerCommand("0.0"));

                    m_oInstallationReporter.SetCurrentState(eInstallationState.InstallationStarted);

                    string sSourcePath = m_oDataModelImage.GetPathToImageFile();
                    string sDestinationFileName = Path.GetFileName(sSourcePath);

                    m_oDataModelImage.SetDefaultImagePathOnSignalSharkDevice(sDestinationFileName);
                    string sDestinationPath = m_oDataModelImage.GetDefaultImagePathOnSignalSharkDevice();

                    FileInfo oFileInfo = new FileInfo(sSourcePath);

                    string sCopyImageMessage = CLanguageString.Get(Strings.CopyingImageMsg);
                    // Decremented only as packets are acknowledged. It decides between a full
                    // 8,000,000-byte packet and the final shorter one.
                    long lTotalBytesPendingCpy = oFileInfo.Length;

                    sTempText = CLanguageString.Get(Strings.ImageCopyStarted);

                    m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);


                    // Ceiling division. For a 20,000,000-byte file, 20,000,000 / 8,000,000 = 2
                    // with 4,000,000 left over, giving 3 packets at offsets 0, 8,000,000 and
                    // 16,000,000. An empty file gives 0 packets, so the loop is skipped and
                    // uiReturn keeps the 0 from the disk check.
                    long lTotalMessagesToSend = oFileInfo.Length / 8000000;
                    if ((oFileInfo.Length % 8000000) != 0)
                        lTotalMessagesToSend++;

                    long lCurrentPacketNumber = 0;
                    int iBreakFlag = 0;
                    while ((lCurrentPacketNumber < lTotalMessagesToSend) && iBreakFlag!=1)
                    {
                        // With 3 packets, packet 0 reports 0*100/3+1 = 1 percent and packet 1
                        // reports 34. The last packet takes the else branch below. The division is
                        // reached only when there is at least one packet.
                        long lPercentageCompleted = (lCurrentPacketNumber * 100 / lTotalMessagesToSend) + 1;

                        long lByteOffset = lCurrentPacketNumber * 8000000;

                        uiReturn = 1;

                        // A remainder of exactly 8,000,000 bytes also takes the else branch. The
                        // last packet is therefore sent with its true length, and the int cast
                        // holds because that length is at most 8,000,000.
                        if (lTotalBytesPendingCpy > 8000000)
                        {                            
                            // Waits for the reply with a timeout of 10000. Any exception in the
                            // exchange comes back as 1 instead of propagating.
                            uiReturn = SendImagePackageToConnectedDevice(CCommandHandler.CreateCopyImageCommand(sSourcePath, sDestinationPath, lByteOffset, 8000000), false, 10000);
                            if (uiReturn == 0)
                            {
                                // Pending bytes drop only on success, so a retried packet is
                                // resent with the same offset and length.
                                lTotalBytesPendingCpy -= 8000000;

                                sTempText = sCopyImageMessage + " (" + lPercentageCompleted + "%)";                                
                                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.ReportingTransferState);
                            }
                        }
                        else
                        {                            
                            uiReturn = SendImagePackageToConnectedDevice(CCommandHandler.CreateCopyImageCommand(sSourcePath, sDestinationPath, lByteOffset, (int)lTotalBytesPendingCpy), false, 10000, false);

                            sTempText = sCopyImageMessage + " (100%)";
                        }
                        

                        // A packet lost with the connection is retried after reconnecting. The loop
                        // ends when reconnection fails within its window, or when the device
                        // answers a packet with an error code.
                        if (uiReturn == 1)
                        {
                            // TryToReconnect returns 0 once reconnected, and the packet number
                            // stays the same so that packet is sent again. It returns 1 when its
                            // 60-second window ends, which ends the loop with uiReturn still 1.
                            iBreakFlag = TryToReconnect();
                        }
                        else if (uiReturn != 0)
                        {
                            iBreakFlag = 1;
                        }
                        else 
                        {
                            lCurrentPacketNumber++;
                        }
                    }
                    
                    // Reached with 0 only when every packet was acknowledged or there was none to
                    // send.
                    if (uiReturn == 0)
                    {
                        sTempText = CLanguageString.Get(Strings.ImageSuccesfullyCopied);
                        m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                        
                        /////////////////////////////////////////////////////////////
                        // If image and checksum are transferred successfully
                        // Validate MD5 checksum


                        string sSignalSharkMD5 = string.Empty;
                        ///Prefer client side calculation and server side check.

                        sTempText = CLanguageString.Get(Strings.CalculatingChecksum);
                        m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);

                        // If computing the local checksum fails, uiReturn is forced to 1. The
                        // method then reports failure even though the copy itself succeeded.
                        if (CImageDistributorUtilities.CalculateMD5Checksum(sSourcePath, ref sSignalSharkMD5))
                        {
                            // The reply wait here uses 500000, not the 10000 used for packets. A
                            // nonzero code returns at once without reaching the success report.
                            uiReturn = ExecuteCommandWithResultCode(CCommandHandler.ValidateMD5Checksum(sDestinationPath, sSignalSharkMD5), false, 500000);

                            if (uiReturn == 0)
                            {
                                sTempText = CLanguageString.Get(Strings.MD5CheckSumReport);
                                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                            }
                            else
                            {
                                sTempText = CLanguageString.Get(Strings.CheckSumFail);
                                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                                return uiReturn;
                            }
                        }
                        else
                        {
                            uiReturn = 1;

                            sTempText = CLanguageString.Get(Strings.CheckSumFail);
                            m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                        }  

                    }
                    else
                    {                        
                        sTempText = CLanguageString.Get(Strings.PackagesFail);
                        m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                    }

                }
                else
                {
                    sTempText = CLanguageString.Get(Strings.NoMemoryFail);

                    m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.InstallingComponents);
                }
            }
            else if (uiReturn == 1)
            {
                string sTempText = CLanguageString.Get(Strings.ServiceNotSupported);

                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.ServiceNotSupported);
            }
            else if(uiReturn == 2)                
            {
                string sTempText = CLanguageString.Get(Strings.FailMsg);

                m_oInstallationReporter.ReportProgress(sTempText, eInstallationState.AbortingInstallation);
            }

            return (uiReturn);
        }

        /// <summary>
        /// Acts only for standard and update installs. The recovery environment command gets false
        /// and the image path on the device. Neither it nor the reboot waits for a reply, and a 50
        /// ms pause separates the two writes.
        /// </summary>
        override public void DoInstallCurrentPakets()
        {
            string sTemp = string.Empty;

            if ((m_eInstallType == eInstallationType.InstallStandard) || (m_eInstallType == eInstallationType.InstallUpdate))
            {
                sTemp = CLanguageString.Get(Strings.StartInstallComponent);

                m_oInstallationReporter.ReportProgress(sTemp, eInstallationState.InstallingComponents);


                m_oInstallationReporter.SetCurrentState(eInstallationState.InstallingComponents);

                ExecuteCommandWithoutResult(CCommandHandler.StartWinRE(m_oDataModelImage.GetNetworkUserName(), m_oDataModelImage.GetNetworkPassword(), m_oDataModelImage.GetFullNetworkPath(), false, m_oDataModelImage.GetDefaultImagePathOnSignalSharkDevice()));
                Thread.Sleep(50);
                ExecuteCommandWithoutResult(CCommandHandler.CreateRebootCommand(true));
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
        /// Only an exception whose InnerException is a SocketException becomes an abort with
        /// RemoteConnectionLost. Other exceptions are rethrown unchanged, and the connection is
        /// left as it is.
        /// </summary>
        private void HandleException(Exception oX)
        {
            SocketException oInnerEx = oX.InnerException as SocketException;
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

        private void ExecuteCommandWithoutResult(byte[] byCommand)
        {
            m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);
        }

        /// <summary>
        /// Closes the broken connection, then retries SetConnection for up to 60 seconds. It
        /// returns 0 on success or 1 when the window ends. Attempt 0 runs at once; if it fails, the
        /// 5000 ms sleep passes and iReconnectAttempt becomes 1. The next try is then allowed
        /// because more than 5 * 1 seconds have elapsed, so attempts run about 5 seconds apart.
        /// </summary>
        private int TryToReconnect()
        {
            int iReturn = 1;
            string s;
            s = CLanguageString.Get(Strings.ConnectionLostMsg);
            m_oInstallationReporter.ReportProgress(s, eInstallationState.RemoteConnectionLost);

            m_oStream.Close();
            m_oTcpClient.Close();
            System.Threading.Thread.Sleep(100);

            Stopwatch oStopWatch = new Stopwatch();

            int iReconnectAttempt = 0;
            oStopWatch.Start();

            s = CLanguageString.Get(Strings.ReconnectionAttempMsg);
            m_oInstallationReporter.ReportProgress(s, eInstallationState.RemoteConnectionLost);

            while ((oStopWatch.Elapsed < TimeSpan.FromSeconds(60)) && (iReturn != 0))
            {
                if (oStopWatch.Elapsed > TimeSpan.FromSeconds(5 * iReconnectAttempt))
                {
                    if (SetConnection())
                    {
                        string str = CLanguageString.Get(Strings.ConnectionReestablishedMsg);
                        m_oInstallationReporter.ReportProgress(str, eInstallationState.RemoteConnecting);
                        iReturn = 0;
                    }
                    else
                    {
                        Thread.Sleep(5000);
                    }
                }
                iReconnectAttempt++;
            }

            return iReturn;
        }




        /// <summary>
        /// Sends one command, reads a 20-byte reply and returns the device's execution code. Unless
        /// bIgnoreFail is set, a nonzero code is reported as the matching Windows error text. That
        /// report passes 0 to the int overload, which the reporter raises to 50 while installing.
        /// Any exception is reported and rethrown as a new Exception carrying only its text, so
        /// callers see no SocketException as its InnerException.
        /// </summary>
        private uint ExecuteCommandWithResultCode(byte[] byCommand, bool bIgnoreFail = false, uint uiTimeOut = CConstantsDistributer.c_uiReadTimeout)
        {
            uint uiReturn = 1;

            try
            {
                m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);

                List<byte> byResult = CCommandHandler.ReadSpecifiedNumberOfBytes(m_oStream, c_iDefaultResultLength, uiTimeOut);

                uiReturn = CCommandHandler.ExtractResultExecutionCode(ref byResult);

                if ((uiReturn != 0) && !bIgnoreFail)
                {
                    string sEntireTextTemp = (new Win32Exception((int)uiReturn)).Message;

                    m_oInstallationReporter.ReportProgress(sEntireTextTemp, 0);
                }
            }
            catch (Exception oX)
            {
                string sEntireTextTemp = oX.ToString();
                m_oInstallationReporter.ReportProgress(sEntireTextTemp, 0);
                throw new Exception(oX.ToString());
            }

            return (uiReturn);
        }

        /// <summary>
        /// Returns the device's code; an I/O exception is folded into 1, which the copy loop treats
        /// as a signal to reconnect.
        /// </summary>
        private uint SendImagePackageToConnectedDevice(byte[] byCommand, bool bIgnoreFail = false, uint uiTimeOut = CConstantsDistributer.c_uiReadTimeout,bool bCommingFromCatch=false)
        {
            uint uiReturn = 1;

            try
            {
                m_oTcpClient.GetStream().Write(byCommand, 0, byCommand.Length);

                List<byte> byResult = CCommandHandler.ReadSpecifiedNumberOfBytes(m_oStream, c_iDefaultResultLength, uiTimeOut);

                uiReturn = CCommandHandler.ExtractResultExecutionCode(ref byResult);
            }
            catch (Exception)
            {

            uiReturn = 1;

            }

            return (uiReturn);
        }


        /// <summary>
        /// Requests the device log. SaveLogToFile reads the log from the stream and returns a local
        /// file name, which is reported when it is not empty. This method is called only through
        /// AbortAndLog, which discards any exception.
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
        /// Runs the device-side setup tool from the remote tool directory on the component's quoted
        /// .devconf file with -uninstall. For a component named Foo the arguments are
        /// "commonappdatafolder\Jalvanor\InstallationConfig\Foo.devconf" -uninstall. bIgnoreFail
        /// suppresses the error report, and the code only selects the empty branch.
        /// </summary>
        private void CallRemoveApplicationConfig(CComponent oCurrentComponentData)
        {
            if (ExecuteCommandWithResultCode(CCommandHandler.CreateExecuteCommand(GetRemoteToolDirectory() + CConstantsDistributer.c_sCustomActionAppsetup, "\"" + GetRemoteConfigurationFileDirectory() + oCurrentComponentData.Name + ".devconf\" -uninstall"), true, CConstantsDistributer.c_uiReadTimeout) == 0)
            {
                /// If Application configuration was removed directly after uninstalling the IPC
                /// the viewers are informed about an IPC disconnection -> All viewers should shutdown.
                /// the first call returns before this disconnection so that the last command
                /// can return a positive result. 
            }
        }
    }
}
