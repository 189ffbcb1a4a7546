/*
 * Command kinds and their Result counterparts, numbered upward from Version = 0. Unknown is last,
 * at 27, and inserting a member shifts every later number.
 */
namespace EvmeFen
{
    public enum eCommandType
    {
        Version = 0,
        Install,
        Uninstall,
        Devicedata,
        Update,
        InstalledPackages,
        Log,
        ResultVersion,
        ResultInstall,
        ResultUninstall,
        ResultDevicedata,
        ResultUpdate,
        ResultInstalledPackages,
        ResultLog,
        RemoteViewer,
        Reboot,
        CopyFile,
        CallCIIMethod,
        Execute,
        ResultExecutionCode,
        RemoteViewerQuit,
        StartWinRE,
        CopyImageFile,
        ValidateMD5Checksum,
        ValideHardDiskSize,
        CheckNetworkLogin,
        ExtendedDeviceData,
        Unknown
    }
}
