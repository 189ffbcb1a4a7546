/*
 * A modal folder picker that loads custom Metro colors, fills its headline, target label and
 * placeholder from the constructor arguments, and hides the note controls when no note is given.
 * The user can type a path or pick one in a FolderBrowserDialog seeded with the start path. Both
 * routes copy the path into m_sSelectedFolder and close with OK only when Directory.Exists
 * confirms it. Otherwise an error box appears and the dialog stays open. Cancel closes without
 * touching m_sSelectedFolder, so SelectedPath holds whatever was last stored there.
 */
using System;
using System.Windows.Forms;
using AlveFen;

namespace SysaVik
{
  /// <summary>
  /// Dialog to select a folder, either by typing the path or by browsing for it.
  /// An optional note can be shown to the user.
  /// </summary>
  public class CSelectFolderDialog : MetroFramework.Forms.MetroForm, IBasicDialog
  {

    ///Dummy message which can be used
    private const string c_sTextBoxMessage = "Please select...";

    /// <summary>
    /// String that contain headline of basic dialog error behavior messagebox
    /// </summary>
    private const string c_sErrorHeadline = "Error";

    /// <summary>
    /// String that contains the message if a selection is not valid
    /// </summary>
    private const string c_sSelectionNotValidError = "The selected path is not valid!";

    /// <summary>
    /// Description text for the path selection
    /// </summary>
    private const string c_sBrowseDialogDescription = "Please select a folder";

    private MetroFramework.Controls.MetroTextBox metroTextBoxSourcepath;
    private MetroFramework.Controls.MetroPanel metroPanelSave;
    private MetroFramework.Controls.MetroPanel metroPanelCancel;
    private MetroFramework.Controls.MetroPanel metroPanelChangeFolder;
    private MetroFramework.Controls.MetroLabel metroLabelHeadline;
    private MetroFramework.Controls.MetroLabel metroLabelTarget;
    private MetroFramework.Controls.MetroTextBox metroTextBoxNote;
    private MetroFramework.Controls.MetroLabel metroLabelNote;

    /// <summary>
    /// String that contains the start path for the folder browser
    /// </summary>
    private string m_sStartPath = string.Empty;

    /// <summary>
    /// String that contains the selected folder from the user dialog
    /// </summary>
    private string m_sSelectedFolder = string.Empty;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Constructor / Destructor

