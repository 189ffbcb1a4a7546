/*
 * Internal device states, numbered in order from Connecting (0) through Reboot (9).
 */
namespace EvmeFen
{
    internal enum EDeviceState
    {
        Connecting = 0,
        UninstallAll,
        UninstallComponent,
        ConnectionFailure,
        Extracting,
        InstallFailed,
        Skipped,
        InstallFinishedWithErrors,
        InstallFinishedSuccessfully,
        Reboot
    }
}
