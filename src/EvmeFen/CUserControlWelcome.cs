/*
 * The wizard's first page, which writes each choice into the shared data model as soon as it is
 * made. The radio buttons go through ApplyMode, which sets the model's share mode and shows the
 * login panel only in share mode. Each login text box change copies all three boxes to the model,
 * and the image dialog stores the chosen path. The share option starts disabled until the owner
 * calls EnableRemoteButton or SetRemoteInstallation. SetUserControlInit reads the model, so it has
 * to run after the model is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeFen
{
	/// <summary>
	/// First page of the wizard: the installation mode, the image file and, in share mode, the
	/// login of the network share. Every choice goes straight into the shared data model.
	/// </summary>
	public class CUserControlWelcome : CBaseUserControl
	{
		private IContainer components = null;

		private MetroFramework.Controls.MetroLabel metroLabelText;

		private MetroFramework.Controls.MetroLabel metroLabelMode;

		private MetroFramework.Controls.MetroRadioButton metroRadioButtonLocal;

		private MetroFramework.Controls.MetroRadioButton metroRadioButtonRemote;

		private MetroFramework.Controls.MetroButton metroButtonOpenImage;

		private MetroFramework.Controls.MetroLabel metroLabelImagePath;

		private MetroFramework.Controls.MetroPanel metroPanelNetwork;

		private MetroFramework.Controls.MetroLabel metroLabelNetwork;

		private MetroFramework.Controls.MetroLabel metroLabelNetworkHeader;

		private MetroFramework.Controls.MetroLabel metroLabelUser;

		private MetroFramework.Controls.MetroLabel metroLabelPassword;

		private MetroFramework.Controls.MetroLabel metroLabelShare;

		private MetroFramework.Controls.MetroTextBox metroTextBoxUser;

		private MetroFramework.Controls.MetroTextBox metroTextBoxPassword;

		private MetroFramework.Controls.MetroTextBox metroTextBoxShare;

		private MetroFramework.Controls.MetroButton metroButtonResetNetwork;

		public CUserControlWelcome()
		{
			this.InitializeComponent();
			base.UsercontrolId = eTabPages.Welcome;
		}

		public override void SetUserControlInit()
		{
			this.SetUserControlTheme();
			base.DialogTitle = CLanguageString.Get(Strings.SystemRemoteUpdate_Welcome);
			// The scan tool gets its own introduction text.
			this.metroLabelText.Text = CLanguageString.Get(base.DataModelImageObject.OnlyScanToolApp() ? Strings.Welcome_TextForTheScanTool : Strings.Welcome_Text);
			this.metroLabelMode.Text = CLanguageString.Get(Strings.Welcome_Mode);
			this.metroRadioButtonLocal.Text = CLanguageString.Get(Strings.Welcome_LocalInst);
			this.metroRadioButtonRemote.Text = CLanguageString.Get(Strings.Welcome_RemoteInst);
			this.metroButtonOpenImage.Text = CLanguageString.Get(Strings.Welcome_OpenImage);
			this.metroLabelNetwork.Text = CLanguageString.Get(Strings.Welcome_Network);
			this.metroLabelNetworkHeader.Text = CLanguageString.Get(Strings.FileSelectNetworkHeader);
			this.metroLabelUser.Text = CLanguageString.Get(Strings.FileSelectNetworkUser) + ":";
			this.metroLabelPassword.Text = CLanguageString.Get(Strings.FileSelectNetworkPassword) + ":";
			this.metroLabelShare.Text = CLanguageString.Get(Strings.FileSelectNetworkShare) + ":";
			this.metroButtonResetNetwork.Text = CLanguageString.Get(Strings.Welcome_ResetNetwork_Head);
			// The data model starts in share mode; the page's choice (local unless /remote: was
			// given) is written into it here, once the model is assigned.
			this.ApplyMode();
			// Shows the image path the model already holds, which may be empty.
			this.metroLabelImagePath.Text = base.DataModelImageObject.GetPathToImageFile();
		}

		public override void SetUserControlTheme()
		{
			// The network panel is a child of the fullscreen panel, so the first loop themes it
			// and the second loop themes its children.
			foreach (Control control in this.metroPanelFullscreen.Controls)
			{
				this.SetTheme(control);
			}
			foreach (Control control in this.metroPanelNetwork.Controls)
			{
				this.SetTheme(control);
			}
		}

		public override void SetUserControlDisabled()
		{
			this.metroPanelFullscreen.Enabled = false;
		}

		public override void SetUserControlEnabled()
		{
			this.metroPanelFullscreen.Enabled = true;
		}

		/// <summary> lets the user choose the installation from a network share </summary>
		public void EnableRemoteButton()
		{
			this.metroRadioButtonRemote.Enabled = true;
		}

		/// <summary> selects the installation from a network share (true) or from the local image (false) </summary>
		public void SetRemoteInstallation(bool bRemote)
		{
			// Setting the two radio buttons may raise CheckedChanged. The explicit ApplyMode still
			// writes the mode when neither button changes.
			this.metroRadioButtonRemote.Checked = bRemote;
			this.metroRadioButtonLocal.Checked = !bRemote;
			this.ApplyMode();
		}

		private void SetTheme(Control control)
		{
			// Only these five Metro types are themed; any other control is left as it is.
			if (control is MetroFramework.Controls.MetroLabel)
				((MetroFramework.Controls.MetroLabel)control).Theme = Properties.Settings.Default.MetroTheme;
			else if (control is MetroFramework.Controls.MetroRadioButton)
				((MetroFramework.Controls.MetroRadioButton)control).Theme = Properties.Settings.Default.MetroTheme;
			else if (control is MetroFramework.Controls.MetroButton)
				((MetroFramework.Controls.MetroButton)control).Theme = Properties.Settings.Default.MetroTheme;
			else if (control is MetroFramework.Controls.MetroTextBox)
				((MetroFramework.Controls.MetroTextBox)control).Theme = Properties.Settings.Default.MetroTheme;
			else if (control is MetroFramework.Controls.MetroPanel)
				((MetroFramework.Controls.MetroPanel)control).Theme = Properties.Settings.Default.MetroTheme;
		}

		/// <summary> writes the chosen mode into the data model and shows the share login only in share mode </summary>
		private void ApplyMode()
		{
			bool bRemote = this.metroRadioButtonRemote.Checked;
			this.metroPanelNetwork.Visible = bRemote;
			// The handlers can run before a model is assigned, so the model is written only when
			// one exists.
			if (base.DataModelImageObject != null)
			{
				base.DataModelImageObject.SetUpdateFromNetworkDrive(bRemote);
			}
		}

		private void metroRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.ApplyMode();
		}

		private void metroButtonOpenImage_Click(object sender, EventArgs e)
		{
			// The dialog starts at the current path and is disposed when it closes.
			using (OpenImageFileDataDialog dialog = new OpenImageFileDataDialog(base.DataModelImageObject.GetPathToImageFile()))
			{
				string sFilePath = string.Empty;
				// The path is kept only when the user confirms and the dialog returns a path.
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.GetFilePathData(ref sFilePath))
				{
					base.DataModelImageObject.SetPathToImageFile(sFilePath);
					this.metroLabelImagePath.Text = sFilePath;
				}
			}
		}

		private void metroTextBoxNetwork_TextChanged(object sender, EventArgs e)
		{
			if (base.DataModelImageObject == null)
			{
				return;
			}
			// Every change writes all three values, so the model always mirrors all three boxes.
			base.DataModelImageObject.SetNetworkUserName(this.metroTextBoxUser.Text);
			base.DataModelImageObject.SetNetworkPassword(this.metroTextBoxPassword.Text);
			base.DataModelImageObject.SetNetworkShare(this.metroTextBoxShare.Text);
		}

		private void metroButtonResetNetwork_Click(object sender, EventArgs e)
		{
			if (MetroFramework.MetroMessageBox.Show(this, CLanguageString.Get(Strings.Welcome_ResetNetwork_Body), CLanguageString.Get(Strings.Welcome_ResetNetwork_Head), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Each cleared box below raises TextChanged, which writes the boxes back into the
				// model after the reset. For example, clearing the user box stores an empty user
				// name together with the password and share still shown.
				base.DataModelImageObject.SetNetworkLoginDataToDefault();
				this.metroTextBoxUser.Text = string.Empty;
				this.metroTextBoxPassword.Text = string.Empty;
				this.metroTextBoxShare.Text = string.Empty;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels start with regular weight; the three heading labels are set to bold in
		/// InitializeComponent.
		/// </summary>
		private static MetroFramework.Controls.MetroLabel NewLabel(string sName, int iX, int iY, int iWidth, int iHeight)
		{
			MetroFramework.Controls.MetroLabel label = new MetroFramework.Controls.MetroLabel();
			label.Name = sName;
			label.Location = new System.Drawing.Point(iX, iY);
			label.Size = new System.Drawing.Size(iWidth, iHeight);
			label.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			return label;
		}

		/// <summary>
		/// Every login box gets the same fixed size and medium font.
		/// </summary>
		private static MetroFramework.Controls.MetroTextBox NewTextBox(string sName, int iX, int iY)
		{
			MetroFramework.Controls.MetroTextBox textBox = new MetroFramework.Controls.MetroTextBox();
			textBox.Name = sName;
			textBox.Location = new System.Drawing.Point(iX, iY);
			textBox.Size = new System.Drawing.Size(420, 24);
			textBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
			return textBox;
		}

		/// <summary>
		/// Local install starts checked, the share option starts disabled and the login panel
		/// starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.metroLabelText = NewLabel("metroLabelText", 20, 10, 880, 45);
			this.metroLabelMode = NewLabel("metroLabelMode", 20, 65, 400, 25);
			this.metroRadioButtonLocal = new MetroFramework.Controls.MetroRadioButton();
			this.metroRadioButtonRemote = new MetroFramework.Controls.MetroRadioButton();
			this.metroButtonOpenImage = new MetroFramework.Controls.MetroButton();
			this.metroLabelImagePath = NewLabel("metroLabelImagePath", 240, 170, 660, 30);
			this.metroPanelNetwork = new MetroFramework.Controls.MetroPanel();
			this.metroLabelNetwork = NewLabel("metroLabelNetwork", 0, 0, 400, 25);
			this.metroLabelNetworkHeader = NewLabel("metroLabelNetworkHeader", 0, 28, 400, 25);
			this.metroLabelUser = NewLabel("metroLabelUser", 0, 60, 140, 25);
			this.metroLabelPassword = NewLabel("metroLabelPassword", 0, 92, 140, 25);
			this.metroLabelShare = NewLabel("metroLabelShare", 0, 124, 140, 25);
			this.metroTextBoxUser = NewTextBox("metroTextBoxUser", 150, 60);
			this.metroTextBoxPassword = NewTextBox("metroTextBoxPassword", 150, 92);
			this.metroTextBoxShare = NewTextBox("metroTextBoxShare", 150, 124);
			this.metroButtonResetNetwork = new MetroFramework.Controls.MetroButton();
			this.metroPanelFullscreen.SuspendLayout();
			this.metroPanelNetwork.SuspendLayout();
			base.SuspendLayout();
			this.metroLabelText.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroLabelMode.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroLabelNetwork.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroRadioButtonLocal.Checked = true;
			this.metroRadioButtonLocal.Location = new System.Drawing.Point(20, 95);
			this.metroRadioButtonLocal.Name = "metroRadioButtonLocal";
			this.metroRadioButtonLocal.Size = new System.Drawing.Size(600, 25);
			this.metroRadioButtonLocal.TabIndex = 0;
			this.metroRadioButtonLocal.UseSelectable = true;
			this.metroRadioButtonLocal.CheckedChanged += new EventHandler(this.metroRadioButton_CheckedChanged);
			this.metroRadioButtonRemote.Enabled = false;
			this.metroRadioButtonRemote.Location = new System.Drawing.Point(20, 125);
			this.metroRadioButtonRemote.Name = "metroRadioButtonRemote";
			this.metroRadioButtonRemote.Size = new System.Drawing.Size(600, 25);
			this.metroRadioButtonRemote.TabIndex = 1;
			this.metroRadioButtonRemote.UseSelectable = true;
			this.metroRadioButtonRemote.CheckedChanged += new EventHandler(this.metroRadioButton_CheckedChanged);
			this.metroButtonOpenImage.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.metroButtonOpenImage.Location = new System.Drawing.Point(20, 165);
			this.metroButtonOpenImage.Name = "metroButtonOpenImage";
			this.metroButtonOpenImage.Size = new System.Drawing.Size(200, 35);
			this.metroButtonOpenImage.TabIndex = 2;
			this.metroButtonOpenImage.UseSelectable = true;
			this.metroButtonOpenImage.Click += new EventHandler(this.metroButtonOpenImage_Click);
			this.metroTextBoxPassword.PasswordChar = '*';
			this.metroTextBoxUser.TextChanged += new EventHandler(this.metroTextBoxNetwork_TextChanged);
			this.metroTextBoxPassword.TextChanged += new EventHandler(this.metroTextBoxNetwork_TextChanged);
			this.metroTextBoxShare.TextChanged += new EventHandler(this.metroTextBoxNetwork_TextChanged);
			this.metroButtonResetNetwork.Location = new System.Drawing.Point(150, 160);
			this.metroButtonResetNetwork.Name = "metroButtonResetNetwork";
			this.metroButtonResetNetwork.Size = new System.Drawing.Size(200, 30);
			this.metroButtonResetNetwork.UseSelectable = true;
			this.metroButtonResetNetwork.Click += new EventHandler(this.metroButtonResetNetwork_Click);
			this.metroPanelNetwork.Controls.AddRange(new Control[] { this.metroLabelNetwork, this.metroLabelNetworkHeader, this.metroLabelUser, this.metroTextBoxUser, this.metroLabelPassword, this.metroTextBoxPassword, this.metroLabelShare, this.metroTextBoxShare, this.metroButtonResetNetwork });
			this.metroPanelNetwork.Location = new System.Drawing.Point(20, 210);
			this.metroPanelNetwork.Name = "metroPanelNetwork";
			this.metroPanelNetwork.Size = new System.Drawing.Size(600, 195);
			this.metroPanelNetwork.Visible = false;
			this.metroPanelFullscreen.Controls.AddRange(new Control[] { this.metroLabelText, this.metroLabelMode, this.metroRadioButtonLocal, this.metroRadioButtonRemote, this.metroButtonOpenImage, this.metroLabelImagePath, this.metroPanelNetwork });
			this.metroPanelFullscreen.Size = new System.Drawing.Size(942, 437);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.BackColor = Color.Transparent;
			base.Name = "CUserControlWelcome";
			base.Size = new System.Drawing.Size(942, 437);
			this.metroPanelNetwork.ResumeLayout(false);
			this.metroPanelFullscreen.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
