/*
 * Holds shared literals for punctuation, paths, file extensions and file dialog filters, plus the
 * list of selectable languages. GetLanguageID turns a language code into its position in that
 * list, so the list order defines the language IDs.
 */
using System.Linq;

namespace AlveFen
{
    public static class CConstants
    {
        // Whitespace and linebreak
        public const string c_sWhiteSpace = " ";
        public const string c_sNewLine = "\n";

        // Slashes, backslashes and dots
        public const string c_sForwardSlash = "/";
        public const string c_sBackslash = "\\";
        /// <summary>
        /// A backslash followed by a dot, two characters at run time. In a regular expression this
        /// matches a literal dot.
        /// </summary>
        public const string c_sBackslashWithDot = "\\.";

        //Character (not char), brackets and quotes
        public const string c_sSingleQuote = "'";
        public const string c_sDoubleQuote = "\"";
        public const string c_sDot = ".";
        public const string c_sComma = ",";
        public const string c_sColon = ":";
        public const string c_sSemicolon = ";";
        public const string c_sHyphen = "-";
        public const string c_sUnderscore = "_";
        public const string c_sHashTag = "#";
        public const string c_sAsterisk = "*";
        public const string c_sEqualSign = "=";
        public const string c_sPercentSign = "%";
        public const string c_sQuestionMark = "?";
        public const string c_sExclamationMark = "!";
        /// <summary>
        /// This differs from c_sExclamationMark by its leading space, so appending it to a value
        /// leaves a gap before the mark.
        /// </summary>
        public const string c_sValueInvalidMarker = " !";

        //Brackets
        public const string c_sParenthesisOpen = "(";
        public const string c_sParenthesisClose = ")";
        public const string c_sSquareBracketOpen = "[";
        public const string c_sSquareBracketClose = "]";
        public const string c_sCurlyBracketOpen = "{";
        public const string c_sCurlyBracketClose = "}";

        // Char
        public const char c_chUnsavedMarker = '*';

        // General
        public const string c_sAppConfigFile = "AppConfig.xml";
        /// <summary>
        /// CProgramExecutor passes these back through sErrorMessage: the first when the path check
        /// fails, the second when a synchronous run outlasts its timeout.
        /// </summary>
        public const string c_sProgramExecutorInvalidPath = "The path to the application is incorrect!";
        public const string c_sProgramExecutorTimeout = "The application did not finish within the timeout!";

        //file definition
        public const string c_sFileExtensionExe = ".exe";
        public const string c_sFileExtensionXml = ".xml";
        public const string c_sFileExtensionInf = ".inf";
        public const string c_sFileExtensionTtf = ".ttf";
        public const string c_sFileExtensionSys = ".sys";
        public const string c_sFileExtensionTxt = ".txt";
        public const string c_sFileExtensionDeviceConfig = ".devconf";
        public const string c_sFileExtensionDriverSetup = ".drvconf";

        // settings for the component list editor
        public const string c_sFileExtensionFileListTxt = ".txt";
        /// <summary>
        /// The component list editor accepts this extension and .txt. Its .txt constant has the
        /// same value as c_sFileExtensionTxt.
        /// </summary>
        public const string c_sFileExtensionFileListDefault = ".filedef";

        //file dialog filter
        public const string c_sFilterAllFiles = "All files|*.*";
        /// <summary>
        /// Each filter is a description and a pattern joined by '|', the form a file dialog Filter
        /// expects. Several patterns after the bar are separated by ';'.
        /// </summary>
        public const string c_sFilterExeFiles = "exe|*.exe";
        public const string c_sFilterMsiFiles = "msi|*.msi";
        public const string c_sFilterAppConfigFile = "Configuration files|*.xml";
        public const string c_sFilterLicenseFile = "License files|*.rtf";
        public const string c_sFilterReadmeFile = "Readme files|*.rtf";
        public const string c_sFilterUserInfoFile = "User information files|*.rtf";
        public const string c_sFilterCustomerInstallFile = "Customer installation file|*.dll";
        public const string c_sFilterTextFiles = "Text files (*.txt)|*.txt";
        public const string c_sFilterInfFiles = "Setup information files (*.inf)|*.inf";
        public const string c_sFilterRegFiles = "Registration files (*.reg)|*.reg";
        public const string c_sFilterIconFiles = "Icon files (*.ico)|*.ico";
        /// <summary>
        /// After the bar come the two patterns matching the component list editor's .txt and
        /// .filedef extensions.
        /// </summary>
        public const string c_sFilterComponentFiles = "Components file lists (*.txt, *.filedef) | *.txt; *.filedef";

        //Language
        public const string c_sLanguageEnglish = "en";
        public const string c_sLanguageGerman = "de";
        /// <summary>
        /// This code is not in c_lLanguages, so GetLanguageID maps it to 0.
        /// </summary>
        public const string c_sLanguageConsole = "console";

        //lists
        public static readonly System.Collections.Generic.List<string> c_lLanguages = new System.Collections.Generic.List<string>()
        {
                c_sLanguageEnglish,
                c_sLanguageGerman
        };

        /// <summary>
        /// The method does a linear scan with a current-culture, case-insensitive comparison. For
        /// example, "DE" gives 1 and "en" gives 0. An unknown code or null also yields 0, so a miss
        /// cannot be told apart from English.
        /// </summary>
        public static int GetLanguageID(string sLanguage)
        {
            int iListPosition = 0;
            bool bFound = false;
            // The loop stops at the first match, and iListPosition then holds that match's index.
            while (!bFound && iListPosition < c_lLanguages.Count)
            {
                if (c_lLanguages.ElementAt(iListPosition).Equals(sLanguage, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    bFound = true;
                }
                else
                {
                    iListPosition++;
                }
            }
            // After a miss the index equals Count, which lies outside the list, so it is reset to
            // 0.
            if (!bFound)
            {
                iListPosition = 0;
            }
            return iListPosition;
        }
    }
}
