/*
 * Carries one progress or error report from CInstallationReporter to the background worker as a
 * plain set of properties. The constructor stores neither argument, and LogMessage fills every
 * property after creating the item.
 */
namespace EvmeFen
{
    public class CInstallationReportItem
    {
        private string m_sComponentValue;
        public string m_sComponent
        {
            get { return m_sComponentValue; }
            set { m_sComponentValue = value; }
        }

        private string m_sDeviceValue;
        public string m_sDevice
        {
            get { return m_sDeviceValue; }
            set { m_sDeviceValue = value; }
        }

        private int m_iProgressValue;
        public int m_iProgress
        {
            get { return m_iProgressValue; }
            set { m_iProgressValue = value; }
        }

        private string m_sTextValue;
        public string m_sText
        {
            get { return m_sTextValue; }
            set { m_sTextValue = value; }
        }

        /// <summary>
        /// True for items produced by ReportAbort. LogMessage also uses it to pick Error over Info
        /// severity.
        /// </summary>
        private bool m_bCriticalErrorValue;
        public bool m_bCriticalError
        {
            get { return m_bCriticalErrorValue; }
            set { m_bCriticalErrorValue = value; }
        }

        private eInstallationState m_eInstallationStateValue;
        public eInstallationState m_eInstallationState
        {
            get { return m_eInstallationStateValue; }
            set { m_eInstallationStateValue = value; }
        }

        public CInstallationReportItem(string sDevice, bool bCriticalError)
        {
        }
    }
}
