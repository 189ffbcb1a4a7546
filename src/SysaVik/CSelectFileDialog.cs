//*************************************************************************************
// Header files
//*************************************************************************************
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SysaVik 
{
    /// <summary>
    /// Class description of CSelectFileDialog
    /// </summary>
    public partial class CSelectFileDialog : MetroFramework.Forms.MetroForm, IBasicDialog
    {
        /// <summary>
        /// Variable c_sTextBoxMessage
        /// Description: The default textbox message
        /// </summary>
        private const string c_sTextBoxMessage = "Please select...";

        /// <summary>
        /// Variable c_sErrorHeadline
        /// Description: The headline description of the error messagebox
        /// </summary>
        private const string c_sErrorHeadline = "Error";

        /// <summary>
        /// Variable c_sSelectionNotValidError
        /// Description: The error description, if the selection is not valid
        /// </summary>
        private const string c_sSelectionNotValidError = "The selected file is not valid!";

        /// <summary>
        /// Variable c_sBrowseDialogDescription
        /// Description: The description of the open file dialog
        /// </summary>
        private const string c_sBrowseDialogDescription = "Please select a file";

        /// <summary>
        /// Variable m_sStartPath
        /// Description: The recommended directory on browsing a source path
        /// </summary>
        private string m_sStartPath = string.Empty;

        /// <summary>
        /// Variable m_sSelectedFile
        /// Description: The selected file
        /// </summary>
        private string m_sSelectedFile = string.Empty;

        /// <summary>
        /// Variable m_sFilter
        /// Description: The filter string on browsing a file
        /// </summary>
        private string m_sFilter = string.Empty;

        /// <summary>
        /// Variable m_bAutoUpgradeEnable
        /// Description: AutoUpgrade enable or disable
        /// </summary>
        private bool m_bAutoUpgradeEnable = false ;

        /// <summary>
        /// Method name: CSelectFileDialog
        /// Description: Constructor
        /// </summary>
        /// <param name="sHeadline">The displayed headline</param>
        /// <param name="sTargetHint">The displayed target hint</param>
        /// <param name="sFilter">Filter settings</param>
        public CSelectFileDialog(string sHeadline, string sTargetHint, String sNote, string sFilter, bool bAutoUpgradeEnable, string sStartPath = "")
        {
            // The color overwrite runs before InitializeComponent, so it is done before any
            // control of this dialog exists.
            AlveFen.CCustomColorXMLParser oColorParser = new AlveFen.CCustomColorXMLParser();
            oColorParser.ParseCustomColorXml("..\\Tools\\CustomColors.xml");
            oColorParser.OverwriteMetroColorValues();
            this.InitializeComponent();
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            this.metroLabelHeadline.Text = sHeadline;
            this.metroLabelTarget.Text = sTargetHint;

            // This is a placeholder. The Enter handler clears it only while the box still holds
            // exactly this string.
            this.metroTextBoxSourcepath.Text = c_sTextBoxMessage;

            // A null or empty note hides both the note box and its label. A note of only
            // whitespace is still shown.
            if (string.IsNullOrEmpty(sNote))
            {
                this.metroTextBoxNote.Hide();
                this.metroLabelNote.Hide();
            }
            else {
                this.metroTextBoxNote.Text = sNote;
            }     
            
            
            this.m_bAutoUpgradeEnable = bAutoUpgradeEnable;

            // A blank filter leaves m_sFilter empty, so the browse dialog then gets an empty
            // filter.
            if (!string.IsNullOrWhiteSpace(sFilter))
            {
                this.m_sFilter = sFilter;
            }

            // A blank start path leaves m_sStartPath empty, so the browse dialog's
            // InitialDirectory is never set.
            if (!string.IsNullOrWhiteSpace(sStartPath))
            {
                this.m_sStartPath = sStartPath;
            }
        }

        /// <summary>
        /// Variable SelectedFile
        /// Description: The selected file
        /// </summary>
        public string SelectedFile
        {
            get
            {
                return this.m_sSelectedFile;
            }
        }

        /// <summary>
        /// Method name: LoadStyles
        /// Description: Apply the current style settings on this class
        /// </summary>
        public void LoadStyles()
        {
            // Set color and theme
            this.ChangeTheme(CGuiFramework.GetStyleSheet.Theme, CGuiFramework.GetStyleSheet.ColorStyle);
        }

        /// <summary>
        /// Method name: metroPanelSave_Click
        /// Description: Event handler for clicking on save button
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on clicking this button</param>
        private void metroPanelSave_Click(object oSender, EventArgs oEventArgs)
        {
            // The text is taken as it stands, including the untouched placeholder. It passes only
            // if a file of that name exists.
            this.m_sSelectedFile = this.metroTextBoxSourcepath.Text;

            // The dialog closes with OK only for an existing file. Otherwise it stays open and
            // shows the error.
            if(this.ValidateSelectedFile())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();                
            }
            else
            {
                MetroFramework.MetroMessageBox.Show(this, c_sSelectionNotValidError, c_sErrorHeadline, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method name: metroPanelCancel_Click
        /// Description: Event handler for clicking on cancel button
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on clicking this button</param>
        private void metroPanelCancel_Click(object oSender, EventArgs oEventArgs)
        {
            // SelectedFile keeps whatever was last taken from the text box or the browse dialog.
            // Callers must check DialogResult before using it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Method name: CSelectFileDialog_Load
        /// Description: Event handler for loading this dialog
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on loading this dialog</param>
        private void CSelectFileDialog_Load(object oSender, EventArgs oEventArgs)
        {
            // The save button is selected on load, not the path box, whose Enter handler would
            // clear the placeholder.
            this.metroPanelSave.Select();
            this.LoadStyles();
        }

        /// <summary>
        /// Method name: metroPanelChangeFile_Click
        /// Description: Event handler for pressing the change path button
        /// </summary>
        /// <param name="oSender">Source of sender</param>
        /// <param name="oEventArgs">Contains the data of the parameters used to build this event on clicking this button</param>
        private void metroPanelChangeFile_Click(object oSender, EventArgs oEventArgs)
        {
            OpenFileDialog oSelectPath = new OpenFileDialog();
            oSelectPath.Multiselect = false;
            oSelectPath.Filter = this.m_sFilter;
            oSelectPath.Title = c_sBrowseDialogDescription;
            // The caller's flag decides whether the newer-style system dialog is used.
            oSelectPath.AutoUpgradeEnabled = this.m_bAutoUpgradeEnable;

            if (!string.IsNullOrWhiteSpace(this.m_sStartPath))
            {
                oSelectPath.InitialDirectory = this.m_sStartPath;
            }
           
            // Cancelling the browse dialog leaves both the text box and the selection unchanged.
            if (oSelectPath.ShowDialog() == DialogResult.OK)
            {
                this.m_sSelectedFile = oSelectPath.FileName;
                this.metroTextBoxSourcepath.Text = this.m_sSelectedFile;

                // A browsed file runs through the same existence check. If it passes, the dialog
                // closes with OK without the save button.
                if (this.ValidateSelectedFile())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MetroFramework.MetroMessageBox.Show(this, c_sSelectionNotValidError, c_sErrorHeadline, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                 
            }
            oSelectPath.Dispose();
        }

        /// <summary>
        /// Method name: metroTextBoxSourcepath_Enter
        /// Description: Event handler for focus entering this control
        /// </summary>
        /// <param name="sender">Source of sender</param>
        /// <param name="e">Contains the data of the parameters used to build this event on entering this control</param>
        private void metroTextBoxSourcepath_Enter(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive match, so edited text is never cleared.
            if (this.metroTextBoxSourcepath.Text.Equals(c_sTextBoxMessage))
            {
                this.metroTextBoxSourcepath.Text = string.Empty;
            }
        }

        /// <summary>
        /// Method name: ValidateSelectedFile
        /// Description: Check selected string if it is valid
        /// </summary>
        /// <returns>True, if the selected string is valid</returns>
        private Boolean ValidateSelectedFile()
        {
            // This is true only for an existing file. Directories, null, empty and malformed paths
            // all give false without throwing.
            return System.IO.File.Exists(this.m_sSelectedFile);
        }

        /// <summary>
        /// Method name: metroTextBoxSourcepath_KeyDown
        /// Description: Event handler for entering the selected path
        /// </summary>
        /// <param name="sender">Source of sender</param>
        /// <param name="e">Contains the data of the parameters used to build this event on entering a char</param>
        private void metroTextBoxSourcepath_KeyDown(object sender, KeyEventArgs e)
        {
            // Return or Tab only copies the text and moves focus to the save button. The dialog
            // does not close until save is clicked.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                this.m_sSelectedFile = this.metroTextBoxSourcepath.Text;
                this.metroPanelSave.Focus();
            }
        }
    }
}
