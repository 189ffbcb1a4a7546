using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SysaVik
{
    partial class CSelectFileDialog
    {
        /// <summary>
        /// Variable: metroTextBoxSourcepath
        /// Description: The textbox for entering the source path
        /// </summary>
        private MetroFramework.Controls.MetroTextBox metroTextBoxSourcepath;

        /// <summary>
        /// Variable: metroPanelSave 
        /// Description: Save button
        /// </summary>
        private MetroFramework.Controls.MetroPanel metroPanelSave;

        /// <summary>
        /// Variable: metroPanelCancel
        /// Description: Cancel button
        /// </summary>
        private MetroFramework.Controls.MetroPanel metroPanelCancel;

        /// <summary>
        /// Variable: metroPanelChangeFile
        /// Description: Change path button
        /// </summary>
        private MetroFramework.Controls.MetroPanel metroPanelChangeFile;

        /// <summary>
        /// Variable: metroLabelHeadline
        /// Description: Headline label
        /// </summary>
        private MetroFramework.Controls.MetroLabel metroLabelHeadline;

        /// <summary>
        /// Variable: metroLabelTarget
        /// Description: Target label
        /// </summary>
        private MetroFramework.Controls.MetroLabel metroLabelTarget;

        /// <summary>
        /// Variable: metroTextBoxNote
        /// Description: The note textbox
        /// </summary>
        private MetroFramework.Controls.MetroTextBox metroTextBoxNote;

        /// <summary>
        /// Variable: metroLabelNote
        /// Description: The note label
        /// </summary>
        private MetroFramework.Controls.MetroLabel metroLabelNote;

        /// <summary>
        /// Variable: components
        /// Description: Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Method name: Dispose
        /// Description: Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Release or do not release the temporary objects</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Method name: InitializeComponent
        /// Description: Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSelectFileDialog));
            this.metroTextBoxSourcepath = new MetroFramework.Controls.MetroTextBox();
            this.metroPanelSave = new MetroFramework.Controls.MetroPanel();
            this.metroPanelCancel = new MetroFramework.Controls.MetroPanel();
            this.metroPanelChangeFile = new MetroFramework.Controls.MetroPanel();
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
            this.metroTextBoxSourcepath.CustomButton.UseSelectable = true;
            this.metroTextBoxSourcepath.CustomButton.Visible = false;
            this.metroTextBoxSourcepath.Lines = new string[] {
        "Please select..."};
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
            this.metroTextBoxSourcepath.Text = "Please select...";
            this.metroTextBoxSourcepath.UseSelectable = true;
            this.metroTextBoxSourcepath.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTextBoxSourcepath.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBoxSourcepath.Enter += new System.EventHandler(this.metroTextBoxSourcepath_Enter);
            this.metroTextBoxSourcepath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroTextBoxSourcepath_KeyDown);
            // 
            // metroPanelSave
            // 
            this.metroPanelSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroPanelSave.BackgroundImage")));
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
            this.metroPanelCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroPanelCancel.BackgroundImage")));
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
            // metroPanelChangeFile
            // 
            this.metroPanelChangeFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroPanelChangeFile.BackgroundImage")));
            this.metroPanelChangeFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.metroPanelChangeFile.HorizontalScrollbarBarColor = true;
            this.metroPanelChangeFile.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelChangeFile.HorizontalScrollbarSize = 10;
            this.metroPanelChangeFile.Location = new System.Drawing.Point(547, 82);
            this.metroPanelChangeFile.Name = "metroPanelChangeFile";
            this.metroPanelChangeFile.Size = new System.Drawing.Size(44, 44);
            this.metroPanelChangeFile.TabIndex = 43;
            this.metroPanelChangeFile.VerticalScrollbarBarColor = true;
            this.metroPanelChangeFile.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelChangeFile.VerticalScrollbarSize = 10;
            this.metroPanelChangeFile.Click += new System.EventHandler(this.metroPanelChangeFile_Click);
            // 
            // metroLabelHeadline
            // 
            this.metroLabelHeadline.AutoSize = true;
            this.metroLabelHeadline.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabelHeadline.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabelHeadline.Location = new System.Drawing.Point(6, 28);
            this.metroLabelHeadline.Name = "metroLabelHeadline";
            this.metroLabelHeadline.Size = new System.Drawing.Size(167, 25);
            this.metroLabelHeadline.TabIndex = 44;
            this.metroLabelHeadline.Text = "Please select a file";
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
            // 
            // metroTextBoxNote
            // 
            this.metroTextBoxNote.CustomButton.Image = null;
            this.metroTextBoxNote.CustomButton.Location = new System.Drawing.Point(428, 2);
            this.metroTextBoxNote.CustomButton.Name = "";
            this.metroTextBoxNote.CustomButton.Size = new System.Drawing.Size(87, 87);
            this.metroTextBoxNote.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxNote.CustomButton.TabIndex = 1;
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
            // 
            // CSelectFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 327);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabelNote);
            this.Controls.Add(this.metroTextBoxNote);
            this.Controls.Add(this.metroLabelTarget);
            this.Controls.Add(this.metroLabelHeadline);
            this.Controls.Add(this.metroPanelChangeFile);
            this.Controls.Add(this.metroPanelCancel);
            this.Controls.Add(this.metroPanelSave);
            this.Controls.Add(this.metroTextBoxSourcepath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(614, 327);
            this.MinimumSize = new System.Drawing.Size(614, 327);
            this.Name = "CSelectFileDialog";
            this.Resizable = false;
            this.Text = "File Dialog";
            this.Load += new System.EventHandler(this.CSelectFileDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
