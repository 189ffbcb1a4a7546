/*
 * Turns loose text and integer flags into booleans and booleans into the strings "true" or
 * "false". Text matching ignores case through ToLower, so "YES" and "Yes" match alike, and a null
 * argument throws before any comparison. The string-to-string mapper also folds the German and
 * "none" synonyms into the two canonical words.
 */
using System;

namespace AlveFen
{
    public static class CBoolDictionary
    {
        private const string c_sTrue = "true";
        private const string c_sYes = "yes";
        private const string c_sJa = "ja";

        private const string c_sFalse = "false";
        private const string c_sNein = "nein";
        private const string c_sNo = "no";
        private const string c_sNone = "none";

        private const int c_iTrue = 1;

        public static bool ConvertStringToBoolean(string sBoolString)
        {
            // Only "true" and "yes" give true. "ja" and all other text, including the empty
            // string, fall through to false.
            var bRetVal = false;

            switch(sBoolString.ToLower())
            {
                case c_sTrue :
                case c_sYes :

                    bRetVal = true;
                    break;
            }

            return bRetVal;
        }

        public static bool ConvertIntegerToBoolean (int iBoolInteger)
        {
            var bRetVal = false;

            // Only exactly 1 counts as true, so 2 or -1 give false.
            if (iBoolInteger == c_iTrue) { bRetVal = true; }

            return bRetVal;
        }

        public static string ConvertBooleanToString(bool bBooleanValue)
        {
            string sRetVal = string.Empty;

            if (bBooleanValue) { sRetVal = c_sTrue; }
            else { sRetVal = c_sFalse; }

            return sRetVal;
        }

        public static string ConvertStateStringToBoolString(string sStringToConvert)
        {
            string sReturnString = string.Empty;

            // An unrecognised value is returned as passed, keeping its casing, so "Maybe" stays
            // "Maybe" while "NEIN" becomes "false".
            switch(sStringToConvert.ToLower())
            {
                case c_sTrue :
                case c_sYes :
                case c_sJa : 
                    sReturnString = c_sTrue;
                    break;

                case c_sFalse :
                case c_sNo :
                case c_sNein :
                case c_sNone : 
                    sReturnString = c_sFalse;
                    break;

                default :
                    sReturnString = sStringToConvert;
                    break;
            }

            return sReturnString;
        }
    }
}
