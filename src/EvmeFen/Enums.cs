/*
 * Declares four enums for tab pages, installation states, uninstall kinds and installation types;
 * each starts at 0 and counts up in declaration order.
 */
namespace EvmeFen
{
    public enum eTabPages
    {
        Welcome = 0,
        Remote,
        Progress,
        RemoteProgress
    }

    public enum eInstallationState
    {
        InstallationWaiting = 0,
        InstallationStarted,
        UninstallingComponents,
        InstallingComponents,
        InstallationFinished,
        InstallationError,
        RemoteConnecting,
        RemoteConnectionLost,
        ServiceNotSupported,
        RemoteStartingNewComponent,
        ReportingTransferState,
        AbortingInstallation
    }

    public enum eUninstallType
    {
        Guid = 0,
        Exe,
        Packagename,
        File,
        /// <summary>
        /// Unknown is last, at 4, so default(eUninstallType) is Guid.
        /// </summary>
        Unknown
    }

    public enum eInstallationType
    {
        /// <summary>
        /// As 0, InstallNone is each field's default value.
        /// </summary>
        InstallNone = 0,
        InstallStandard,
        InstallUpdate,
        InstallRemove
    }
}
