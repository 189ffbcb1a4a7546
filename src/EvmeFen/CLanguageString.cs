/*
 * Translates UI text by using the English text itself as the lookup value. Get finds the resource
 * key whose English entry equals the text and reads that key from the German resource manager. It
 * falls back to the input text when the lookup misses or throws. SetDefaultCulture sets the thread
 * cultures and, where reflection allows, the process-wide defaults.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Linq;
using System.Text;
using System.Threading;

namespace EvmeFen
{
    static class CLanguageString
    {
        private const string c_sResourcefile = "EvmeFen.strings";

        private static ResourceManager m_oRmEnglish = null;
        private static ResourceManager m_oRmGerman = null;

        public static void SetDefaultCulture(CultureInfo culture)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            Type cultureType = typeof(CultureInfo);
            try
            {
                // Writes the non-public static default-culture fields of CultureInfo by
                // reflection. If they cannot be set, the error is swallowed and the thread
                // cultures set above still apply.
                cultureType.InvokeMember("s_userDefaultCulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[] { culture });
                cultureType.InvokeMember("s_userDefaultUICulture", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.SetField, null, culture, new object[] { culture });
            }
            catch
            {
                /// See http://cultureandregion.msdn.microsoft.com/Platform-Specific/WindowsXP-To-Win7-NonAdmins/HOW-TO-CHANGE-CURRENTCULTURE-(Winforms-4.0)/m-p/150274#M37950
            }
        }

        public static string Get(string sDefaultlanguageValue)
        {
            /// Load all Resourcefiles. Called only on the first call.
            if ((m_oRmEnglish == null) && (m_oRmGerman == null))
            {
                m_oRmEnglish = new ResourceManager(c_sResourcefile, Assembly.GetExecutingAssembly());
                m_oRmGerman = new ResourceManager("EvmeFen.strings.de", Assembly.GetExecutingAssembly());
            }


            string sLanguageTextToReturn = sDefaultlanguageValue;
            
            try
            {
                // Both managers are created together, so the German one is always chosen here. The
                // English manager serves only the reverse lookup.
                ResourceManager rm = m_oRmGerman ?? m_oRmEnglish;
                if (rm != null)
                {
                    // A key missing from the German resources, a null result or any exception
                    // leaves the input text unchanged.
                    sLanguageTextToReturn = rm.GetString(GetResxNameByValue(sDefaultlanguageValue)) ?? sDefaultlanguageValue;
                }
            }
            catch
            { 
            }

            return sLanguageTextToReturn;
        }

        private static string GetResxNameByValue(string value)
        {
            string sRet = "";
            if (m_oRmEnglish != null)
            {
                // Scans the English resource set for the current culture, not the UI culture, and
                // takes the first entry whose value equals the text. Duplicate English values
                // therefore resolve to whichever key the enumeration yields first.
                var r = from e in m_oRmEnglish.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true).OfType<DictionaryEntry>()
                         where e.Value.ToString() == value
                         select e;
            
                var oResult = r.FirstOrDefault<DictionaryEntry>();
                if (oResult.Key != null)
                {
                    sRet = oResult.Key.ToString();
                }
            }

            return sRet;
        }

    }
}
