using System;

namespace EvmeFen
{
    /// <summary>
    /// Reads the command line switches of the program (the c_sArg* constants of
    /// CConstantsDistributer). An unknown switch is logged and, when bShowWarnings is set, shown in
    /// a warning box owned by the main dialog.
    /// </summary>
    public class CParameterAnalyzer
    {
        /// <summary> set by /ScanTool: the program only scans and lists devices </summary>
        public bool m_bOnlyScanTool = false;

        private string m_sRemoteDevice = string.Empty;

        private static readonly string[] s_saSwitches = {
            CConstantsDistributer.c_sArgSilent, CConstantsDistributer.c_sArgConsole, CConstantsDistributer.c_sArgScanTool,
            CConstantsDistributer.c_sArgFullInstall, CConstantsDistributer.c_sArgPassive, CConstantsDistributer.c_sArgGlobal };

        public CParameterAnalyzer(string[] args, bool bShowWarnings, CDialogMain owner)
        {
            foreach (string sArg in args ?? new string[0])
            {
                if (sArg.Equals(CConstantsDistributer.c_sArgScanTool, StringComparison.OrdinalIgnoreCase))
                {
                    m_bOnlyScanTool = true;
                }
                else if (sArg.StartsWith(CConstantsDistributer.c_sArgRemote, StringComparison.OrdinalIgnoreCase))
                {
                    m_sRemoteDevice = sArg.Substring(CConstantsDistributer.c_sArgRemote.Length);
                }
                else if (!sArg.StartsWith(CConstantsDistributer.c_sArgVersiondef, StringComparison.OrdinalIgnoreCase)
                    && Array.FindIndex(s_saSwitches, s => s.Equals(sArg, StringComparison.OrdinalIgnoreCase)) < 0)
                {
                    string sMessage = string.Format(CLanguageString.Get(Strings.UnknownParameter), sArg);
                    AlveFen.CLogger.LogMessage(AlveFen.CLogger.ELogSeverity.Warning, sMessage);
                    if (bShowWarnings)
                    {
                        CGuiHelper.ShowWarningMessagebox(owner, sMessage);
                    }
                }
            }
        }

        /// <summary> the address given with /remote:&lt;address&gt;, or an empty string </summary>
        public string GetRemoteDevice()
        {
            return m_sRemoteDevice;
        }
    }
}
