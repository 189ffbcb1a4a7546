using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveFen;

namespace SysaVik
{
  /// <summary>
  /// File selection dialog for the icon of the steps
  /// </summary>
  public class CSelectIconDialog : MetroFramework.Forms.MetroForm, IBasicDialog
  {

    /// <summary>
    /// String that contain headline of basic dialog error behavior message box
    /// </summary>
    private const string c_sErrorHeadline = "Error";


    /// <summary>
    /// Error message for when the user doesn't select anything
    /// </summary>
    private const string c_sNothingSelectedError = "No file from the list was selected!";

    /// <summary>
    /// Icon extension as string
    /// </summary>
    private const string c_sExtensionIco = ".ico";

    /// <summary>
    /// Png extension as string
    /// </summary>
    private const string c_sExtensionPng = ".png";

    /// <summary>
    /// Jpg extension as string
    /// </summary>
    private const string c_sExtensionJpg = ".jpg";

    /// <summary>
    /// Reference to main form
    /// </summary>
    private IBasicMainDialog m_oMainForm;

    /// <summary>
    /// Designer-created controls. Each check box carries its EIconType in Tag, and
    /// OnCheckBoxChecked relies on that value.
    /// </summary>
    private MetroFramework.Controls.MetroPanel metroPanelSave;
    private MetroFramework.Controls.MetroPanel metroPanelCancel;
    private MetroFramework.Controls.MetroLabel metroLabelHeadline;
    private MetroFramework.Controls.MetroCheckBox metroCheckBoxIco;
    private MetroFramework.Controls.MetroCheckBox metroCheckBoxPng;
    private MetroFramework.Controls.MetroCheckBox metroCheckBoxJpg;
    private MetroFramework.Controls.MetroCheckBox metroCheckBoxCustom;
    private MetroFramework.Controls.MetroTextBox metroTextBoxCustom;
    private System.Windows.Forms.ListBox listBox;

    /// <summary>
    /// String that contains the selected file from the user dialog
    /// </summary>
    private string m_sSelectedFile = string.Empty;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Root folder
    /// </summary>
    private static string m_sRootPath = string.Empty;

    #region Constructor / Destructor

