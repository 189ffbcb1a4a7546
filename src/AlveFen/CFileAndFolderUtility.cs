using System;
using System.Collections.Generic;
using System.IO;

namespace AlveFen
{
    /// <summary>
    /// Utility class to handle file and folder actions not already handled be .Net framework
    /// Not sealed, due to inheritance for handling special classes
    /// </summary>
    public class CFileAndFolderUtility
    {
        public CFileAndFolderUtility()
        {
        }

        /// <summary>
        /// The match on the extension is an ordinal, case-sensitive EndsWith, so ".XML" does not
        /// match ".xml". A missing folder makes Directory.GetFiles throw, and a file that cannot be
        /// deleted throws and stops the loop.
        /// </summary>
        public void DeleteAllFilesWithFileExtension(string sFileExtenssion, string sTargetFolder)
        {
            List<string> lFiles = new List<string>();
            GetAllFilenameInFolder(sTargetFolder, ref lFiles);

            foreach (string sFilename in lFiles)
            {
                if (sFilename.EndsWith(sFileExtenssion))
                {
                    // The listed names are already full paths, and Path.Combine returns the second
                    // argument unchanged when it is rooted, so the folder is not doubled here.
                    string sPathAndFilename = Path.Combine(sTargetFolder, sFilename);
                    File.Delete(sPathAndFilename);
                }
            }
        }

        /// <summary>
        /// Deletes all files in a folder whose path starts with the given text.
        /// </summary>
        /// <param name="sTargetFolder"></param>
        public void DeleteFileStartsWith(string sFileStartsWith, string sTargetFolder)
        {
            List<string> lFiles = new List<string>();
            GetAllFilenameInFolder(sTargetFolder, ref lFiles);

            foreach (string sFilename in lFiles)
            {
                // sFilename is the full path, so the prefix is compared against the path, not the
                // bare file name, and it has to include the folder.
                if (sFilename.StartsWith(sFileStartsWith))
                {
                    string sPathAndFilename = Path.Combine(sTargetFolder, sFilename);
                    File.Delete(sPathAndFilename);
                }
            }
        }

        /// <summary>
        /// Get all files in a folder and store them into a list.
        /// </summary>
        /// <param name="sTargetFolder"></param>
        private void GetAllFilenameInFolder(string sTargetFolder, ref List<string> oListOfFiles)
        {
            //Get all files from a directory
            string[] saFilesInTargetFolder = Directory.GetFiles(sTargetFolder);
            foreach (string sFilename in saFilesInTargetFolder)
            {
                oListOfFiles.Add(sFilename);
            }
        }

        public bool HandleEnvironmentVariable(ref string sPath)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(sPath))
            {
                string sEnvironmentVariable = sPath;
                if (ExtractEnvironmentVariable(ref sEnvironmentVariable))
                {
                    sPath = sPath.Replace(sEnvironmentVariable, Environment.ExpandEnvironmentVariables(sEnvironmentVariable));
                    // An expanded variable that ends in a backslash would otherwise give a doubled
                    // separator. Every double backslash is collapsed, but a leading "\\" of a
                    // network path is kept.
                    if (sPath.Contains(CConstants.c_sBackslash + CConstants.c_sBackslash))
                    {
                        string sNetworkPrefix = sPath.StartsWith(CConstants.c_sBackslash + CConstants.c_sBackslash) ? CConstants.c_sBackslash : string.Empty;
                        sPath = sNetworkPrefix + sPath.Replace(CConstants.c_sBackslash + CConstants.c_sBackslash, CConstants.c_sBackslash);
                    }
                    bResult = true;
                }
            }
            return bResult;
        }

        private bool ExtractEnvironmentVariable(ref string sPath)
        {
            bool bResult = false;
            if (sPath.Contains(CConstants.c_sPercentSign))
            {
                // Covers several variables at once: "%A%\%B%" is taken as one span and the whole
                // span is expanded. A single percent sign gives a length of 1, and that lone "%"
                // expands to itself.
                int iLengthStart = sPath.IndexOf(CConstants.c_sPercentSign);
                int iLengthEnd = sPath.LastIndexOf(CConstants.c_sPercentSign);
                int iLengthFromStart = (iLengthEnd - iLengthStart) + 1;
                sPath = sPath.Substring(iLengthStart, iLengthFromStart);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// /rename a file to a new filename with the defined file extension
        ///
        /// </summary>
        /// <param name="sDirectory"></param>
        /// <param name="sOldFilename"></param>
        /// <param name="sNewFilename"></param>
        /// <param name="sExtension"></param>
        /// <param name="sRenamedFilename"></param>
        /// <returns></returns>
        public bool RenameFile(string sDirectory, string sOldFilename, string sNewFilename, string sExtension, out string sRenamedFilename)
        {
            bool bResult = false;
            string sSourcePathFilename = string.Empty;
            string sTargetPathFilename = string.Empty;
            sRenamedFilename = string.Empty;
            try
            {
                //First ensure that the names are not empty
                if (!string.IsNullOrWhiteSpace(sOldFilename) && !string.IsNullOrWhiteSpace(sNewFilename))
                {
                    //force generation with one extension
                    sOldFilename = Path.GetFileNameWithoutExtension(sOldFilename) + sExtension;
                    sNewFilename = Path.GetFileNameWithoutExtension(sNewFilename) + sExtension;
                    //Compare the filenames, they have to be different
                    if (sOldFilename != sNewFilename)
                    {
                        //now compose the path and filenames
                        sSourcePathFilename = Path.Combine(sDirectory, sOldFilename);

                        //Check if the source file exists
                        if (File.Exists(sSourcePathFilename))
                        {
                            sTargetPathFilename = Path.Combine(sDirectory, sNewFilename);
                            sRenamedFilename = sNewFilename;
                            File.Move(sSourcePathFilename, sTargetPathFilename);
                            bResult = true;
                        }
                    }
                    else
                    {
                        // Old name and new names are same
                        bResult = true;

                        // Check if the file exists at all
                        sTargetPathFilename = Path.Combine(sDirectory, sNewFilename);
                        if (File.Exists(sTargetPathFilename))
                        {
                            // Let the others know about the file
                            sRenamedFilename = sNewFilename;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLogger.LogMessage(CLogger.ELogSeverity.Critical, e.Message);
                bResult = false;
            }

            return bResult;
        }
    }
}
