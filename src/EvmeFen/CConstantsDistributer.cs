/*
 * Central constants for the installation tool: file extensions, command-line switches, exit codes,
 * directory names and the wire-format sizes and sync patterns of the TCP protocol.
 */
using System;
using System.Collections.Generic;

namespace EvmeFen
{
    public static class CConstantsDistributer
    {
        public const string c_sExecutable = ".exe";
        public const string c_sSplitter = "|";
        public const string c_sPercentSign = "%";
        public const string c_sBackslash = @"\";


        public const int c_iExtractPartSize = 16384;

        public const int c_iExitSuccess = 0;
        public const int c_iExitFailure = 1;
        public const int c_iExitWarning = 2;
        /// <summary>
        /// 3010 is the Windows Installer code for success with a reboot required; UninstallMSI
        /// treats only 0 as success.
        /// </summary>
        public const int c_iExitReboot = 3010;

        /// <summary>
        /// TCP port that GetDevicedata connects to.
        /// </summary>
        public const int c_iObtatoServicePort = 4422;

        /// <summary>
        /// Size of the header built by CreateBasicCommand: 4 sync bytes, 4 version bytes, 4 type
        /// bytes and 4 length bytes.
        /// </summary>
        public const Byte c_iDefaultHeaderLength = 16;
        /// <summary>
        /// Number of header bytes before the length field: the sync, version and type groups.
        /// </summary>
        public const Byte c_iDefaultSyncHeaderLength = 12;

        public const string c_sArgSilent = "/silent";
        /// <summary>
        /// Ends with a colon, so a value follows directly after the switch.
        /// </summary>
        public const string c_sArgRemote = "/remote:";
        public const string c_sArgConsole = "/console";
        public const string c_sArgScanTool = "/ScanTool";
        public const string c_sArgFullInstall = "/installoptionalpackages";
        public const string c_sArgVersiondef = "/component definition:";
        public const string c_sArgPassive = "/passive";
        public const string c_sArgGlobal = "/projectdef";

        public const byte c_iMajorServiceVersion = 1;

        public const byte c_iResultCommandLength = 20;
        public const byte c_iUintLength = 4;
        /// <summary>
        /// 20 + 4 + 64 + 64 + 64 = 216 bytes.
        /// </summary>
        public const UInt32 c_iResultDevicedataLength = c_iResultCommandLength + c_iUintLength + c_uiDeviceNameLength + c_uiSerialNumberLength + c_uiVersionLength;
        public const int c_iMajorVersionByte = 2;
        public const int c_iMinorVersionByte = 3;
        public const int c_iCommandtypeByte = 11;
        public const int c_iResultBoolPosition = 3;
        /// <summary>
        /// The big-endian total length starts at this index in plain messages.
        /// </summary>
        public const int c_iCommandLengthStartByte = 12;
        public const int c_iCommandCryptLengthStartByte = 8;

        public const UInt32 c_uiPackageNameLength = 64;
        public const UInt32 c_uiDeviceNameLength = 64;
        public const UInt32 c_uiSerialNumberLength = 64;
        public const UInt32 c_uiMaterialNumberLength = 64;
        public const UInt32 c_uiGuidLength = 38;
        public const UInt32 c_uiVersionLength = 64;
        public const UInt32 c_uiFilenameLength = 260;
        public const UInt32 c_uiParamsLength = 260;
        public const int c_uiReadTimeout = 5000;

        /// <summary>
        /// The same four bytes that start every plain message.
        /// </summary>
        public static List<byte> c_iSync = new List<byte>() { 0x55, 0xAA, 0x55, 0xAA };
        public static List<byte> c_iCryptSync = new List<byte>() { 0x66, 0xBB, 0x66, 0xBB };

        public const string c_sCustomActionAppsetup = "SetupApplicationConfiguration.exe";
        public const string c_sCustomActionUpdatedriver = "SetupDriverConfiguration.exe";
        public const string c_sCustomRemoteViewer = "InstallationRemoteViewer.exe";


        public const string c_sMsiDataZapper = "MsiZap.exe";

        public const string c_sProjectFileExtension = ".instprj";
        public const string c_sComponentFileExtension = ".compdef";

        public const string c_sCustomActionDriverconfig = ".drvcfg";
        public const string c_sCustomActionImageconfig = ".imgcfg";

        public const string c_sGermanISO = "de";
        public const string c_sGermanCulture = "de-DE";

        public const string c_sEnglishISO = "en";
        public const string c_sEnglishCulture = "en-US";

        /// <summary>
        /// These begin and end with a backslash, so they can sit between a base folder and a file
        /// name.
        /// </summary>
        public const string c_sTempDirectory = "\\OBTATO\\Temp\\";
        public const string c_sIASDirectory = "\\Jalvanor\\InstallationService\\";
        public const string c_sToolDirectory = "\\Jalvanor\\InstallationTools\\";
        public const string c_sConfigFileDirectory = "\\Jalvanor\\InstallationConfig\\";

        public const string c_sIsLocal = "local";
    }
}