    /// <summary>
    /// Constructor with parent window object to get information for icon filtering
    /// </summary>
    /// <param name="ParentFormWindow">Parent form window</param>
    public CSelectIconDialog(IBasicMainDialog ParentFormWindow)
    {
      // As in the folder dialog, the colour overrides are applied before InitializeComponent so
      // the new controls use them.
      CCustomColorXMLParser oObtatoTheme = new CCustomColorXMLParser();
      oObtatoTheme.ParseCustomColorXml(@"..\Tools\CustomColors.xml");
      oObtatoTheme.OverwriteMetroColorValues();
      // The main form supplies the file lists. It is stored without a null check and is first used
      // when a check box is ticked.
      m_oMainForm = ParentFormWindow;
      InitializeComponent();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Adds or removes the icons from the correct type depending on the checkbox state
    /// </summary>
    /// <param name="sender">Sender that called the function</param>
    /// <param name="e">Event Data</param>
    private void OnCheckBoxChecked(object sender, EventArgs e)
    {
      // Every handler source is one of the four check boxes, and each has an EIconType Tag, so the
      // cast and unboxing hold. Wiring this handler to any other control would throw.
      MetroFramework.Controls.MetroCheckBox oBox = sender as MetroFramework.Controls.MetroCheckBox;
      bool bChecked = oBox.CheckState == System.Windows.Forms.CheckState.Checked ? true : false;
      // Click fires after the check state has already toggled, so the new state decides whether to
      // add or remove.
      EIconType eIconType = (EIconType)oBox.Tag;
      if (bChecked)
      {
        AddIcons(eIconType);
      }
      else
      {
        RemoveIcons(eIconType);
      }
    }

    /// <summary>
    /// Adds the icon files with following eIconType to the list
    /// </summary>
    /// <param name="eIconType">Type of the icon that should be added to the list</param>
    private void AddIcons(EIconType eIconType)
    {
      string sExtension = GetExtensionString(eIconType);
      // An empty extension means an empty custom box or an unknown type, and nothing is listed.
      if (!sExtension.Equals(string.Empty))
      {
        List<string> oList = m_oMainForm.GetFileList(sExtension);
        // Entries are appended, not merged. Ticking two types whose file lists overlap shows the
        // shared files twice.
        listBox.Items.AddRange(oList.ToArray());
      }
    }

    /// <summary>
    /// Removes the icon files with following eIconType from the list
    /// </summary>
    /// <param name="eIconType">Type of the icon that should be removed from the list</param>
    private void RemoveIcons(EIconType eIconType)
    {
      string sExtension = GetExtensionString(eIconType);
      if (!sExtension.Equals(string.Empty))
      {
        List<object> oList = new List<object>();
        for (int i = 0; i < listBox.Items.Count; i++)
        {
          // Both the listed name and the extension are lower-cased, so a custom extension typed
          // as ".PNG" is removed too.
          if (listBox.Items[i].ToString().ToLower().EndsWith((sExtension.ToLower())))
          {
            // Matches are collected first and removed in a second pass, because removing inside
            // the index loop would shift the items and skip some.
            oList.Add(listBox.Items[i]);
          }
        }
        foreach (object item in oList)
        {
          listBox.Items.Remove(item);
        }
      }
    }

    /// <summary>
    /// Returns the icon extension string depending on the icon type
    /// </summary>
    /// <param name="eItemType">The icon type</param>
    /// <returns>Sting with the file extension defined in the constants</returns>
    private string GetExtensionString(EIconType eItemType)
    {
      string sExtension = string.Empty;
      switch (eItemType)
      {
        case EIconType.ico:
          sExtension = CSelectIconDialog.c_sExtensionIco;
          break;
        case EIconType.png:
          sExtension = CSelectIconDialog.c_sExtensionPng;
          break;
        case EIconType.jpg:
          sExtension = CSelectIconDialog.c_sExtensionJpg;
          break;
        case EIconType.custom:
          // The custom text is read when the box is clicked. Editing the text afterwards means
          // unticking removes by the new text, not the one that added the files.
          if (!metroTextBoxCustom.Text.Equals(string.Empty))
          {
            sExtension = metroTextBoxCustom.Text;
          }
          break;
        default:
          // Do nothing if type not found
          break;
      }
      return sExtension;
    }

    /// <summary>
    /// Get selected file from the user dialog
    /// </summary>
    /// <returns>Returns selected icon file from the user dialog</returns>
    public string GetSelectedFile()
    {
      return m_sSelectedFile;
    }

    /// <summary>
    /// Sets the root folder
    /// </summary>
    public static void SetRootPath(string sRootPath)
    {
      m_sRootPath = sRootPath;
    }

    /// <summary>
    /// Checks if an item from the list was selected and closes the dialog afterwards
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event arguments</param>
    private void metroPanelSave_Click(object oSender, EventArgs oEventArgs)
    {
      // The dialog closes with OK only when a list entry is selected. The returned value is the
      // entry text exactly as GetFileList supplied it.
      if (listBox.SelectedItem != null)
      {
        m_sSelectedFile = listBox.SelectedItem.ToString();
        DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }
      else
      {
        MetroFramework.MetroMessageBox.Show(this, CSelectIconDialog.c_sNothingSelectedError, CSelectIconDialog.c_sErrorHeadline, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Cancels the dialog
    /// </summary>
    /// <param name="oSender">Sender</param>
    /// <param name="oEventArgs">Event Arguments</param>
    private void metroPanelCancel_Click(object oSender, EventArgs oEventArgs)
    {
      // A cancel leaves m_sSelectedFile empty, unless a value was set by an earlier OK.
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Load GUI styles for dialog
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event Data</param>
    private void CSelectIconDialog_Load(object sender, EventArgs e)
    {
      LoadStyles();
    }

    /// <summary>
    /// Load Styles for window
    /// </summary>
    public void LoadStyles()
    {
      ChangeTheme(CGuiFramework.GetStyleSheet.Theme,
                    CGuiFramework.GetStyleSheet.ColorStyle);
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
      this.metroPanelSave = new MetroFramework.Controls.MetroPanel();
      this.metroPanelCancel = new MetroFramework.Controls.MetroPanel();
      this.metroLabelHeadline = new MetroFramework.Controls.MetroLabel();
      this.metroCheckBoxIco = new MetroFramework.Controls.MetroCheckBox();
      this.metroCheckBoxPng = new MetroFramework.Controls.MetroCheckBox();
      this.metroCheckBoxJpg = new MetroFramework.Controls.MetroCheckBox();
      this.metroCheckBoxCustom = new MetroFramework.Controls.MetroCheckBox();
      this.metroTextBoxCustom = new MetroFramework.Controls.MetroTextBox();
      this.listBox = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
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
      // metroLabelHeadline
      // 
      this.metroLabelHeadline.AutoSize = true;
      this.metroLabelHeadline.FontSize = MetroFramework.MetroLabelSize.Tall;
      this.metroLabelHeadline.FontWeight = MetroFramework.MetroLabelWeight.Bold;
      this.metroLabelHeadline.Location = new System.Drawing.Point(6, 28);
      this.metroLabelHeadline.Name = "metroLabelHeadline";
      this.metroLabelHeadline.Size = new System.Drawing.Size(187, 25);
      this.metroLabelHeadline.TabIndex = 44;
      this.metroLabelHeadline.Text = "Please chose an icon";
      this.metroLabelHeadline.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      // 
      // metroCheckBoxIco
      // 
      this.metroCheckBoxIco.Location = new System.Drawing.Point(437, 68);
      this.metroCheckBoxIco.Name = "metroCheckBoxIco";
      this.metroCheckBoxIco.Size = new System.Drawing.Size(104, 24);
      this.metroCheckBoxIco.TabIndex = 46;
      this.metroCheckBoxIco.Text = CSelectIconDialog.c_sExtensionIco;
      this.metroCheckBoxIco.UseSelectable = true;
      this.metroCheckBoxIco.Tag = EIconType.ico;
      this.metroCheckBoxIco.Click += new System.EventHandler(this.OnCheckBoxChecked);
      // 
      // metroCheckBoxPng
      // 
      this.metroCheckBoxPng.Location = new System.Drawing.Point(437, 98);
      this.metroCheckBoxPng.Name = "metroCheckBoxPng";
      this.metroCheckBoxPng.Size = new System.Drawing.Size(104, 24);
      this.metroCheckBoxPng.TabIndex = 47;
      this.metroCheckBoxPng.Text = CSelectIconDialog.c_sExtensionPng;
      this.metroCheckBoxPng.UseSelectable = true;
      this.metroCheckBoxPng.Tag = EIconType.png;
      this.metroCheckBoxPng.Click += new System.EventHandler(this.OnCheckBoxChecked);
      // 
      // metroCheckBoxJpg
      // 
      this.metroCheckBoxJpg.Location = new System.Drawing.Point(437, 128);
      this.metroCheckBoxJpg.Name = "metroCheckBoxJpg";
      this.metroCheckBoxJpg.Size = new System.Drawing.Size(104, 24);
      this.metroCheckBoxJpg.TabIndex = 48;
      this.metroCheckBoxJpg.Text = CSelectIconDialog.c_sExtensionJpg;
      this.metroCheckBoxJpg.UseSelectable = true;
      this.metroCheckBoxJpg.Tag = EIconType.jpg;
      this.metroCheckBoxJpg.Click += new System.EventHandler(this.OnCheckBoxChecked);
      // 
      // metroCheckBoxCustom
      // 
      this.metroCheckBoxCustom.Location = new System.Drawing.Point(437, 158);
      this.metroCheckBoxCustom.Name = "metroCheckBoxCustom";
      this.metroCheckBoxCustom.Size = new System.Drawing.Size(17, 24);
      this.metroCheckBoxCustom.TabIndex = 49;
      this.metroCheckBoxCustom.UseSelectable = true;
      this.metroCheckBoxCustom.Tag = EIconType.custom;
      this.metroCheckBoxCustom.Click += new System.EventHandler(this.OnCheckBoxChecked);
      // 
      // metroTextBoxCustom
      // 
      this.metroTextBoxCustom.CustomButton.Image = null;
      this.metroTextBoxCustom.CustomButton.Location = new System.Drawing.Point(103, 2);
      this.metroTextBoxCustom.CustomButton.Name = "";
      this.metroTextBoxCustom.CustomButton.Size = new System.Drawing.Size(19, 19);
      this.metroTextBoxCustom.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
      this.metroTextBoxCustom.CustomButton.TabIndex = 1;
      this.metroTextBoxCustom.CustomButton.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.metroTextBoxCustom.CustomButton.UseSelectable = true;
      this.metroTextBoxCustom.CustomButton.Visible = false;
      this.metroTextBoxCustom.Lines = new string[0];
      this.metroTextBoxCustom.Location = new System.Drawing.Point(454, 158);
      this.metroTextBoxCustom.MaxLength = 32767;
      this.metroTextBoxCustom.Name = "metroTextBoxCustom";
      this.metroTextBoxCustom.PasswordChar = '\0';
      this.metroTextBoxCustom.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.metroTextBoxCustom.SelectedText = "";
      this.metroTextBoxCustom.SelectionLength = 0;
      this.metroTextBoxCustom.SelectionStart = 0;
      this.metroTextBoxCustom.Size = new System.Drawing.Size(137, 24);
      this.metroTextBoxCustom.TabIndex = 49;
      this.metroTextBoxCustom.UseSelectable = true;
      this.metroTextBoxCustom.WaterMark = "Custom file extension";
      this.metroTextBoxCustom.WaterMarkColor = System.Drawing.Color.White;
      this.metroTextBoxCustom.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
      // 
      // listBox
      // 
      this.listBox.Location = new System.Drawing.Point(23, 68);
      this.listBox.Name = "listBox";
      this.listBox.Size = new System.Drawing.Size(384, 238);
      this.listBox.TabIndex = 45;
      this.listBox.HorizontalScrollbar = true; 
      // 
      // CSelectIconDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(614, 327);
      this.ControlBox = false;
      this.Controls.Add(this.listBox);
      this.Controls.Add(this.metroLabelHeadline);
      this.Controls.Add(this.metroPanelCancel);
      this.Controls.Add(this.metroPanelSave);
      this.Controls.Add(this.metroCheckBoxIco);
      this.Controls.Add(this.metroCheckBoxPng);
      this.Controls.Add(this.metroCheckBoxJpg);
      this.Controls.Add(this.metroCheckBoxCustom);
      this.Controls.Add(this.metroTextBoxCustom);
      this.MaximumSize = new System.Drawing.Size(614, 327);
      this.MinimumSize = new System.Drawing.Size(614, 327);
      this.Name = "CSelectIconDialog";
      this.Resizable = false;
      this.Text = "Icon Dialog";
      this.Theme = MetroFramework.MetroThemeStyle.OBTATO;
      this.Load += new System.EventHandler(this.CSelectIconDialog_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
