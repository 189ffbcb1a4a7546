using System;
using System.Collections.Generic;
using System.Linq;

namespace AlveFen
{
    public class COperatingSystems
    {
        private List<string> m_ListOperatingSystems = null;
        private Dictionary<string, EOperatingSystems> m_DictionaryOperatingSystems = null;

        public COperatingSystems()
        {
            // Get all strings from enumeration type, which should cover all operating systems
            m_ListOperatingSystems = System.Enum.GetNames(typeof(EOperatingSystems)).ToList();
            // The list keeps enum declaration order, so GetOpSelectedIndex and
            // GetValueAtSelectedIndex agree on positions.
            m_ListOperatingSystems.Remove(EOperatingSystems.Unknown.ToString());  // Eleminate Unknown

            // fill the dictionary with key and enumeration value
            m_DictionaryOperatingSystems = new Dictionary<string, EOperatingSystems>(StringComparer.CurrentCultureIgnoreCase);

            InitializeList();
        }

        public List<string> GetListOperatingSystems()
        {
            return m_ListOperatingSystems;
        }

        private void InitializeList()
        {
            // fill dictionary with all available operating systems
            // all
            m_DictionaryOperatingSystems.Add("=All", EOperatingSystems.WindowsAll);
            m_DictionaryOperatingSystems.Add("=All.32", EOperatingSystems.WindowsAllx32);
            m_DictionaryOperatingSystems.Add("=All.64", EOperatingSystems.WindowsAllx64);
            m_DictionaryOperatingSystems.Add("All", EOperatingSystems.WindowsAll);

            // xp
            m_DictionaryOperatingSystems.Add("=XP", EOperatingSystems.WindowsXPx32);
            m_DictionaryOperatingSystems.Add(">=XP", EOperatingSystems.WindowsXPx32AndYounger);
            m_DictionaryOperatingSystems.Add("XP", EOperatingSystems.WindowsXPx32);

            // Win7
            m_DictionaryOperatingSystems.Add("=W7", EOperatingSystems.Windows7);
            m_DictionaryOperatingSystems.Add("<=W7", EOperatingSystems.Windows7AndOlder);
            m_DictionaryOperatingSystems.Add(">=W7", EOperatingSystems.Windows7AndYounger);
            m_DictionaryOperatingSystems.Add("W7", EOperatingSystems.Windows7);

            m_DictionaryOperatingSystems.Add("=W7.32", EOperatingSystems.Windows7x32);
            m_DictionaryOperatingSystems.Add("<=W7.32", EOperatingSystems.Windows7x32AndOlder);
            m_DictionaryOperatingSystems.Add(">=W7.32", EOperatingSystems.Windows7x32AndYounger);

            m_DictionaryOperatingSystems.Add("=W7.64", EOperatingSystems.Windows7x64);
            m_DictionaryOperatingSystems.Add("<=W7.64", EOperatingSystems.Windows7x64AndOlder);
            m_DictionaryOperatingSystems.Add(">=W7.64", EOperatingSystems.Windows7x64AndYounger);

            // Win8
            m_DictionaryOperatingSystems.Add("=W8", EOperatingSystems.Windows8);
            m_DictionaryOperatingSystems.Add("<=W8", EOperatingSystems.Windows8AndOlder);
            m_DictionaryOperatingSystems.Add(">=W8", EOperatingSystems.Windows8AndYounger);
            m_DictionaryOperatingSystems.Add("W8", EOperatingSystems.Windows8);

            m_DictionaryOperatingSystems.Add("=W8.32", EOperatingSystems.Windows8x32);
            m_DictionaryOperatingSystems.Add("<=W8.32", EOperatingSystems.Windows8x32AndOlder);
            m_DictionaryOperatingSystems.Add(">=W8.32", EOperatingSystems.Windows8x32AndYounger);

            m_DictionaryOperatingSystems.Add("=W8.64", EOperatingSystems.Windows8x64);
            m_DictionaryOperatingSystems.Add("<=W8.64", EOperatingSystems.Windows8x64AndOlder);
            m_DictionaryOperatingSystems.Add(">=W8.64", EOperatingSystems.Windows8x64AndYounger);

            // Win10
            m_DictionaryOperatingSystems.Add("=W10", EOperatingSystems.Windows10);
            m_DictionaryOperatingSystems.Add("<=W10", EOperatingSystems.Windows10AndOlder);
            m_DictionaryOperatingSystems.Add("W10", EOperatingSystems.Windows10);

            m_DictionaryOperatingSystems.Add("=W10.32", EOperatingSystems.Windows10x32);
            m_DictionaryOperatingSystems.Add("<=W10.32", EOperatingSystems.Windows10x32AndOlder);

            m_DictionaryOperatingSystems.Add("=W10.64", EOperatingSystems.Windows10x64);
            m_DictionaryOperatingSystems.Add("<=W10.64", EOperatingSystems.Windows10x64AndOlder);
        }

