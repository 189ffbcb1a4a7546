/*
 * Parses INI-style lines: IsSection and IsValue classify a line by the characters it contains,
 * GetSectionName takes the text between a leading '[' and the first ']', GetValueDataPair splits
 * at the first '=', and the GetListData overloads split list text. No state is kept between calls.
 * Every method calls a string member on its source, so a null source throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlveFen
{
    public class CStringTokenizer
    {
        //-------------------------------------------------------------
        #region CONSTANTS
        public const char c_chTokenizerSeparator = ',';
        public const char c_chTokenizerDelimiter = '"';
        /// <summary>
        /// Separates key from data here and in CTextFileWriter.WriteLine(parameter, value).
        /// </summary>
        public const char c_chTokenizerAssignment = '=';
        public const char c_chTokenizerDashes = '-';
        public const char c_chSquaredBracketOpen = '[';
        public const char c_chSquaredBracketClose = ']';
        #endregion

        /// <summary>
        /// Bracket order and position are not checked: "a]b[" returns true, and so does a value
        /// line such as "x=[1]".
        /// </summary>
        public static bool IsSection(string sSource)
        {
            bool bStatus = false;
            if ((sSource.IndexOf(CStringTokenizer.c_chSquaredBracketOpen) >= 0) && (sSource.IndexOf(CStringTokenizer.c_chSquaredBracketClose) >= 0))
            {
                bStatus = true;
            }
            return bStatus;
        }

        /// <summary>
        /// Any '=' counts, so "[a=b]" is both a section and a value.
        /// </summary>
        public bool IsValue(string sSource)
        {
            bool bStatus = false;
            if (sSource.IndexOf(CStringTokenizer.c_chTokenizerAssignment) >= 0)
            {
                bStatus = true;
            }
            return bStatus;
        }

        public static string GetSectionName(string sSource)
        {
            int iPosOpen = 0;
            int iPosClose = 0;
            string sSectionName = string.Empty;

            sSectionName = sSource.Trim();
            iPosOpen = sSectionName.IndexOf(CStringTokenizer.c_chSquaredBracketOpen);
            iPosClose = sSectionName.IndexOf(CStringTokenizer.c_chSquaredBracketClose);

            if ((iPosOpen == 0) && (iPosClose >= 0))
            {
                // With '[' at index 0, a length of iPosClose - 1 is exactly the text between the
                // brackets. For example, " [Main] x" trims to "[Main] x" and ']' is at 5, so
                // Substring(1, 4) gives "Main". Inner spaces are kept, and a line not starting
                // with '[' comes back only trimmed.
                sSectionName = sSectionName.Substring(iPosOpen + 1, iPosClose - 1);
            }

            return sSectionName;
        }

        public bool GetValueDataPair(string sSource, ref string cValue, ref string cData)
        {
            int iPos = 0;
            bool bStatus = false;

            cValue = string.Empty;
            cData = string.Empty;

            // Only the first '=' splits: "key = a=b" gives cValue "key" and cData "a=b". With no
            // '=', both stay empty and false is returned.
            iPos = sSource.IndexOf(CStringTokenizer.c_chTokenizerAssignment);
            if (iPos >= 0)
            {
                cValue = sSource.Substring(0, iPos);
                cValue = cValue.Trim();
                cData = sSource.Substring(iPos + 1);
                cData = cData.Trim();
                bStatus = true;
            }

            return bStatus;
        }

        public bool GetListData(string sSource, out string[] arData)
        {
            bool bStatus = false;
            arData = null;
            if (sSource.Length > 0)
            {
                // Entries are neither trimmed nor removed when empty: "a, b,," gives "a", " b",
                // "", "".
                arData = sSource.Split(CStringTokenizer.c_chTokenizerSeparator);
                bStatus = true;
            }
            return bStatus;
        }

        public bool GetListData(string sSource, out List<string> oListData)
        {
            bool bStatus = false;
            oListData = null;
            if (sSource.Length > 0)
            {
                // Split() with no separators splits on whitespace and keeps empties: "a  b" gives
                // "a", "", "b".
                oListData = sSource.Split().ToList();
                bStatus = true;
            }
            return bStatus;
        }

        public bool GetListData(string sSource, char chSeparator, out List<string> oListData)
        {
            bool bStatus = false;
            oListData = null;
            if (sSource.Length > 0)
            {
                // Empties are dropped but entries are not trimmed: ";a;;b;" with ';' gives "a",
                // "b". A source made only of separators returns true with an empty list.
                oListData = sSource.Split(new char[] {chSeparator}, StringSplitOptions.RemoveEmptyEntries).ToList();
                bStatus = true;
            }
            return bStatus;
        }

    } // End of class CStringTokenizer
}
