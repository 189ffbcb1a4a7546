/*
 * Shows a fixed-size theme dialog whose OBTATO radio button writes the OBTATO theme and the Blue
 * color style into the stylesheet shared through CGuiFramework, restyles the form and raises
 * SettingChanged so other parts of the GUI can restyle too. On load the form takes whatever theme
 * the shared stylesheet already holds, so it matches the rest of the GUI. Custom colors are read
 * from an XML file before any control is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlveFen;

namespace SysaVik
{
    /// <summary>
    /// Basic class for form dialogs.
    /// </summary>
    public class CSettingsDialog : MetroFramework.Forms.MetroForm, IBasicDialog
    {
        #region Private members
        private IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonCustom;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonDark;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonOBTATO;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton metroButtonClose;
        #endregion

        #region Public events
        /// <summary>
        /// Public enum event handler for setting changes like themes.
        /// </summary>
        public event EventHandler SettingChanged;
        #endregion

        #region Public methods
        /// <summary>
        /// Constructor.
        /// </summary>
        public CSettingsDialog()
        { 
            // The path is relative, so which file is read depends on the folder the program runs
            // from.
            CCustomColorXMLParser oXmlColorParser = new CCustomColorXMLParser();
            oXmlColorParser.ParseCustomColorXml(@"..\Tools\CustomColors.xml");
            // The colors are parsed and written into the Metro color values before
            // InitializeComponent builds the controls.
            oXmlColorParser.OverwriteMetroColorValues();

            InitializeComponent();
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Run the Setting Changed Event.
        /// </summary>
        /// <param name="oEventArgs">EventArgs value.</param>
        protected virtual void OnSettingChanged(EventArgs oEventArgs)
        {
            if (SettingChanged != null)
            {
                SettingChanged(this, oEventArgs);
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Change the Form Theme and apply changes.
        /// </summary>
        private void metroRadioButtonOBTATO_CheckedChanged(object oSender, EventArgs oEventArgs)
        {
            // CheckedChanged also fires when the button is unchecked, so the style is applied only
            // on checking. The designer sets Checked before it attaches this handler, so the
            // handler does not run during construction.
            if(metroRadioButtonOBTATO.Checked)
            {
                ReloadStyle(MetroFramework.MetroThemeStyle.OBTATO, MetroFramework.MetroColorStyle.Blue);
            }
        }

        private void metroRadioButtonDark_CheckedChanged(object oSender, EventArgs oEventArgs)
        {
        }

        private void metroRadioButtonCustom_CheckedChanged(object oSender, EventArgs oEventArgs)
        {
        }

        /// <summary>
        /// Stores the style in the shared stylesheet and applies it to the form.
        /// </summary>
        private void ReloadStyle(MetroFramework.MetroThemeStyle eThemeStyle, MetroFramework.MetroColorStyle eColorStyle)
        {
            // The shared stylesheet is written first and then read back, so this form and every
            // SettingChanged subscriber see the same new values.
            CGuiFramework.GetStyleSheet.Theme = eThemeStyle;
            CGuiFramework.GetStyleSheet.ColorStyle = eColorStyle;

            ChangeTheme(CGuiFramework.GetStyleSheet.Theme, CGuiFramework.GetStyleSheet.ColorStyle);
            this.Refresh();

            // Raised last, so subscribers that read the shared stylesheet get the style already
            // stored.
            OnSettingChanged(EventArgs.Empty);
        }

        private void SettingsDialog_Load(object oSender, EventArgs oEventArgs)
        {
            // Replaces the OBTATO theme set by the designer with whatever the shared stylesheet
            // holds when the form is shown.
            LoadStyles();
        }

        /// <summary>
        /// Applies the style of the shared stylesheet to the form.
        /// </summary>
        public void LoadStyles()
        {
            // Only reads the shared stylesheet; unlike ReloadStyle it neither writes it nor raises
            // SettingChanged.
            ChangeTheme(CGuiFramework.GetStyleSheet.Theme, CGuiFramework.GetStyleSheet.ColorStyle);
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// Clean up the object resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Close button is both AcceptButton and CancelButton and carries DialogResult Cancel,
        /// so Enter, Esc and a click all close the dialog with Cancel; equal minimum and maximum
        /// sizes keep it at 614 by 327.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSettingsDialog));
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroRadioButtonCustom = new MetroFramework.Controls.MetroRadioButton();
            this.metroRadioButtonDark = new MetroFramework.Controls.MetroRadioButton();
            this.metroRadioButtonOBTATO = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroButtonClose = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.metroRadioButtonCustom);
            this.metroPanel1.Controls.Add(this.metroRadioButtonDark);
            this.metroPanel1.Controls.Add(this.metroRadioButtonOBTATO);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 63);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(277, 182);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroRadioButtonCustom
            // 
            this.metroRadioButtonCustom.AutoSize = true;
            this.metroRadioButtonCustom.Location = new System.Drawing.Point(3, 45);
            this.metroRadioButtonCustom.Name = "metroRadioButtonCustom";
            this.metroRadioButtonCustom.Size = new System.Drawing.Size(55, 15);
            this.metroRadioButtonCustom.TabIndex = 4;
            this.metroRadioButtonCustom.Text = "Custom";
            this.metroRadioButtonCustom.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.metroRadioButtonCustom.UseSelectable = true;
            this.metroRadioButtonCustom.CheckedChanged += new System.EventHandler(this.metroRadioButtonCustom_CheckedChanged);
            // 
            // metroRadioButtonDark
            // 
            this.metroRadioButtonDark.AutoSize = true;
            this.metroRadioButtonDark.Location = new System.Drawing.Point(3, 24);
            this.metroRadioButtonDark.Name = "metroRadioButtonDark";
            this.metroRadioButtonDark.Size = new System.Drawing.Size(47, 15);
            this.metroRadioButtonDark.TabIndex = 3;
            this.metroRadioButtonDark.Text = "Dark";
            this.metroRadioButtonDark.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.metroRadioButtonDark.UseSelectable = true;
            this.metroRadioButtonDark.CheckedChanged += new System.EventHandler(this.metroRadioButtonDark_CheckedChanged);
            // 
            // metroRadioButtonOBTATO
            // 
            this.metroRadioButtonOBTATO.AutoSize = true;
            this.metroRadioButtonOBTATO.Checked = true;
            this.metroRadioButtonOBTATO.Location = new System.Drawing.Point(3, 3);
            this.metroRadioButtonOBTATO.Name = "metroRadioButtonOBTATO";
            this.metroRadioButtonOBTATO.Size = new System.Drawing.Size(49, 15);
            this.metroRadioButtonOBTATO.TabIndex = 2;
            this.metroRadioButtonOBTATO.TabStop = true;
            this.metroRadioButtonOBTATO.Text = "OBTATO";
            this.metroRadioButtonOBTATO.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.metroRadioButtonOBTATO.UseSelectable = true;
            this.metroRadioButtonOBTATO.CheckedChanged += new System.EventHandler(this.metroRadioButtonOBTATO_CheckedChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.Location = new System.Drawing.Point(23, 30);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(193, 25);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "Theme Configuration";
            this.metroLabel1.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroButtonClose
            // 
            this.metroButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButtonClose.Location = new System.Drawing.Point(535, 270);
            this.metroButtonClose.Name = "metroButtonClose";
            this.metroButtonClose.Size = new System.Drawing.Size(75, 23);
            this.metroButtonClose.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroButtonClose.TabIndex = 2;
            this.metroButtonClose.Text = "Close";
            this.metroButtonClose.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.metroButtonClose.UseSelectable = true;
            // 
            // CSettingsDialog
            // 
            this.AcceptButton = this.metroButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.metroButtonClose;
            this.ClientSize = new System.Drawing.Size(614, 327);
            this.Controls.Add(this.metroButtonClose);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(614, 327);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(614, 327);
            this.Name = "CSettingsDialog";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.AeroShadow;
            this.ShowInTaskbar = false;
            this.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
