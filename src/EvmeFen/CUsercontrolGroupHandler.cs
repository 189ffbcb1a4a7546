/*
 * Passes calls on to the progress, welcome and remote controls, which are kept in a fixed list in
 * that order. Enable, disable and init calls go to every control. Title and update lookups scan
 * the whole list by page id. If several controls share an id, the last match wins. If none
 * matches, the lookup returns an empty string or false.
 */
using System.Collections.Generic;

namespace EvmeFen
{
    class CUsercontrolGroupHandler
    {
        private List<CBaseUserControl> m_lUsercontrols;
        private CDataModelImageDistributor m_oDataModelImageDistributor = null;

        public CUsercontrolGroupHandler(CUserControlProgress userControlTabProgress,
                                        CUserControlWelcome userControlTabWelcome,
                                        CUserControlRemote userControlRemote)
        {
            m_lUsercontrols = new List<CBaseUserControl>();

            m_lUsercontrols.Add(userControlTabProgress);
            m_lUsercontrols.Add(userControlTabWelcome);
            m_lUsercontrols.Add(userControlRemote);
        }

        public void SetUsercontrolsDisabled()
        {
            foreach (CBaseUserControl baseUsercontrol in m_lUsercontrols)
            {
                baseUsercontrol.SetUserControlDisabled();
            }
        }

        public void SetUsercontrolsReadyForNextInstallation()
        {
            foreach (CBaseUserControl baseUsercontrol in m_lUsercontrols)
            {
                baseUsercontrol.SetUserControlEnabled();
            }
        }

        /// <summary>
        /// The ref parameter is only read, never reassigned. Every control gets the same instance,
        /// so any change to its contents can be seen from all of them.
        /// </summary>
        public void SetImageDistributorData(ref CDataModelImageDistributor oDataModelImageDistributor)
        {
            m_oDataModelImageDistributor = oDataModelImageDistributor;

            //copy reference to every usercontrol
            foreach (CBaseUserControl baseUsercontrol in m_lUsercontrols)
            {
                baseUsercontrol.DataModelImageObject = m_oDataModelImageDistributor;
            }
        }

        public void InitializeUserControls()
        {
            foreach (CBaseUserControl usercontrolBase in m_lUsercontrols)
            {
                usercontrolBase.SetUserControlInit();
            }
        }

        /// <summary>
        /// For example, if two controls share the requested id, the title of the later one in the
        /// list is returned.
        /// </summary>
        public string GetCurrentUserControlTitle(eTabPages eCurrentPage)
        {
            string sTitleResult = "";

            foreach (CBaseUserControl usercontrolBase in m_lUsercontrols)
            {
                if (usercontrolBase.UsercontrolId == eCurrentPage)
                {
                    sTitleResult = usercontrolBase.DialogTitle;
                }
            }
            return sTitleResult;
        }

        /// <summary>
        /// SetUserControlUpdate runs on each matching control, not just the first one. The returned
        /// flag belongs to the last match, or is false when nothing matches.
        /// </summary>
        public bool UpdateCurrentUsercontrol(eTabPages eCurrentPage)
        {
            bool bIsArrowbuttonAllowed = false;

            foreach (CBaseUserControl usercontrolBase in m_lUsercontrols)
            {
                if (usercontrolBase.UsercontrolId == eCurrentPage)
                {
                    usercontrolBase.SetUserControlUpdate();
                    bIsArrowbuttonAllowed = usercontrolBase.IsArrowbuttonAllowed;
                }
            }
            return bIsArrowbuttonAllowed;
        }
    }
}
