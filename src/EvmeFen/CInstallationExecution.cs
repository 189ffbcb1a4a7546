/*
 * Chooses how an image reaches a device and runs the installation steps against it. The
 * constructor picks the network-share action when the data model says the update comes from a
 * network drive, and the local-file action otherwise. Either action connects to the device while
 * it is being constructed. Run then calls the steps in a fixed order and installs only when
 * DoBeforeInstallation returns 0.
 */
using System.ComponentModel;

using AlveFen;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Net.Sockets;

namespace EvmeFen
{
	public class CInstallationExecution
	{
        private IInstallationAction m_oInstallationAction;
        private string m_sDeviceAddress;
		private eInstallationType m_eInstallType;

		public CInstallationExecution(
			string sDeviceAddress, 
			eInstallationType eInstallType, 
            CDataModelImageDistributor oDataModelImage)
		{
			m_sDeviceAddress = sDeviceAddress;
            m_eInstallType = eInstallType;


            if (!oDataModelImage.GetUpdateFromNetworkDrive())
            {
                m_oInstallationAction = new CInstallationActionLocalImageFile(m_eInstallType, sDeviceAddress, oDataModelImage);

            }
            else
            {
                m_oInstallationAction = new CInstallationActionNetworkShare(m_eInstallType, sDeviceAddress, oDataModelImage);            
            }
		}

		/// <summary>
		/// Must be called before Run for step progress to reach the worker. Messages reported while
		/// the action was being constructed went only to the log.
		/// </summary>
		public void SetLoggingBackgroundworker(BackgroundWorker oBackgroundWorker)
		{
			m_oInstallationAction.SetLoggingBackgroundworker(oBackgroundWorker);
		}

        public bool Run()
        {
            bool bRet = false;
            m_oInstallationAction.DoCheckPrecondicitions();
            m_oInstallationAction.DoBeforeDeInstallation();
            m_oInstallationAction.DoUpdateTools();
            m_oInstallationAction.DoRemoveCurrentPakets();
            if (m_oInstallationAction.DoBeforeInstallation() == 0)
            {
                m_oInstallationAction.DoInstallCurrentPakets();
                m_oInstallationAction.DoAfterInstallation();
                bRet = true;
            }

            return (bRet);
		}  
		        
	}
}