    /// <summary>
    /// Constructor with headline, target and note information plus a start path
    /// </summary>
    /// <param name="sHeadline">Information filed at headline</param>
    /// <param name="sTargetHint">Information field "Target"</param>
    /// <param name="sNote">Information field "Note"</param>
    /// <param name="sStartPath">Start path for path selection</param>
    public CSelectFolderDialog(string sHeadline, string sTargetHint, string sNote, string sStartPath = "")
    {
      CCustomColorXMLParser oObtatoTheme = new CCustomColorXMLParser();
      oObtatoTheme.ParseCustomColorXml(@"..\Tools\CustomColors.xml");
      oObtatoTheme.OverwriteMetroColorValues();
      InitializeComponent();
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.metroLabelHeadline.Text = sHeadline;
      this.metroLabelTarget.Text = sTargetHint;
      // metroTextBoxSourcepath_Enter clears the box only when its text equals this exact constant,
      // so the placeholder must keep coming from c_sTextBoxMessage.
      this.metroTextBoxSourcepath.Text = c_sTextBoxMessage;
      // A null or empty note hides both the note box and its label. Whitespace-only text is still
      // shown.
      if (string.IsNullOrEmpty(sNote))
      {
        this.metroTextBoxNote.Hide();
        this.metroLabelNote.Hide();
      }
      else
      {
        this.metroTextBoxNote.Text = sNote;
      }
      // A null, empty or whitespace-only start path leaves m_sStartPath empty, so the browser
      // opens with no preset selection.
      if (!string.IsNullOrWhiteSpace(sStartPath))
      {
        this.m_sStartPath = sStartPath;
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Get selected path from changing the folder
    /// </summary>
    public string SelectedPath
    {
      get
      {
        return this.m_sSelectedFolder;
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Load Styles for window
    /// </summary>
    public void LoadStyles()
    {
      ChangeTheme(CGuiFramework.GetStyleSheet.Theme,
                    CGuiFramework.GetStyleSheet.ColorStyle);
    }

    /// <summary>
    /// Checks if the source path is valid
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event Arguments</param>
    private void metroPanelSave_Click(object oSender, EventArgs oEventArgs)
    {
      // The text is read again here because the KeyDown handler stores it only on Return or Tab. A
      // path typed and then clicked straight to save would otherwise be missed. An untouched
      // placeholder is also checked, as a path relative to the current directory.
      m_sSelectedFolder = metroTextBoxSourcepath.Text;
      if (ValidateSelectedDirectory())
      {
        DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }
      else
      {
        // The rejected text stays in m_sSelectedFolder, so SelectedPath returns it if the dialog
        // is cancelled afterwards.
        MetroFramework.MetroMessageBox.Show(this, c_sSelectionNotValidError, c_sErrorHeadline, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Cancels the dialog
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event Arguments</param>
    private void metroPanelCancel_Click(object oSender, EventArgs oEventArgs)
    {
      // m_sSelectedFolder is not reset, so a value stored by an earlier Return, Tab or failed save
      // remains readable through SelectedPath.
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Onload function of folder dialog
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event Arguments</param>
    private void AddFolderDialog_Load(object oSender, EventArgs oEventArgs)
    {
      // Focus goes to the save panel rather than the text box, so the placeholder stays visible
      // until the user enters the box.
      metroPanelSave.Select();
      LoadStyles();
    }

    /// <summary>
    /// Fires "select new folder" dialog and load the selected folder for saving purpose
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event Arguments</param>
    private void metroPanelChangeFolder_Click(object oSender, EventArgs oEventArgs)
    {
      FolderBrowserDialog oBrowser = new FolderBrowserDialog();
      oBrowser.Description = CSelectFolderDialog.c_sBrowseDialogDescription;
      if (!string.IsNullOrWhiteSpace(this.m_sStartPath))
      {
        oBrowser.SelectedPath = this.m_sStartPath;
      }
      // Only an OK result changes state. Cancelling the browser leaves the text box,
      // m_sSelectedFolder and this dialog as they were.
      if (oBrowser.ShowDialog() == DialogResult.OK)
      {
        m_sSelectedFolder = oBrowser.SelectedPath;
        // The text box mirrors the browsed path, so after a failed check the user can correct it
        // and save by hand.
        metroTextBoxSourcepath.Text = m_sSelectedFolder;
        if (ValidateSelectedDirectory())
        {
          DialogResult = System.Windows.Forms.DialogResult.OK;
          this.Close();
        }
        else
        {
          MetroFramework.MetroMessageBox.Show(this, c_sSelectionNotValidError, c_sErrorHeadline, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      oBrowser.Dispose();
    }

    /// <summary>
    /// Event handler if textbox is the current focus message is deleted
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event Data</param>
    private void metroTextBoxSourcepath_Enter(object sender, EventArgs e)
    {
      // Only the exact placeholder is cleared. Any other text, including text the user typed
      // earlier, is kept when focus returns.
      if (this.metroTextBoxSourcepath.Text.Equals(CSelectFolderDialog.c_sTextBoxMessage))
      {
        this.metroTextBoxSourcepath.Text = string.Empty;
      }
    }

    /// <summary>
    /// Checks if selected folder exists
    /// </summary>
    /// <returns>true if selected folder exists</returns>
    private bool ValidateSelectedDirectory()
    {
      // Directory.Exists returns false rather than throwing for null, empty, malformed or
      // inaccessible paths. A relative path is resolved against the current working directory.
      return System.IO.Directory.Exists(m_sSelectedFolder);
    }

    /// <summary>
    /// Event handler if press return or tab character select save button
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Key Event Data</param>
    private void metroTextBoxSourcepath_KeyDown(object sender, KeyEventArgs e)
    {
      // Return and Tab only store the text and move focus to the save panel. Validation and
      // closing still wait for a click on that panel.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
      {
        m_sSelectedFolder = metroTextBoxSourcepath.Text;
        this.metroPanelSave.Focus();
      }
    }

    #endregion

    #region Designer Methods

    /// <summary>
    /// Clean up resources.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initial component method
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSelectFolderDialog));
      this.metroTextBoxSourcepath = new MetroFramework.Controls.MetroTextBox();
      this.metroPanelSave = new MetroFramework.Controls.MetroPanel();
      this.metroPanelCancel = new MetroFramework.Controls.MetroPanel();
      this.metroPanelChangeFolder = new MetroFramework.Controls.MetroPanel();
      this.metroLabelHeadline = new MetroFramework.Controls.MetroLabel();
      this.metroLabelTarget = new MetroFramework.Controls.MetroLabel();
      this.metroTextBoxNote = new MetroFramework.Controls.MetroTextBox();
      this.metroLabelNote = new MetroFramework.Controls.MetroLabel();
      this.SuspendLayout();
      // 
      // metroTextBoxSourcepath
      // 
      this.metroTextBoxSourcepath.CustomButton.Image = null;
      this.metroTextBoxSourcepath.CustomButton.Location = new System.Drawing.Point(496, 1);
      this.metroTextBoxSourcepath.CustomButton.Name = "";
      this.metroTextBoxSourcepath.CustomButton.Size = new System.Drawing.Size(21, 21);
      this.metroTextBoxSourcepath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
      this.metroTextBoxSourcepath.CustomButton.TabIndex = 1;
      this.metroTextBoxSourcepath.CustomButton.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.metroTextBoxSourcepath.CustomButton.UseSelectable = true;
      this.metroTextBoxSourcepath.CustomButton.Visible = false;
      this.metroTextBoxSourcepath.Lines = new string[] {
    CSelectFolderDialog.c_sTextBoxMessage};
      this.metroTextBoxSourcepath.Location = new System.Drawing.Point(23, 94);
      this.metroTextBoxSourcepath.MaxLength = 32767;
      this.metroTextBoxSourcepath.Name = "metroTextBoxSourcepath";
      this.metroTextBoxSourcepath.PasswordChar = '\0';
      this.metroTextBoxSourcepath.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.metroTextBoxSourcepath.SelectedText = "";
      this.metroTextBoxSourcepath.SelectionLength = 0;
      this.metroTextBoxSourcepath.SelectionStart = 0;
      this.metroTextBoxSourcepath.Size = new System.Drawing.Size(518, 23);
      this.metroTextBoxSourcepath.TabIndex = 1;
      this.metroTextBoxSourcepath.Text = CSelectFolderDialog.c_sTextBoxMessage;
      this.metroTextBoxSourcepath.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.metroTextBoxSourcepath.UseSelectable = true;
      this.metroTextBoxSourcepath.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.metroTextBoxSourcepath.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      this.metroTextBoxSourcepath.Enter += new System.EventHandler(this.metroTextBoxSourcepath_Enter);
      this.metroTextBoxSourcepath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBoxSourcepath_KeyDown);
      // 
      // metroPanelSave
      // 
      this.metroPanelSave.BackgroundImage = CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Success);
      this.metroPanelSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.metroPanelSave.HorizontalScrollbarBarColor = true;
      this.metroPanelSave.HorizontalScrollbarHighlightOnWheel = false;
      this.metroPanelSave.HorizontalScrollbarSize = 10;
      this.metroPanelSave.Location = new System.Drawing.Point(497, 262);
      this.metroPanelSave.Name = "metroPanelSave";
      this.metroPanelSave.Size = new System.Drawing.Size(44, 44);
      this.metroPanelSave.TabIndex = 41;
      this.metroPanelSave.VerticalScrollbarBarColor = true;
      this.metroPanelSave.VerticalScrollbarHighlightOnWheel = false;
      this.metroPanelSave.VerticalScrollbarSize = 10;
      this.metroPanelSave.Click += new System.EventHandler(this.metroPanelSave_Click);
      // 
      // metroPanelCancel
      // 
      this.metroPanelCancel.BackgroundImage = CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Cancel);
      this.metroPanelCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.metroPanelCancel.HorizontalScrollbarBarColor = true;
      this.metroPanelCancel.HorizontalScrollbarHighlightOnWheel = false;
      this.metroPanelCancel.HorizontalScrollbarSize = 10;
      this.metroPanelCancel.Location = new System.Drawing.Point(547, 262);
      this.metroPanelCancel.Name = "metroPanelCancel";
      this.metroPanelCancel.Size = new System.Drawing.Size(44, 44);
      this.metroPanelCancel.TabIndex = 42;
      this.metroPanelCancel.VerticalScrollbarBarColor = true;
      this.metroPanelCancel.VerticalScrollbarHighlightOnWheel = false;
      this.metroPanelCancel.VerticalScrollbarSize = 10;
      this.metroPanelCancel.Click += new System.EventHandler(this.metroPanelCancel_Click);
      // 
      // metroPanelChangeFolder
      // 
      this.metroPanelChangeFolder.BackgroundImage = CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.OpenFolder);
      this.metroPanelChangeFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.metroPanelChangeFolder.HorizontalScrollbarBarColor = true;
      this.metroPanelChangeFolder.HorizontalScrollbarHighlightOnWheel = false;
      this.metroPanelChangeFolder.HorizontalScrollbarSize = 10;
      this.metroPanelChangeFolder.Location = new System.Drawing.Point(547, 82);
      this.metroPanelChangeFolder.Name = "metroPanelChangeFolder";
      this.metroPanelChangeFolder.Size = new System.Drawing.Size(44, 44);
      this.metroPanelChangeFolder.TabIndex = 43;
      this.metroPanelChangeFolder.VerticalScrollbarBarColor = true;
      this.metroPanelChangeFolder.VerticalScrollbarHighlightOnWheel = false;
      this.metroPanelChangeFolder.VerticalScrollbarSize = 10;
      this.metroPanelChangeFolder.Click += new System.EventHandler(this.metroPanelChangeFolder_Click);
      // 
      // metroLabelHeadline
      // 
      this.metroLabelHeadline.AutoSize = true;
      this.metroLabelHeadline.FontSize = MetroFramework.MetroLabelSize.Tall;
      this.metroLabelHeadline.FontWeight = MetroFramework.MetroLabelWeight.Bold;
      this.metroLabelHeadline.Location = new System.Drawing.Point(6, 28);
      this.metroLabelHeadline.Name = "metroLabelHeadline";
      this.metroLabelHeadline.Size = new System.Drawing.Size(191, 25);
      this.metroLabelHeadline.TabIndex = 44;
      this.metroLabelHeadline.Text = CSelectFolderDialog.c_sBrowseDialogDescription;
      this.metroLabelHeadline.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      // 
      // metroLabelTarget
      // 
      this.metroLabelTarget.AutoSize = true;
      this.metroLabelTarget.FontWeight = MetroFramework.MetroLabelWeight.Regular;
      this.metroLabelTarget.Location = new System.Drawing.Point(23, 72);
      this.metroLabelTarget.Name = "metroLabelTarget";
      this.metroLabelTarget.Size = new System.Drawing.Size(81, 19);
      this.metroLabelTarget.TabIndex = 48;
      this.metroLabelTarget.Text = "Sourcepath:";
      this.metroLabelTarget.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      // 
      // metroTextBoxNote
      // 
      this.metroTextBoxNote.CustomButton.Image = null;
      this.metroTextBoxNote.CustomButton.Location = new System.Drawing.Point(428, 2);
      this.metroTextBoxNote.CustomButton.Name = "";
      this.metroTextBoxNote.CustomButton.Size = new System.Drawing.Size(87, 87);
      this.metroTextBoxNote.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
      this.metroTextBoxNote.CustomButton.TabIndex = 1;
      this.metroTextBoxNote.CustomButton.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.metroTextBoxNote.CustomButton.UseSelectable = true;
      this.metroTextBoxNote.CustomButton.Visible = false;
      this.metroTextBoxNote.Lines = new string[] {
    "Display your message here."};
      this.metroTextBoxNote.Location = new System.Drawing.Point(23, 164);
      this.metroTextBoxNote.MaxLength = 32767;
      this.metroTextBoxNote.Multiline = true;
      this.metroTextBoxNote.Name = "metroTextBoxNote";
      this.metroTextBoxNote.PasswordChar = '\0';
      this.metroTextBoxNote.ReadOnly = true;
      this.metroTextBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.metroTextBoxNote.SelectedText = "";
      this.metroTextBoxNote.SelectionLength = 0;
      this.metroTextBoxNote.SelectionStart = 0;
      this.metroTextBoxNote.Size = new System.Drawing.Size(518, 92);
      this.metroTextBoxNote.TabIndex = 49;
      this.metroTextBoxNote.Text = "Display your message here.";
      this.metroTextBoxNote.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.metroTextBoxNote.UseSelectable = true;
      this.metroTextBoxNote.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
      this.metroTextBoxNote.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      // 
      // metroLabelNote
      // 
      this.metroLabelNote.AutoSize = true;
      this.metroLabelNote.Location = new System.Drawing.Point(23, 142);
      this.metroLabelNote.Name = "metroLabelNote";
      this.metroLabelNote.Size = new System.Drawing.Size(41, 19);
      this.metroLabelNote.TabIndex = 50;
      this.metroLabelNote.Text = "Note:";
      this.metroLabelNote.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      // 
      // CSelectFolderDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(614, 327);
      this.ControlBox = false;
      this.Controls.Add(this.metroLabelNote);
      this.Controls.Add(this.metroTextBoxNote);
      this.Controls.Add(this.metroLabelTarget);
      this.Controls.Add(this.metroLabelHeadline);
      this.Controls.Add(this.metroPanelChangeFolder);
      this.Controls.Add(this.metroPanelCancel);
      this.Controls.Add(this.metroPanelSave);
      this.Controls.Add(this.metroTextBoxSourcepath);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(614, 327);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(614, 327);
      this.Name = "CSelectFolderDialog";
      this.Resizable = false;
      this.Text = "Folder Dialog";
      this.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.Load += new System.EventHandler(this.AddFolderDialog_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
