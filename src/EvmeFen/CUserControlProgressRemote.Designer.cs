namespace EvmeFen
{
    partial class CUserControlProgressRemote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroButtonStart = new MetroFramework.Controls.MetroButton();
            this.backgroundWorkerInstallation = new System.ComponentModel.BackgroundWorker();
            this.metroGridProgressInformation = new MetroFramework.Controls.MetroGrid();
            this.columnDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStateIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.metroTextBoxState = new MetroFramework.Controls.MetroTextBox();
            this.metroProgressBarSpinner = new MetroFramework.Controls.MetroProgressBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxExpand = new System.Windows.Forms.PictureBox();
            this.metroButtonExit = new MetroFramework.Controls.MetroButton();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.metroLabelOverall = new MetroFramework.Controls.MetroLabel();
            this.pictureBoxOverall = new System.Windows.Forms.PictureBox();
            this.metroButtonLog = new MetroFramework.Controls.MetroButton();
            this.timer_Exit = new System.Windows.Forms.Timer(this.components);
            this.metroPanelFullscreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridProgressInformation)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExpand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverall)).BeginInit();
            this.SuspendLayout();
            // 
            // metroPanelFullscreen
            // 
            this.metroPanelFullscreen.Controls.Add(this.metroButtonLog);
            this.metroPanelFullscreen.Controls.Add(this.pictureBoxOverall);
            this.metroPanelFullscreen.Controls.Add(this.metroLabelOverall);
            this.metroPanelFullscreen.Controls.Add(this.metroButtonExit);
            this.metroPanelFullscreen.Controls.Add(this.tableLayoutPanel1);
            this.metroPanelFullscreen.Controls.Add(this.metroGridProgressInformation);
            this.metroPanelFullscreen.Controls.Add(this.metroButtonStart);
            this.metroPanelFullscreen.Size = new System.Drawing.Size(732, 473);
            // 
            // metroButtonStart
            // 
            this.metroButtonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonStart.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButtonStart.Location = new System.Drawing.Point(581, 425);
            this.metroButtonStart.Name = "metroButtonStart";
            this.metroButtonStart.Size = new System.Drawing.Size(145, 42);
            this.metroButtonStart.TabIndex = 4;
            this.metroButtonStart.Text = "Start Installation";
            this.metroButtonStart.UseCustomBackColor = true;
            this.metroButtonStart.UseSelectable = true;
            // 
            // backgroundWorkerInstallation
            // 
            this.backgroundWorkerInstallation.WorkerReportsProgress = true;
            this.backgroundWorkerInstallation.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInstallation_DoWork);
            this.backgroundWorkerInstallation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerInstallation_ProgressChanged);
            this.backgroundWorkerInstallation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInstallation_RunWorkerCompleted);
            // 
            // metroGridProgressInformation
            // 
            this.metroGridProgressInformation.AllowUserToAddRows = false;
            this.metroGridProgressInformation.AllowUserToDeleteRows = false;
            this.metroGridProgressInformation.AllowUserToResizeRows = false;
            this.metroGridProgressInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroGridProgressInformation.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.metroGridProgressInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridProgressInformation.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.metroGridProgressInformation.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridProgressInformation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridProgressInformation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridProgressInformation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDevice,
            this.columnSerial,
            this.columnIP,
            this.columnState,
            this.columnStateIcon});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridProgressInformation.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridProgressInformation.EnableHeadersVisualStyles = false;
            this.metroGridProgressInformation.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(50)))));
            this.metroGridProgressInformation.Location = new System.Drawing.Point(3, 12);
            this.metroGridProgressInformation.MultiSelect = false;
            this.metroGridProgressInformation.Name = "metroGridProgressInformation";
            this.metroGridProgressInformation.ReadOnly = true;
            this.metroGridProgressInformation.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridProgressInformation.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridProgressInformation.RowHeadersVisible = false;
            this.metroGridProgressInformation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.SaddleBrown;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Maroon;
            this.metroGridProgressInformation.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridProgressInformation.RowTemplate.Height = 25;
            this.metroGridProgressInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroGridProgressInformation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridProgressInformation.Size = new System.Drawing.Size(722, 351);
            this.metroGridProgressInformation.TabIndex = 5;
            this.metroGridProgressInformation.SelectionChanged += new System.EventHandler(this.metroGridProgressInformation_SelectionChanged);
            // 
            // columnDevice
            // 
            this.columnDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnDevice.HeaderText = "Device";
            this.columnDevice.MinimumWidth = 150;
            this.columnDevice.Name = "columnDevice";
            this.columnDevice.ReadOnly = true;
            this.columnDevice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnDevice.Width = 150;
            // 
            // columnSerial
            // 
            this.columnSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnSerial.HeaderText = "Serial";
            this.columnSerial.MinimumWidth = 150;
            this.columnSerial.Name = "columnSerial";
            this.columnSerial.ReadOnly = true;
            this.columnSerial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSerial.Width = 150;
            // 
            // columnIP
            // 
            this.columnIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnIP.HeaderText = "IP";
            this.columnIP.MinimumWidth = 150;
            this.columnIP.Name = "columnIP";
            this.columnIP.ReadOnly = true;
            this.columnIP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnIP.Width = 150;
            // 
            // columnState
            // 
            this.columnState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnState.FillWeight = 25F;
            this.columnState.HeaderText = "State";
            this.columnState.MinimumWidth = 50;
            this.columnState.Name = "columnState";
            this.columnState.ReadOnly = true;
            this.columnState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnStateIcon
            // 
            this.columnStateIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnStateIcon.HeaderText = "";
            this.columnStateIcon.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.columnStateIcon.MinimumWidth = 50;
            this.columnStateIcon.Name = "columnStateIcon";
            this.columnStateIcon.ReadOnly = true;
            this.columnStateIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnStateIcon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnStateIcon.Width = 50;
            // 
            // metroTextBoxState
            // 
            // 
            // 
            // 
            this.metroTextBoxState.CustomButton.Image = null;
            this.metroTextBoxState.CustomButton.Location = new System.Drawing.Point(670, 2);
            this.metroTextBoxState.CustomButton.Name = "";
            this.metroTextBoxState.CustomButton.Size = new System.Drawing.Size(19, 19);
            this.metroTextBoxState.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxState.CustomButton.TabIndex = 1;
            this.metroTextBoxState.CustomButton.UseSelectable = true;
            this.metroTextBoxState.CustomButton.Visible = false;
            this.metroTextBoxState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTextBoxState.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.metroTextBoxState.Lines = new string[0];
            this.metroTextBoxState.Location = new System.Drawing.Point(3, 32);
            this.metroTextBoxState.MaxLength = 32767;
            this.metroTextBoxState.Name = "metroTextBoxState";
            this.metroTextBoxState.PasswordChar = '\0';
            this.metroTextBoxState.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTextBoxState.SelectedText = "";
            this.metroTextBoxState.SelectionLength = 0;
            this.metroTextBoxState.SelectionStart = 0;
            this.metroTextBoxState.Size = new System.Drawing.Size(692, 24);
            this.metroTextBoxState.Style = global::EvmeFen.Properties.Settings.Default.MetroColorStyle;
            this.metroTextBoxState.TabIndex = 7;
            this.metroTextBoxState.Theme = global::EvmeFen.Properties.Settings.Default.MetroTheme;
            this.metroTextBoxState.UseSelectable = true;
            this.metroTextBoxState.Visible = false;
            this.metroTextBoxState.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTextBoxState.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.metroTextBoxState.Enter += new System.EventHandler(this.metroTextBoxState_Enter);
            // 
            // metroProgressBarSpinner
            // 
            this.metroProgressBarSpinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroProgressBarSpinner.Location = new System.Drawing.Point(3, 3);
            this.metroProgressBarSpinner.Name = "metroProgressBarSpinner";
            this.metroProgressBarSpinner.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.metroProgressBarSpinner.Size = new System.Drawing.Size(692, 23);
            this.metroProgressBarSpinner.Style = global::EvmeFen.Properties.Settings.Default.MetroColorStyle;
            this.metroProgressBarSpinner.TabIndex = 8;
            this.metroProgressBarSpinner.Theme = global::EvmeFen.Properties.Settings.Default.MetroTheme;
            this.metroProgressBarSpinner.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Controls.Add(this.metroProgressBarSpinner, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroTextBoxState, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxExpand, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 360);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(723, 59);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // pictureBoxExpand
            // 
            this.pictureBoxExpand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxExpand.Image = global::EvmeFen.Properties.Resources.Expand;
            this.pictureBoxExpand.Location = new System.Drawing.Point(701, 32);
            this.pictureBoxExpand.Name = "pictureBoxExpand";
            this.pictureBoxExpand.Size = new System.Drawing.Size(19, 24);
            this.pictureBoxExpand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxExpand.TabIndex = 9;
            this.pictureBoxExpand.TabStop = false;
            this.pictureBoxExpand.Visible = false;
            // 
            // metroButtonExit
            // 
            this.metroButtonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonExit.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButtonExit.Location = new System.Drawing.Point(581, 425);
            this.metroButtonExit.Name = "metroButtonExit";
            this.metroButtonExit.Size = new System.Drawing.Size(145, 42);
            this.metroButtonExit.TabIndex = 10;
            this.metroButtonExit.Text = "Exit";
            this.metroButtonExit.UseCustomBackColor = true;
            this.metroButtonExit.UseSelectable = true;
            this.metroButtonExit.Visible = false;
            this.metroButtonExit.Click += new System.EventHandler(this.metroButtonExit_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.HeaderText = "State";
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.MinimumWidth = 50;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // metroLabelOverall
            // 
            this.metroLabelOverall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.metroLabelOverall.AutoSize = true;
            this.metroLabelOverall.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabelOverall.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabelOverall.Location = new System.Drawing.Point(54, 433);
            this.metroLabelOverall.Name = "metroLabelOverall";
            this.metroLabelOverall.Size = new System.Drawing.Size(83, 25);
            this.metroLabelOverall.TabIndex = 11;
            this.metroLabelOverall.Text = "Waiting.";
            this.metroLabelOverall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabelOverall.Visible = false;
            // 
            // pictureBoxOverall
            // 
            this.pictureBoxOverall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxOverall.Location = new System.Drawing.Point(6, 425);
            this.pictureBoxOverall.Name = "pictureBoxOverall";
            this.pictureBoxOverall.Size = new System.Drawing.Size(42, 42);
            this.pictureBoxOverall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxOverall.TabIndex = 12;
            this.pictureBoxOverall.TabStop = false;
            // 
            // metroButtonLog
            // 
            this.metroButtonLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonLog.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButtonLog.Location = new System.Drawing.Point(430, 425);
            this.metroButtonLog.Name = "metroButtonLog";
            this.metroButtonLog.Size = new System.Drawing.Size(145, 42);
            this.metroButtonLog.TabIndex = 13;
            this.metroButtonLog.Text = "Log";
            this.metroButtonLog.UseCustomBackColor = true;
            this.metroButtonLog.UseSelectable = true;
            this.metroButtonLog.Visible = false;
            this.metroButtonLog.Click += new System.EventHandler(this.metroButtonLog_Click);
            // 
            // timer_Exit
            // 
            this.timer_Exit.Interval = 1000;
            this.timer_Exit.Tick += new System.EventHandler(this.timer_Exit_Tick);
            // 
            // CUserControlProgressRemote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CUserControlProgressRemote";
            this.metroPanelFullscreen.ResumeLayout(false);
            this.metroPanelFullscreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridProgressInformation)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExpand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOverall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorkerInstallation;
        private MetroFramework.Controls.MetroGrid metroGridProgressInformation;
        private MetroFramework.Controls.MetroProgressBar metroProgressBarSpinner;
        private MetroFramework.Controls.MetroTextBox metroTextBoxState;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBoxExpand;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.PictureBox pictureBoxOverall;
        private MetroFramework.Controls.MetroLabel metroLabelOverall;
        private System.Windows.Forms.Timer timer_Exit;
        private MetroFramework.Controls.MetroButton metroButtonStart;
        private MetroFramework.Controls.MetroButton metroButtonExit;
        private MetroFramework.Controls.MetroButton metroButtonLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnState;
        private System.Windows.Forms.DataGridViewImageColumn columnStateIcon;
    }
}