        /// <summary>
        /// Search in the list of available operating systems for the index based on the selected value {Item}.
        /// </summary>
        /// <param name="sItem"></param>
        /// <returns></returns>
        public int GetOpSelectedIndex(string sItem)
        {
            int iPosition = 0;
            bool bFound = false;
            for (int iIndex = 0; !bFound && iIndex < m_ListOperatingSystems.Count; iIndex++)
            {
                if (m_ListOperatingSystems[iIndex] == sItem)
                {
                    bFound = true;
                    iPosition = iIndex;
                }
            }
            if (!bFound)
            {
                iPosition = 0;
            }
            return iPosition;
        }

        /// <summary>
        /// Returns the value at a specified index of the list of available operating systems based on the selected index position {iSelectedIndex}.
        /// </summary>
        /// <param name="iSelectedIndex"></param>
        /// <returns></returns>
        public string GetValueAtSelectedIndex(int iSelectedIndex)
        {
            string sValue = string.Empty;
            if (iSelectedIndex >= 0 && iSelectedIndex < m_ListOperatingSystems.Count)
            {
                sValue = m_ListOperatingSystems[iSelectedIndex];
            }
            return sValue;
        }

        /// <summary>
        /// Get the operating system enumeration value based on the selected/typed key.
        /// </summary>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public EOperatingSystems GetOperatingSystem(string sKey)
        {
            // An unknown key yields WindowsAll; letter case is ignored.
            EOperatingSystems eOperatingSystem = EOperatingSystems.WindowsAll;
            bool bFound = false;
            foreach (KeyValuePair<string, EOperatingSystems> pairEntry in m_DictionaryOperatingSystems)
            {
                // A linear scan, with the dictionary's case-insensitive comparer.
                if (m_DictionaryOperatingSystems.Comparer.Equals(sKey, pairEntry.Key))
                {
                    eOperatingSystem = pairEntry.Value;
                    bFound = true;
                }
                if (bFound)
                {
                    break;
                }
            }
            return eOperatingSystem;
        }

        /// <summary>
        /// Get the operating system key based on the selected/typed item.
        /// </summary>
        /// <param name="sOperatingSystem"></param>
        /// <param name="sKeyOperatingSystem"></param>
        public void GetOperatingSystem(string sOperatingSystem, out string sKeyOperatingSystem)
        {
            bool bFound = false;
            // Stays at "=All" when the name matches no value, for example Unknown, which has no
            // key.
            sKeyOperatingSystem = "=All"; // "=All" means accept all OS.
            foreach (KeyValuePair<string, EOperatingSystems> pairEntry in m_DictionaryOperatingSystems)
            {
                if (sOperatingSystem == pairEntry.Value.ToString())
                {
                    sKeyOperatingSystem = pairEntry.Key;
                    bFound = true;
                }
                if (bFound)
                {
                    break;
                }
            }
        }
    }
}
