using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.IO;

using Microsoft.Win32;
using AlveFen;
using System.Net.Sockets;

namespace EvmeFen
{
    /// <summary>
    /// Base for one device installation. CInstallationExecution.Run calls the Do* steps in the
    /// order they are declared, and install and cleanup run only when DoBeforeInstallation returns
    /// 0.
    /// </summary>
    abstract class IInstallationAction
    {
        protected eInstallationType m_eInstallType;
        protected CInstallationReporter m_oInstallationReporter;
        protected CDataModelImageDistributor m_oDataModelImage;
        protected bool m_bIsRebootRequested;

        public IInstallationAction(eInstallationType eInstallType, CDataModelImageDistributor oDataModelImage)
        {
            m_eInstallType = eInstallType;
            m_oDataModelImage = oDataModelImage;
            // Each action owns its own reporter, so device and state are tracked per device and
            // are not shared between actions.
            m_oInstallationReporter = new CInstallationReporter();
            m_bIsRebootRequested = false;
        }

        /// <summary>
        /// Until this is called the reporter has no worker, so progress is only written to the log.
        /// </summary>
        public void SetLoggingBackgroundworker(BackgroundWorker oBackgroundWorker)
        {
            m_oInstallationReporter.SetBackgroundworker(oBackgroundWorker);
        }

        public abstract void DoCheckPrecondicitions();
        public abstract void DoBeforeDeInstallation();
        public abstract void DoUpdateTools();
        public abstract void DoRemoveCurrentPakets();
        /// <summary>
        /// Returns 0 on success. Any other value stops the run before install and cleanup.
        /// </summary>
        public abstract uint DoBeforeInstallation();
        public abstract void DoInstallCurrentPakets();
        public abstract void DoAfterInstallation();



        /// <summary>
        /// Keeps the text after the last backslash, for example "C:\img\a.wim" gives "a.wim". A
        /// path with no backslash comes back unchanged, because LastIndexOf returns -1 and nothing
        /// is removed.
        /// </summary>
        public static string GetFileNameFromPath(string sPathAndFileName)
        {
            return sPathAndFileName.Remove(0, sPathAndFileName.LastIndexOf('\\') + 1);
        }



        /// <summary>
        /// The result always ends in exactly one backslash, so callers can append a file name
        /// directly.
        /// </summary>
        public static string GetLocalToolDirectory()
        {
            /// Make sure that the last char is a '\' char and no more or less
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).TrimEnd(new char[] { '\\' }) + @"\Narda\InstallationTools\";
        }

        /// <summary>
        /// This is a path on the device. It is not resolved on this machine.
        /// </summary>
        public static string GetRemoteToolDirectory()
        {
            /// Hey, it is no bug. The WinCE OS does not know any directory with ProgramFiles!
            /// What they do instead, is that they created a folder where all programfiles
            /// are located under a folder named "Program Files"
            return @"programfilesfolder\Jalvanor\InstallationTools\";
        }

        /// <summary>
        /// This directory sits under the current user's temp path and ends in a single backslash.
        /// </summary>
        public static string GetLocalTempDirectory()
        {
            /// Make sure that the last char is a '\' char and no more or less
            return Path.GetTempPath().TrimEnd(new char[] { '\\' }) + @"\Narda\InstallationTools\";
        }

        public static string GetLocalConfigurationFileDirectory()
        {
            /// Make sure that the last char is a '\' char and no more or less
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).TrimEnd(new char[] { '\\' }) + @"\Narda\InstallationConfig\";
        }

        public static string GetRemoteConfigurationFileDirectory()
        {
            /// Hey, it is no bug. The WinCE OS does not know any directory with ProgramFiles!
            /// What they do instead, is that they created a folder where all programfiles
            /// are located under a folder named "Program Files"
            return @"commonappdatafolder\Jalvanor\InstallationConfig\";
        }

        public static string GetRemoteIASDirectory()
        {
            /// Hey, it is no bug. The WinCE OS does not know any directory with ProgramFiles!
            /// What they do instead, is that they created a folder where all programfiles
            /// are located under a folder named "Program Files"
            return @"programfilesfolder\Jalvanor\InstallationService\";
        }
    }
}
