using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SysaVik
{
    partial class CInfoDialog
    {
        /// <summary>
        /// Variable: metroButtonClose
        /// Description: Close button
        /// </summary>
        private MetroFramework.Controls.MetroButton metroButtonClose;

        /// <summary>
        /// Variable: components
        /// Description: Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CInfoDialog));
            this.metroButtonClose = new MetroFramework.Controls.MetroButton();
            this.CompanyLogo = new System.Windows.Forms.PictureBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // metroButtonClose
            // 
            this.metroButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButtonClose.Location = new System.Drawing.Point(516, 270);
            this.metroButtonClose.Name = "metroButtonClose";
            this.metroButtonClose.Size = new System.Drawing.Size(75, 23);
            this.metroButtonClose.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroButtonClose.TabIndex = 0;
            this.metroButtonClose.Text = "Close";
            this.metroButtonClose.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.metroButtonClose.UseSelectable = true;
            this.metroButtonClose.Click += new System.EventHandler(this.metroButtonClose_Click);
            // 
            // CompanyLogo
            // 
            this.CompanyLogo.Image = global::SysaVik.Properties.Resources.Logo;
            this.CompanyLogo.Location = new System.Drawing.Point(23, 25);
            this.CompanyLogo.Name = "CompanyLogo";
            this.CompanyLogo.Size = new System.Drawing.Size(341, 274);
            this.CompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.CompanyLogo.TabIndex = 1;
            this.CompanyLogo.TabStop = false;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(385, 71);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(73, 25);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "Contact";
            this.metroLabel1.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(385, 106);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(164, 19);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "Tel: +49 0000 / 00 00 00";
            this.metroLabel2.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(385, 125);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(171, 19);
            this.metroLabel3.TabIndex = 4;
            this.metroLabel3.Text = "Web: http://www.vendor.example";
            this.metroLabel3.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(385, 144);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(146, 19);
            this.metroLabel4.TabIndex = 5;
            this.metroLabel4.Text = "E-Mail: info@vendor.example";
            this.metroLabel4.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.Location = new System.Drawing.Point(385, 185);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(89, 25);
            this.metroLabel7.TabIndex = 6;
            this.metroLabel7.Text = "Company";
            this.metroLabel7.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel6.Location = new System.Drawing.Point(385, 220);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(112, 19);
            this.metroLabel6.TabIndex = 7;
            this.metroLabel6.Text = "Sample Street 1";
            this.metroLabel6.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(385, 239);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(175, 19);
            this.metroLabel5.TabIndex = 8;
            this.metroLabel5.Text = "00000 Sampletown, Germany";
            this.metroLabel5.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            // 
            // CInfoDialog
            // 
            this.AcceptButton = this.metroButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.metroButtonClose;
            this.ClientSize = new System.Drawing.Size(614, 327);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.CompanyLogo);
            this.Controls.Add(this.metroButtonClose);
            this.DisplayHeader = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(614, 327);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(614, 327);
            this.Name = "CInfoDialog";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.AeroShadow;
            this.ShowInTaskbar = false;
            this.Theme = MetroFramework.MetroThemeStyle.OBTATO;
            this.Load += new System.EventHandler(this.InfoDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Variable: CompanyLogo
        /// Description: The logo image of the company
        /// </summary>
        private System.Windows.Forms.PictureBox CompanyLogo;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel7;
    }
}
