/*
 * Tracks the device, component, progress and state for one installation action and turns each
 * message into a CInstallationReportItem. Each report goes to the background worker when one is
 * set and is always written to CLogger. The current state persists between calls, so it decides
 * how later numeric progress values are clamped.
 */
using System;
using System.ComponentModel;
using AlveFen;

namespace EvmeFen
{
    class CInstallationReporter
    {
        private BackgroundWorker m_oBackGroundWorker = null;
        private string m_sDevice = "local";
        private string m_sComponent = "";
        private int m_iProgress = 0;
        private eInstallationState m_eCurrentState = eInstallationState.InstallationWaiting;


        public CInstallationReporter()
        {
        }

        public void SetCurrentState(eInstallationState eState)
        {
            m_eCurrentState = eState;
        }

        public void SetBackgroundworker(BackgroundWorker oBackgroundWorker)
        {
            m_oBackGroundWorker = oBackgroundWorker;
        }

        public void SetCurrentDevice(string sDevice)
        {
            m_sDevice = sDevice;
        }

        public void SetCurrentComponent(string sComponent)
        {
            m_sComponent = sComponent;
        }


        /// <summary>
        /// Numeric progress is clamped by the current state. While uninstalling it is capped at 50,
        /// and while installing it is raised to at least 50, so a call with 10 during
        /// InstallingComponents records 50.
        /// </summary>
        public void ReportProgress(string sMessage, int iProgress = 0)
        {
            if (m_eCurrentState == eInstallationState.UninstallingComponents)
            {
                if(iProgress > 50)iProgress = 50;
            }
            if (m_eCurrentState == eInstallationState.InstallingComponents)
            {
                if (iProgress < 50) iProgress = 50;  
            }

            m_iProgress = iProgress;
            LogMessage(sMessage, false);
        }

        /// <summary>
        /// Changes the state but keeps the last numeric progress, so items from this overload
        /// repeat the earlier percentage.
        /// </summary>
        public void ReportProgress(string sMessage, eInstallationState eState)
        {
            m_eCurrentState = eState;
            LogMessage(sMessage, false);
        }

        
        /// <summary>
        /// Should be the last call the this class and throws an exception automatically.
        /// </summary>
        public void ReportAbort(string sErrormessage, eInstallationState eState = eInstallationState.InstallationError)
        {
            m_iProgress = 0;
            m_eCurrentState = eState;

            LogMessage(sErrormessage, true);

            // Throwing here means callers such as AbortAndLog never return normally after an
            // abort.
            throw new Exception(sErrormessage);
        }

        private void LogMessage(string sMessage, bool bIsCritical)
        {
            CInstallationReportItem oReportData = new CInstallationReportItem(m_sDevice, bIsCritical);
            oReportData.m_iProgress = m_iProgress;

            oReportData.m_sComponent = m_sComponent;
            oReportData.m_sDevice = m_sDevice;
            oReportData.m_sText = sMessage;
            oReportData.m_bCriticalError = bIsCritical;
            oReportData.m_eInstallationState = m_eCurrentState;

            string sLog = Strings.Device + ": " + m_sDevice + Strings.Component + ": " + m_sComponent + Strings.CurrentProgress + ": " + m_iProgress + Strings.Message + ": " + sMessage;
            
            if (m_oBackGroundWorker != null)
            {
                // The item itself is passed as the user state, with its progress as the
                // percentage.
                m_oBackGroundWorker.ReportProgress(oReportData.m_iProgress, oReportData);
            }

            CLogger.LogMessage(oReportData.m_bCriticalError ? CLogger.ELogSeverity.Error : CLogger.ELogSeverity.Info, sLog);

        }
    }
}
