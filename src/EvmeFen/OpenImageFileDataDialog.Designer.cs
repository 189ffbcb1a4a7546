namespace EvmeFen
{
    partial class OpenImageFileDataDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenImageFileDataDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.metroOkButton = new MetroFramework.Controls.MetroButton();
            this.metroCancelButton = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.metroFilePathInfo = new MetroFramework.Controls.MetroLabel();
            this.metroFilePathBox = new MetroFramework.Controls.MetroTextBox();
            this.metroFileNameBox = new MetroFramework.Controls.MetroTextBox();
            this.metroFileNameInfo = new MetroFramework.Controls.MetroLabel();
            this.metroFileNoteInfo = new MetroFramework.Controls.MetroLabel();
            this.metroFileNoteBox = new MetroFramework.Controls.MetroTextBox();
            this.metroOpenFileButton = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(380, 270);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.Controls.Add(this.metroOkButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.metroCancelButton, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 232);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(380, 38);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // metroOkButton
            // 
            this.metroOkButton.BackgroundImage = global::EvmeFen.Properties.Resources.checkmark_32;
            this.metroOkButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroOkButton.Location = new System.Drawing.Point(307, 3);
            this.metroOkButton.Name = "metroOkButton";
            this.metroOkButton.Size = new System.Drawing.Size(32, 32);
            this.metroOkButton.TabIndex = 12;
            this.metroOkButton.UseSelectable = true;
            this.metroOkButton.UseVisualStyleBackColor = true;
            this.metroOkButton.Click += new System.EventHandler(this.metroOkButton_Click);
            this.metroOkButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroOkButton_KeyDown);
            // 
            // metroCancelButton
            // 
            this.metroCancelButton.BackgroundImage = global::EvmeFen.Properties.Resources.close_32;
            this.metroCancelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroCancelButton.Location = new System.Drawing.Point(345, 3);
            this.metroCancelButton.Name = "metroCancelButton";
            this.metroCancelButton.Size = new System.Drawing.Size(32, 32);
            this.metroCancelButton.TabIndex = 13;
            this.metroCancelButton.UseSelectable = true;
            this.metroCancelButton.UseVisualStyleBackColor = true;
            this.metroCancelButton.Click += new System.EventHandler(this.metroCancelButton_Click);
            this.metroCancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroCancelButton_KeyDown);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel3.Controls.Add(this.metroFilePathInfo, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.metroFilePathBox, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.metroFileNameBox, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.metroFileNameInfo, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.metroFileNoteInfo, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.metroFileNoteBox, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.metroOpenFileButton, 1, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(380, 232);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // metroFilePathInfo
            // 
            this.metroFilePathInfo.AutoSize = true;
            this.metroFilePathInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroFilePathInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroFilePathInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroFilePathInfo.Location = new System.Drawing.Point(3, 0);
            this.metroFilePathInfo.Name = "metroFilePathInfo";
            this.metroFilePathInfo.Size = new System.Drawing.Size(81, 24);
            this.metroFilePathInfo.TabIndex = 1;
            this.metroFilePathInfo.Text = "File path:";
            this.metroFilePathInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroFilePathBox
            // 
            this.metroFilePathBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.metroFilePathBox.CustomButton.Image = null;
            this.metroFilePathBox.CustomButton.Location = new System.Drawing.Point(310, 2);
            this.metroFilePathBox.CustomButton.Name = "";
            this.metroFilePathBox.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.metroFilePathBox.CustomButton.Style = MetroFramework.MetroColorStyle.OBTATO;
            this.metroFilePathBox.CustomButton.TabIndex = 1;
            this.metroFilePathBox.CustomButton.UseSelectable = true;
            this.metroFilePathBox.CustomButton.Visible = false;
            this.metroFilePathBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.metroFilePathBox.Lines = new string[0];
            this.metroFilePathBox.Location = new System.Drawing.Point(3, 27);
            this.metroFilePathBox.MaxLength = 32767;
            this.metroFilePathBox.Name = "metroFilePathBox";
            this.metroFilePathBox.PasswordChar = '\0';
            this.metroFilePathBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroFilePathBox.SelectedText = "";
            this.metroFilePathBox.SelectionLength = 0;
            this.metroFilePathBox.SelectionStart = 0;
            this.metroFilePathBox.Size = new System.Drawing.Size(336, 28);
            this.metroFilePathBox.TabIndex = 4;
            this.metroFilePathBox.UseSelectable = true;
            this.metroFilePathBox.WaterMark = "Insert file path";
            this.metroFilePathBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.metroFilePathBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.metroFilePathBox.Click += new System.EventHandler(this.metroFilePathBox_Click);
            this.metroFilePathBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroFilePathBox_KeyDown);
            // 
            // metroFileNameBox
            // 
            this.metroFileNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.metroFileNameBox.CustomButton.Image = null;
            this.metroFileNameBox.CustomButton.Location = new System.Drawing.Point(310, 2);
            this.metroFileNameBox.CustomButton.Name = "";
            this.metroFileNameBox.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.metroFileNameBox.CustomButton.Style = MetroFramework.MetroColorStyle.OBTATO;
            this.metroFileNameBox.CustomButton.TabIndex = 1;
            this.metroFileNameBox.CustomButton.UseSelectable = true;
            this.metroFileNameBox.CustomButton.Visible = false;
            this.metroFileNameBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.metroFileNameBox.Lines = new string[0];
            this.metroFileNameBox.Location = new System.Drawing.Point(3, 104);
            this.metroFileNameBox.MaxLength = 32767;
            this.metroFileNameBox.Name = "metroFileNameBox";
            this.metroFileNameBox.PasswordChar = '\0';
            this.metroFileNameBox.ReadOnly = true;
            this.metroFileNameBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroFileNameBox.SelectedText = "";
            this.metroFileNameBox.SelectionLength = 0;
            this.metroFileNameBox.SelectionStart = 0;
            this.metroFileNameBox.Size = new System.Drawing.Size(336, 28);
            this.metroFileNameBox.TabIndex = 6;
            this.metroFileNameBox.UseSelectable = true;
            this.metroFileNameBox.WaterMark = "No File Selected";
            this.metroFileNameBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.metroFileNameBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroFileNameInfo
            // 
            this.metroFileNameInfo.AutoSize = true;
            this.metroFileNameInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroFileNameInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroFileNameInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroFileNameInfo.Location = new System.Drawing.Point(3, 77);
            this.metroFileNameInfo.Name = "metroFileNameInfo";
            this.metroFileNameInfo.Size = new System.Drawing.Size(94, 24);
            this.metroFileNameInfo.TabIndex = 7;
            this.metroFileNameInfo.Text = "File Name:";
            this.metroFileNameInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroFileNoteInfo
            // 
            this.metroFileNoteInfo.AutoSize = true;
            this.metroFileNoteInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroFileNoteInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroFileNoteInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroFileNoteInfo.Location = new System.Drawing.Point(3, 154);
            this.metroFileNoteInfo.Name = "metroFileNoteInfo";
            this.metroFileNoteInfo.Size = new System.Drawing.Size(55, 24);
            this.metroFileNoteInfo.TabIndex = 8;
            this.metroFileNoteInfo.Text = "Note:";
            this.metroFileNoteInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroFileNoteBox
            // 
            this.metroFileNoteBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.metroFileNoteBox.CustomButton.Image = null;
            this.metroFileNoteBox.CustomButton.Location = new System.Drawing.Point(290, 2);
            this.metroFileNoteBox.CustomButton.Name = "";
            this.metroFileNoteBox.CustomButton.Size = new System.Drawing.Size(43, 43);
            this.metroFileNoteBox.CustomButton.Style = MetroFramework.MetroColorStyle.OBTATO;
            this.metroFileNoteBox.CustomButton.TabIndex = 1;
            this.metroFileNoteBox.CustomButton.UseSelectable = true;
            this.metroFileNoteBox.CustomButton.Visible = false;
            this.metroFileNoteBox.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.metroFileNoteBox.Lines = new string[] {
        "Please insert here notes."};
            this.metroFileNoteBox.Location = new System.Drawing.Point(3, 181);
            this.metroFileNoteBox.MaxLength = 32767;
            this.metroFileNoteBox.Name = "metroFileNoteBox";
            this.metroFileNoteBox.PasswordChar = '\0';
            this.metroFileNoteBox.ReadOnly = true;
            this.metroFileNoteBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroFileNoteBox.SelectedText = "";
            this.metroFileNoteBox.SelectionLength = 0;
            this.metroFileNoteBox.SelectionStart = 0;
            this.metroFileNoteBox.Size = new System.Drawing.Size(336, 48);
            this.metroFileNoteBox.TabIndex = 7;
            this.metroFileNoteBox.Text = "Please insert here notes.";
            this.metroFileNoteBox.UseSelectable = true;
            this.metroFileNoteBox.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroFileNoteBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroOpenFileButton
            // 
            this.metroOpenFileButton.BackgroundImage = global::EvmeFen.Properties.Resources.file_32;
            this.metroOpenFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroOpenFileButton.Location = new System.Drawing.Point(345, 27);
            this.metroOpenFileButton.Name = "metroCancelButton";
            this.metroOpenFileButton.Size = new System.Drawing.Size(32, 32);
            this.metroOpenFileButton.TabIndex = 5;
            this.metroOpenFileButton.UseSelectable = true;
            this.metroOpenFileButton.UseVisualStyleBackColor = true;
            this.metroOpenFileButton.Click += new System.EventHandler(this.OpenImageFileDialog);
            this.metroOpenFileButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroOpenFileButton_KeyDown);
            // 
            // OpenImageFileDataDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(400, 350);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OpenImageFileDataDialog";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "Select Image File (*.wim)";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenImageFileDataDialog_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MetroFramework.Controls.MetroLabel metroFilePathInfo;
        private MetroFramework.Controls.MetroTextBox metroFilePathBox;
        private MetroFramework.Controls.MetroTextBox metroFileNameBox;
        private MetroFramework.Controls.MetroLabel metroFileNameInfo;
        private MetroFramework.Controls.MetroLabel metroFileNoteInfo;
        private MetroFramework.Controls.MetroTextBox metroFileNoteBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MetroFramework.Controls.MetroButton metroOkButton;
        private MetroFramework.Controls.MetroButton metroCancelButton;
        private MetroFramework.Controls.MetroButton metroOpenFileButton;
    }
}
