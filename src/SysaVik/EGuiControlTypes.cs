/*
 * Control kinds, as returned by IBasicControl.GuiControlType. TypeUndefined is -1 and Label is 0,
 * so default(EGuiControlTypes) is Label, not TypeUndefined. The remaining members count up in
 * declaration order: labels, text boxes, check boxes, combo boxes and buttons, then TablePanel and
 * TreeView.
 */
namespace SysaVik
{
    public enum EGuiControlTypes
    {
        TypeUndefined = -1,
        Label = 0,
        LabelHeadLine,
        TextBox,
        TextBoxComponentName,
        TextBoxGUID,
        TextBoxSourcePath,
        TextBoxVersionDefinitionFile,
        TextBoxProjectName,
        TextBoxLicenseFile,
        TextBoxReadmeFile,
        TextBoxUserInfoFile,
        TextBoxWorkingPath,
        TextBoxOutputPath,
        TextBoxFileToLink,
        TextBoxPathIconFile,
        TextBoxFileLocation,
        TextBoxFile,
        TextBoxRegistryFile,
        TextBoxVersion,
        TextBoxMaterialNumber,
        TextBoxCustomerInstallFile,
        CheckBox,
        ComboBox,
        /// <summary>
        /// This member comes after ComboBox, so the values are not grouped strictly by control
        /// kind: CheckBox is 21, ComboBox 22 and this 23.
        /// </summary>
        CheckBoxAutoGenGuid,
        ComboBoxExecutableTypes,
        ComboBoxOperatingSystems,
        ComboBoxInstallOperations,
        ComboBoxComparisons,
        ComboBoxLanguage,
        ComboBoxProtocolTypes,
        ComboBoxSimbolicLinkDirectory,
        Button,
        ButtonGenerateGUID,
        ButtonInheritVersion,
        ButtonInheritMaterialNumber,
        ButtonGenerateMsi,
        ButtonSearchFileList,
        ButtonShowFileDialog,
        ButtonSelectLicenseFile,
        ButtonSelectReadmeFile,
        ButtonSelecUserInfoFile,
        ButtonSelectSourcePath,
        ButtonSelectWorkingPath,
        ButtonSelectOutputPath,
        ButtonGenerateName,
        ButtonSelectDestinationPath,
        ButtonSelectRegistryFile,

        // Icon browse button
        ButtonSelectIcon,
        ButtonSelectCustomerInstallFile,

        TablePanel,
        TreeView
    }
}
