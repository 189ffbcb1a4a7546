namespace EvmeFen {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeFen.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ApplicationNote {
            get {
                return ResourceManager.GetString("ApplicationNote", resourceCulture);
            }
        }
        
        public static string ApplyingImageMsg {
            get {
                return ResourceManager.GetString("ApplyingImageMsg", resourceCulture);
            }
        }
        
        public static string CalculatingChecksum {
            get {
                return ResourceManager.GetString("CalculatingChecksum", resourceCulture);
            }
        }
        
        public static string CheckSumFail {
            get {
                return ResourceManager.GetString("CheckSumFail", resourceCulture);
            }
        }
        
        public static string Component {
            get {
                return ResourceManager.GetString("Component", resourceCulture);
            }
        }
        
        public static string ConnectionInterrupted {
            get {
                return ResourceManager.GetString("ConnectionInterrupted", resourceCulture);
            }
        }
        
        public static string ConnectionLost {
            get {
                return ResourceManager.GetString("ConnectionLost", resourceCulture);
            }
        }
        
        public static string ConnectionLostMsg {
            get {
                return ResourceManager.GetString("ConnectionLostMsg", resourceCulture);
            }
        }
        
        public static string ConnectionNoReestablishedMsg {
            get {
                return ResourceManager.GetString("ConnectionNoReestablishedMsg", resourceCulture);
            }
        }
        
        public static string ConnectionReestablishedMsg {
            get {
                return ResourceManager.GetString("ConnectionReestablishedMsg", resourceCulture);
            }
        }
        
        public static string Content_Copy {
            get {
                return ResourceManager.GetString("Content_Copy", resourceCulture);
            }
        }
        
        public static string Content_Delete {
            get {
                return ResourceManager.GetString("Content_Delete", resourceCulture);
            }
        }
        
        public static string Content_Remote {
            get {
                return ResourceManager.GetString("Content_Remote", resourceCulture);
            }
        }
        
        public static string Content_SelectAll {
            get {
                return ResourceManager.GetString("Content_SelectAll", resourceCulture);
            }
        }
        
        public static string Copy_List {
            get {
                return ResourceManager.GetString("Copy_List", resourceCulture);
            }
        }
        
        public static string CopyingImageMsg {
            get {
                return ResourceManager.GetString("CopyingImageMsg", resourceCulture);
            }
        }
        
        public static string Credentials {
            get {
                return ResourceManager.GetString("Credentials", resourceCulture);
            }
        }
        
        public static string CurrentProgress {
            get {
                return ResourceManager.GetString("CurrentProgress", resourceCulture);
            }
        }
        
        public static string DeleteFile {
            get {
                return ResourceManager.GetString("DeleteFile", resourceCulture);
            }
        }
        
        public static string DeleteFileFailed {
            get {
                return ResourceManager.GetString("DeleteFileFailed", resourceCulture);
            }
        }
        
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        public static string ErrorExtractFile {
            get {
                return ResourceManager.GetString("ErrorExtractFile", resourceCulture);
            }
        }
        
        public static string ErrorGetComponentRemote {
            get {
                return ResourceManager.GetString("ErrorGetComponentRemote", resourceCulture);
            }
        }
        
        public static string ExecuteCmdError {
            get {
                return ResourceManager.GetString("ExecuteCmdError", resourceCulture);
            }
        }
        
        public static string ExecuteCmdInfo {
            get {
                return ResourceManager.GetString("ExecuteCmdInfo", resourceCulture);
            }
        }
        
        public static string FailMsg {
            get {
                return ResourceManager.GetString("FailMsg", resourceCulture);
            }
        }
        
        public static string FileSelectFileNameBox {
            get {
                return ResourceManager.GetString("FileSelectFileNameBox", resourceCulture);
            }
        }
        
        public static string FileSelectHeading {
            get {
                return ResourceManager.GetString("FileSelectHeading", resourceCulture);
            }
        }
        
        public static string FileSelectNameInfo {
            get {
                return ResourceManager.GetString("FileSelectNameInfo", resourceCulture);
            }
        }
        
        public static string FileSelectNetworkHeader {
            get {
                return ResourceManager.GetString("FileSelectNetworkHeader", resourceCulture);
            }
        }
        
        public static string FileSelectNetworkPassword {
            get {
                return ResourceManager.GetString("FileSelectNetworkPassword", resourceCulture);
            }
        }
        
        public static string FileSelectNetworkShare {
            get {
                return ResourceManager.GetString("FileSelectNetworkShare", resourceCulture);
            }
        }
        
        public static string FileSelectNetworkUser {
            get {
                return ResourceManager.GetString("FileSelectNetworkUser", resourceCulture);
            }
        }
        
        public static string FileSelectNote {
            get {
                return ResourceManager.GetString("FileSelectNote", resourceCulture);
            }
        }
        
        public static string FileSelectNoteText {
            get {
                return ResourceManager.GetString("FileSelectNoteText", resourceCulture);
            }
        }
        
        public static string FileSelectPath {
            get {
                return ResourceManager.GetString("FileSelectPath", resourceCulture);
            }
        }
        
        public static string Image_Distributor_Tools {
            get {
                return ResourceManager.GetString("Image_Distributor_Tools", resourceCulture);
            }
        }
        
        public static string ImageCopyStarted {
            get {
                return ResourceManager.GetString("ImageCopyStarted", resourceCulture);
            }
        }
        
        public static string ImageDistributor_RemoteConnection {
            get {
                return ResourceManager.GetString("ImageDistributor_RemoteConnection", resourceCulture);
            }
        }
        
        public static string ImageDoNotExistError {
            get {
                return ResourceManager.GetString("ImageDoNotExistError", resourceCulture);
            }
        }
        
        public static string ImageNoSelected {
            get {
                return ResourceManager.GetString("ImageNoSelected", resourceCulture);
            }
        }
        
        public static string ImageSuccesfullyCopied {
            get {
                return ResourceManager.GetString("ImageSuccesfullyCopied", resourceCulture);
            }
        }
        
        public static string InfoTextMainDialog {
            get {
                return ResourceManager.GetString("InfoTextMainDialog", resourceCulture);
            }
        }
        
        public static string InsertFilePath {
            get {
                return ResourceManager.GetString("InsertFilePath", resourceCulture);
            }
        }
        
        public static string InstallationFailedMessage {
            get {
                return ResourceManager.GetString("InstallationFailedMessage", resourceCulture);
            }
        }
        
        public static string LocalImageSelectedError {
            get {
                return ResourceManager.GetString("LocalImageSelectedError", resourceCulture);
            }
        }
        
        public static string Log_Default {
            get {
                return ResourceManager.GetString("Log_Default", resourceCulture);
            }
        }
        
        public static string Log_Head {
            get {
                return ResourceManager.GetString("Log_Head", resourceCulture);
            }
        }
        
        public static string LoginDataError {
            get {
                return ResourceManager.GetString("LoginDataError", resourceCulture);
            }
        }
        
        public static string LoginDataFail {
            get {
                return ResourceManager.GetString("LoginDataFail", resourceCulture);
            }
        }
        
        public static string MD5CheckSumReport {
            get {
                return ResourceManager.GetString("MD5CheckSumReport", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string Messagebox_Exit {
            get {
                return ResourceManager.GetString("Messagebox_Exit", resourceCulture);
            }
        }
        
        public static string Messagebox_Fatal {
            get {
                return ResourceManager.GetString("Messagebox_Fatal", resourceCulture);
            }
        }
        
        public static string Messagebox_Warning {
            get {
                return ResourceManager.GetString("Messagebox_Warning", resourceCulture);
            }
        }
        
        public static string NetworkImageSelectedError {
            get {
                return ResourceManager.GetString("NetworkImageSelectedError", resourceCulture);
            }
        }
        
        public static string NoMemoryFail {
            get {
                return ResourceManager.GetString("NoMemoryFail", resourceCulture);
            }
        }
        
        public static string NotSelectedComponent {
            get {
                return ResourceManager.GetString("NotSelectedComponent", resourceCulture);
            }
        }
        
        public static string NotSelectedComponentRemote {
            get {
                return ResourceManager.GetString("NotSelectedComponentRemote", resourceCulture);
            }
        }
        
        public static string OnlyCheckboxCellAllowed {
            get {
                return ResourceManager.GetString("OnlyCheckboxCellAllowed", resourceCulture);
            }
        }
        
        public static string PackagesFail {
            get {
                return ResourceManager.GetString("PackagesFail", resourceCulture);
            }
        }
        
        public static string PrefixError {
            get {
                return ResourceManager.GetString("PrefixError", resourceCulture);
            }
        }
        
        public static string Progress_Exit {
            get {
                return ResourceManager.GetString("Progress_Exit", resourceCulture);
            }
        }
        
        public static string Progress_Finished {
            get {
                return ResourceManager.GetString("Progress_Finished", resourceCulture);
            }
        }
        
        public static string Progress_Progress {
            get {
                return ResourceManager.GetString("Progress_Progress", resourceCulture);
            }
        }
        
        public static string Progress_ReadyToInstall {
            get {
                return ResourceManager.GetString("Progress_ReadyToInstall", resourceCulture);
            }
        }
        
        public static string Progress_Reboot {
            get {
                return ResourceManager.GetString("Progress_Reboot", resourceCulture);
            }
        }
        
        public static string Progress_ShowLog {
            get {
                return ResourceManager.GetString("Progress_ShowLog", resourceCulture);
            }
        }
        
        public static string Progress_Startinstall {
            get {
                return ResourceManager.GetString("Progress_Startinstall", resourceCulture);
            }
        }
        
        public static string Progress_Table_Packagestate {
            get {
                return ResourceManager.GetString("Progress_Table_Packagestate", resourceCulture);
            }
        }
        
        public static string Progress_Title {
            get {
                return ResourceManager.GetString("Progress_Title", resourceCulture);
            }
        }
        
        public static string ReconnectionAttempMsg {
            get {
                return ResourceManager.GetString("ReconnectionAttempMsg", resourceCulture);
            }
        }
        
        public static string Remote_Add {
            get {
                return ResourceManager.GetString("Remote_Add", resourceCulture);
            }
        }
        
        public static string Remote_AddDevice {
            get {
                return ResourceManager.GetString("Remote_AddDevice", resourceCulture);
            }
        }
        
        public static string Remote_Devicename {
            get {
                return ResourceManager.GetString("Remote_Devicename", resourceCulture);
            }
        }
        
        public static string Remote_Error_AlreadyAdded {
            get {
                return ResourceManager.GetString("Remote_Error_AlreadyAdded", resourceCulture);
            }
        }
        
        public static string Remote_Error_InvalidIP {
            get {
                return ResourceManager.GetString("Remote_Error_InvalidIP", resourceCulture);
            }
        }
        
        public static string Remote_Error_InvalidSubnetz {
            get {
                return ResourceManager.GetString("Remote_Error_InvalidSubnetz", resourceCulture);
            }
        }
        
        public static string Remote_Logfile {
            get {
                return ResourceManager.GetString("Remote_Logfile", resourceCulture);
            }
        }
        
        public static string Remote_Networkscan {
            get {
                return ResourceManager.GetString("Remote_Networkscan", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Error_Continue {
            get {
                return ResourceManager.GetString("Remote_Progress_Error_Continue", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Error_Failed {
            get {
                return ResourceManager.GetString("Remote_Progress_Error_Failed", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Error_InstFailedOnDevice {
            get {
                return ResourceManager.GetString("Remote_Progress_Error_InstFailedOnDevice", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Installation_Failure {
            get {
                return ResourceManager.GetString("Remote_Progress_Installation_Failure", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Online {
            get {
                return ResourceManager.GetString("Remote_Progress_Online", resourceCulture);
            }
        }
        
        public static string Remote_Progress_title {
            get {
                return ResourceManager.GetString("Remote_Progress_title", resourceCulture);
            }
        }
        
        public static string Remote_Progress_Update_Connectionloss_State {
            get {
                return ResourceManager.GetString("Remote_Progress_Update_Connectionloss_State", resourceCulture);
            }
        }
        
        public static string Remote_Refresh {
            get {
                return ResourceManager.GetString("Remote_Refresh", resourceCulture);
            }
        }
        
        public static string Remote_ScanInProgress {
            get {
                return ResourceManager.GetString("Remote_ScanInProgress", resourceCulture);
            }
        }
        
        public static string Remote_Serial {
            get {
                return ResourceManager.GetString("Remote_Serial", resourceCulture);
            }
        }
        
        public static string Remote_Subnet {
            get {
                return ResourceManager.GetString("Remote_Subnet", resourceCulture);
            }
        }
        
        public static string Remote_Title {
            get {
                return ResourceManager.GetString("Remote_Title", resourceCulture);
            }
        }
        
        public static string RunApplicationConfig {
            get {
                return ResourceManager.GetString("RunApplicationConfig", resourceCulture);
            }
        }
        
        public static string Select_contains {
            get {
                return ResourceManager.GetString("Select_contains", resourceCulture);
            }
        }
        
        public static string Select_Title {
            get {
                return ResourceManager.GetString("Select_Title", resourceCulture);
            }
        }
        
        public static string SelectFileFilter {
            get {
                return ResourceManager.GetString("SelectFileFilter", resourceCulture);
            }
        }
        
        public static string SelectFileFromLocal {
            get {
                return ResourceManager.GetString("SelectFileFromLocal", resourceCulture);
            }
        }
        
        public static string SelectFileFromNetwork {
            get {
                return ResourceManager.GetString("SelectFileFromNetwork", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidBody {
            get {
                return ResourceManager.GetString("SelectFileInvalidBody", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidEndingBody {
            get {
                return ResourceManager.GetString("SelectFileInvalidEndingBody", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidEndingHead {
            get {
                return ResourceManager.GetString("SelectFileInvalidEndingHead", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidHead {
            get {
                return ResourceManager.GetString("SelectFileInvalidHead", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidNetworkBody {
            get {
                return ResourceManager.GetString("SelectFileInvalidNetworkBody", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidNetworkHead {
            get {
                return ResourceManager.GetString("SelectFileInvalidNetworkHead", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidSizeBody {
            get {
                return ResourceManager.GetString("SelectFileInvalidSizeBody", resourceCulture);
            }
        }
        
        public static string SelectFileInvalidSizeHead {
            get {
                return ResourceManager.GetString("SelectFileInvalidSizeHead", resourceCulture);
            }
        }
        
        public static string ServiceIs_Up_to_Date {
            get {
                return ResourceManager.GetString("ServiceIs_Up_to_Date", resourceCulture);
            }
        }
        
        public static string ServiceNotSupported {
            get {
                return ResourceManager.GetString("ServiceNotSupported", resourceCulture);
            }
        }
        
        public static string SingleDevice {
            get {
                return ResourceManager.GetString("SingleDevice", resourceCulture);
            }
        }
        
        public static string StartConnectToDevice {
            get {
                return ResourceManager.GetString("StartConnectToDevice", resourceCulture);
            }
        }
        
        public static string StartingRemoteViewer {
            get {
                return ResourceManager.GetString("StartingRemoteViewer", resourceCulture);
            }
        }
        
        public static string StartInstallComponent {
            get {
                return ResourceManager.GetString("StartInstallComponent", resourceCulture);
            }
        }
        
        public static string StartInstallComponentNo {
            get {
                return ResourceManager.GetString("StartInstallComponentNo", resourceCulture);
            }
        }
        
        public static string StartUninstallComponent {
            get {
                return ResourceManager.GetString("StartUninstallComponent", resourceCulture);
            }
        }
        
        public static string StartUninstallComponentRemote {
            get {
                return ResourceManager.GetString("StartUninstallComponentRemote", resourceCulture);
            }
        }
        
        public static string SuccessMsg {
            get {
                return ResourceManager.GetString("SuccessMsg", resourceCulture);
            }
        }
        
        public static string Summary_Exit {
            get {
                return ResourceManager.GetString("Summary_Exit", resourceCulture);
            }
        }
        
        public static string Summary_TimeoutExit {
            get {
                return ResourceManager.GetString("Summary_TimeoutExit", resourceCulture);
            }
        }
        
        public static string SystemRemoteUpdate_Welcome {
            get {
                return ResourceManager.GetString("SystemRemoteUpdate_Welcome", resourceCulture);
            }
        }
        
        public static string UnknownParameter {
            get {
                return ResourceManager.GetString("UnknownParameter", resourceCulture);
            }
        }
        
        public static string UnspecifiedError {
            get {
                return ResourceManager.GetString("UnspecifiedError", resourceCulture);
            }
        }
        
        public static string userControlRemoteTitle {
            get {
                return ResourceManager.GetString("userControlRemoteTitle", resourceCulture);
            }
        }
        
        public static string userControlTabProgressTitle {
            get {
                return ResourceManager.GetString("userControlTabProgressTitle", resourceCulture);
            }
        }
        
        public static string Welcome_LocalInst {
            get {
                return ResourceManager.GetString("Welcome_LocalInst", resourceCulture);
            }
        }
        
        public static string Welcome_Mode {
            get {
                return ResourceManager.GetString("Welcome_Mode", resourceCulture);
            }
        }
        
        public static string Welcome_Network {
            get {
                return ResourceManager.GetString("Welcome_Network", resourceCulture);
            }
        }
        
        public static string Welcome_OpenImage {
            get {
                return ResourceManager.GetString("Welcome_OpenImage", resourceCulture);
            }
        }
        
        public static string Welcome_Preference {
            get {
                return ResourceManager.GetString("Welcome_Preference", resourceCulture);
            }
        }
        
        public static string Welcome_RemoteInst {
            get {
                return ResourceManager.GetString("Welcome_RemoteInst", resourceCulture);
            }
        }
        
        public static string Welcome_ResetNetwork_Body {
            get {
                return ResourceManager.GetString("Welcome_ResetNetwork_Body", resourceCulture);
            }
        }
        
        public static string Welcome_ResetNetwork_Head {
            get {
                return ResourceManager.GetString("Welcome_ResetNetwork_Head", resourceCulture);
            }
        }
        
        public static string Welcome_Text {
            get {
                return ResourceManager.GetString("Welcome_Text", resourceCulture);
            }
        }
        
        public static string Welcome_TextForTheScanTool {
            get {
                return ResourceManager.GetString("Welcome_TextForTheScanTool", resourceCulture);
            }
        }
        
        public static string WimFileEnding {
            get {
                return ResourceManager.GetString("WimFileEnding", resourceCulture);
            }
        }
    }
}
