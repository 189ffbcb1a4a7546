/*
 * GUI action codes numbered upward from NoneAction = 0, mostly in SelectParentTreeNode and Show
 * pairs per area. Inserting a member renumbers every later one.
 */
namespace SysaVik
{
    public enum EActionsGuiElements
    {
        NoneAction = 0,
        ShowMainDialog,
        ExitMainDialog,

        //Trigger for re-initialize the main class with a new text file
        OpenNewFile,
        ReloadFile,

        SelectParentTreeNodeEnvironmentVariable,
        ShowEnvironmentVariable,

        SelectParentTreeNodeFirewallRule,
        ShowFirewallRule,

        SelectParentTreeNodeSymbolicLink,
        ShowSymbolicLink,

        SelectParentTreeNodeDriverSetup,
        ShowDriverSetup,

        // CUST-TAB
        ShowDirectoryOfFileList,
        ShowFileOfFileList,
        ShowMainTreeNodeFileList,

        SelectParentTreeNodeSystemConfig
    }
}
