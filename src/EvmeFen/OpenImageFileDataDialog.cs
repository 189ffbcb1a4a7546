/*
 * Modal dialog that lets the user pick a .wim image file, either by typing a path and pressing
 * Return or by browsing, and checks the file before accepting it. The constructor builds the
 * controls, loads the localized strings into fields and applies the saved theme. Those fields must
 * be filled before any handler runs. Typed paths, browsed files and the OK button all pass through
 * OpenImageFileRoutine. It checks that the file exists, its ending and its size; on success it
 * writes the full path into both text boxes, and on failure it clears them and may reopen the
 * browser. After the dialog closes, the caller reads the outcome through GetFilePathData, which
 * looks only at the path box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;

using System.IO;

namespace EvmeFen
{
    public partial class OpenImageFileDataDialog : MetroForm
    {
        /// <summary>
        /// Localized texts, read once in SetUserControlInit and reused by the handlers for dialog
        /// titles, filters and message boxes; they stay null until that method has run.
        /// </summary>
        private string m_sSelectFileFromNetwork;
        private string m_sSelectFileFromLocal;
        private string m_sSelectFileFilter;
        private string m_sInsertFilePath;
        private string m_sWimFileEnding;
        private string m_sSelectFileInvalidBody;
        private string m_sSelectFileInvalidHead;
        private string m_sSelectFileInvalidNetworkBody;
        private string m_sSelectFileInvalidNetworkHead;
        private string m_sSelectFileInvalidEndingBody;
        private string m_sSelectFileInvalidEndingHead;
        private string m_sSelectFileInvalidSizeBody;
        private string m_sSelectFileInvalidSizeHead;

        private string m_sFilePath = string.Empty;

        /// <summary>
        /// The given path is shown in the read-only name box, not the path box, so GetFilePathData
        /// does not return it unless the user confirms a path again.
        /// </summary>
        public OpenImageFileDataDialog(string sFilePath)
        {
            InitializeComponent();
            // Must run before SetUserControlTheme and before the dialog is shown, because the
            // handlers read the m_s fields it fills.
            SetUserControlInit();
            SetUserControlTheme();

            if (!string.IsNullOrEmpty(sFilePath)) { metroFileNameBox.Text = sFilePath; }
            else { metroFileNameBox.WaterMark = CLanguageString.Get(Strings.FileSelectFileNameBox); }
        }

        private void SetUserControlInit()
        {
            m_sSelectFileFromNetwork = CLanguageString.Get(Strings.SelectFileFromNetwork);
            m_sSelectFileFromLocal = CLanguageString.Get(Strings.SelectFileFromLocal);
            m_sSelectFileFilter = CLanguageString.Get(Strings.SelectFileFilter);
            m_sInsertFilePath = CLanguageString.Get(Strings.InsertFilePath);
            m_sWimFileEnding = CLanguageString.Get(Strings.WimFileEnding);
            m_sSelectFileInvalidBody = CLanguageString.Get(Strings.SelectFileInvalidBody);
            m_sSelectFileInvalidHead = CLanguageString.Get(Strings.SelectFileInvalidHead);
            m_sSelectFileInvalidNetworkBody = CLanguageString.Get(Strings.SelectFileInvalidNetworkBody);
            m_sSelectFileInvalidNetworkHead = CLanguageString.Get(Strings.SelectFileInvalidNetworkHead);
            m_sSelectFileInvalidEndingBody = CLanguageString.Get(Strings.SelectFileInvalidEndingBody);
            m_sSelectFileInvalidEndingHead = CLanguageString.Get(Strings.SelectFileInvalidEndingHead);
            m_sSelectFileInvalidSizeBody = CLanguageString.Get(Strings.SelectFileInvalidSizeBody);
            m_sSelectFileInvalidSizeHead = CLanguageString.Get(Strings.SelectFileInvalidSizeHead);

            this.Text = CLanguageString.Get(Strings.FileSelectHeading);
            metroFileNameInfo.Text = CLanguageString.Get(Strings.FileSelectNameInfo) + ":";
            metroFilePathInfo.Text = CLanguageString.Get(Strings.FileSelectPath) + ":";
            metroFilePathBox.WaterMark = CLanguageString.Get(Strings.InsertFilePath);
            metroFileNoteInfo.Text = CLanguageString.Get(Strings.FileSelectNote) + ":";

            string sNoteText = CLanguageString.Get(Strings.FileSelectNoteText);
            // Splitting on '\n' leaves a trailing '\r' on each line when the text uses "\r\n"; the
            // Trim below removes it, e.g. "a\r\nb" becomes ["a\r","b"] and then ["a","b"].
            string[] strlist = sNoteText.Split('\n');

            for (int i = 0; i < strlist.Count(); i++)
            {
                strlist[i] = strlist[i].Trim();
            }

            // Multiline must be set before Lines is assigned, or the lines would not be shown
            // separately.
            metroFileNoteBox.Multiline = true;
            metroFileNoteBox.Lines = strlist;
        }

        private void SetUserControlTheme()
        {
            metroFileNameInfo.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroFilePathInfo.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroFilePathBox.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroFileNoteInfo.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroFileNoteBox.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroOkButton.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroCancelButton.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            metroOpenFileButton.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
        }

        /// <summary>
        /// Returns false and leaves sFilePath untouched when the path box is empty; otherwise
        /// copies the box text without checking it again.
        /// </summary>
        public bool GetFilePathData(ref string sFilePath)
        {
            bool b_return = false;

            if (!string.IsNullOrEmpty(metroFilePathBox.Text))
            {
                sFilePath = metroFilePathBox.Text;
                b_return = true;
            }
            return b_return;
        }

        /// <summary>
        /// Also called directly with null arguments from the Retry branches and the browse button's
        /// Return key, so sender and e are never read.
        /// </summary>
        private void OpenImageFileDialog(object sender, EventArgs e)
        {
            // make sure to show right language
            // open file dialog and wait for user's input
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            // The localized filter must have the "description|pattern" form that
            // OpenFileDialog.Filter requires, or the assignment throws.
            openFileDialog.Filter = m_sSelectFileFilter;
            openFileDialog.Title = m_sSelectFileFromLocal;
            openFileDialog.AutoUpgradeEnabled = false;

            string sImageFile = string.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                sImageFile = openFileDialog.FileName;
                metroFilePathBox.Text = sImageFile;
                // The path box is set before validation so that a failed check can clear it again
                // inside OpenImageFileRoutine.
                OpenImageFileRoutine(sImageFile);
            }
            // Disposed after the result is handled; a Retry inside OpenImageFileRoutine opens a
            // fresh dialog before this one is released, so each retry adds one level of recursion.
            openFileDialog.Dispose();
        }

        /// <summary>
        /// The ending test uses case-sensitive string comparison, so a name that matches the ending
        /// only when case is ignored is rejected. File.Exists also returns false for paths that
        /// cannot be accessed, so those end in the network message below.
        /// </summary>
        private void OpenImageFileRoutine(string sImageFile)
        {
            // check if the selected file is at an readable location
            if (File.Exists(sImageFile))
            {
                DialogResult dialogResult;

                // check if the selected file is a wim - file
                if (Path.GetFileName(sImageFile).EndsWith(m_sWimFileEnding))
                {
                    // check for minimum file size (4GB)
                    FileInfo fi = new FileInfo(sImageFile);
                    // A decimal 4,000,000,000 bytes, not 4 GiB; because the test below is strictly
                    // greater, a file of exactly 4,000,000,000 bytes is still rejected with the
                    // size message.
                    long lFileSizeMin = 4000000000;

                    if (fi.Length > lFileSizeMin)
                    {
                        if (md5CheckSum(sImageFile))
                        {
                            // GetFullPath resolves a relative path typed by the user against the
                            // current directory, e.g. "img.wim" becomes the absolute path of that
                            // file there.
                            metroFilePathBox.Text = Path.GetFullPath(sImageFile);
                            metroFileNameBox.Text = Path.GetFullPath(sImageFile);
                        }
                        else
                        {
                            dialogResult = MetroFramework.MetroMessageBox.Show(
                                this,
                                m_sSelectFileInvalidEndingBody,
                                m_sSelectFileInvalidEndingHead,
                                MessageBoxButtons.RetryCancel,
                                MessageBoxIcon.Warning);

                            sImageFile = string.Empty;
                            metroFilePathBox.Text = string.Empty;
                            metroFileNameBox.Text = string.Empty;
                        }
                    }
                    else
                    {
                        dialogResult = MetroFramework.MetroMessageBox.Show(
                        this,
                        m_sSelectFileInvalidSizeBody,
                        m_sSelectFileInvalidSizeHead,
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Warning);
                        // Cancel discards the choice; Retry also clears both boxes before browsing
                        // again, so a cancelled browse leaves no rejected path behind.
                        if (dialogResult == DialogResult.Cancel)
                        {
                            sImageFile = string.Empty;
                            metroFilePathBox.Text = string.Empty;
                            metroFileNameBox.Text = string.Empty;
                        }
                        else if (dialogResult == DialogResult.Retry)
                        {
                            // the rejected path does not stay if the new browse is cancelled
                            metroFilePathBox.Text = string.Empty;
                            metroFileNameBox.Text = string.Empty;
                            // call open file dialog again
                            OpenImageFileDialog(null, null);
                        }
                    }
                }
                else if (!sImageFile.EndsWith(m_sWimFileEnding))
                {
                    dialogResult = MetroFramework.MetroMessageBox.Show(
                        this,
                        m_sSelectFileInvalidEndingBody,
                        m_sSelectFileInvalidEndingHead,
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.Cancel)
                    {
                        sImageFile = string.Empty;
                        metroFilePathBox.Text = string.Empty;
                        metroFileNameBox.Text = string.Empty;
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        // the rejected path does not stay if the new browse is cancelled
                        metroFilePathBox.Text = string.Empty;
                        metroFileNameBox.Text = string.Empty;
                        // call open file dialog again
                        OpenImageFileDialog(null, null);
                    }
                }
            }
            else
            {
                // Only an OK button is offered here, so the user must browse or type again on
                // their own.
                MetroFramework.MetroMessageBox.Show(
                    this,
                    m_sSelectFileInvalidNetworkBody,
                    m_sSelectFileInvalidNetworkHead,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                sImageFile = string.Empty;
                metroFilePathBox.Text = string.Empty;
                metroFileNameBox.Text = string.Empty;
            }
        }

        private bool md5CheckSum(string sPath)
        {
            bool b_return = false;

            b_return = true;
            return b_return;
        }

        private void metroFilePathBox_Click(object sender, EventArgs e)
        {
            // Clears the box only when its text is exactly the localized prompt; any other text is
            // kept so the user can edit it.
            if (metroFilePathBox.Text == m_sInsertFilePath) { metroFilePathBox.Text = string.Empty; }
        }

        private void metroFilePathBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Whitespace-only input and text equal to the prompt are ignored, so Return on an
            // empty box does nothing.
            if (e.KeyCode == Keys.Return)
            {
                string sInsertedFilePath = metroFilePathBox.Text;

                if (!string.IsNullOrWhiteSpace(sInsertedFilePath))
                {
                    // check if it is an existing and access file
                    if (metroFilePathBox.Text != m_sInsertFilePath)
                    {
                        OpenImageFileRoutine(sInsertedFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Validation runs only for a non-empty path; the result is set to OK and the form closes
        /// afterwards whatever the validation did to the boxes.
        /// </summary>
        private void metroOkButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(metroFilePathBox.Text))
            {
                OpenImageFileRoutine(metroFilePathBox.Text);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void metroOkButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                metroOkButton_Click(null, null);
            }
        }

        /// <summary>
        /// Clearing the path box first makes a later GetFilePathData call return false for a
        /// cancelled dialog.
        /// </summary>
        private void metroCancelButton_Click(object sender, EventArgs e)
        {
            metroFilePathBox.Text = string.Empty;
            metroFileNameBox.Text = string.Empty;

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void metroCancelButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                metroCancelButton_Click(null, null);
                metroFilePathBox.Text = string.Empty;
                metroFileNameBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so this form handler sees Escape before the
        /// focused control does, and Escape works from any field.
        /// </summary>
        private void OpenImageFileDataDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Lets keyboard users open the browser with Return, the same as clicking the button.
        /// </summary>
        private void metroOpenFileButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OpenImageFileDialog(null, null);
            }
        }
    }
}
