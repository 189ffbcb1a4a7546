/*
 * Shows the remote devices as a grid, installs on them in parallel through a BackgroundWorker, and
 * updates the grid and a log from the progress reports. SetUserControlInit fills the side panel
 * and the pre-install grid. RunSetup starts the worker. DoWork starts one task per device whose
 * service is supported, and each task runs RunInstallationThread, which gives
 * CInstallationExecution the worker for its reports. ProgressChanged handles those reports on the
 * UI thread, and RunWorkerCompleted rebuilds the grid from the devices' success flags. The
 * progress handler sets m_sCurrentDeviceIP, which the row lookup reads. The tasks increment
 * m_iThreadsFinished atomically for the counter label, and m_iWaitLockBackgroundworkerThread is a
 * flag passed between WaitForInstallationErrorResult and HandleInstallationFailure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvmeFen
{
	public class CUserControlProgress : CBaseUserControl
	{
		/// <summary>
		/// Set by the start click; while true, SetUserControlUpdate no longer rebuilds the panel
		/// and grid. Only ResetUserControlValues clears it.
		/// </summary>
		private bool m_bInstallationStarted = false;

		/// <summary>
		/// Log lines appended by the progress handler and handed, as the same list, to the log
		/// dialog.
		/// </summary>
		private List<string> m_lLog = new List<string>();

		/// <summary>
		/// Holds 1 while WaitForInstallationErrorResult waits, and HandleInstallationFailure stores
		/// 0 to release it; it is a long so the Interlocked calls can use it.
		/// </summary>
		private long m_iWaitLockBackgroundworkerThread = 0L;

		/// <summary>
		/// Device string of the latest handled report; it is matched against the IP column to find
		/// the row that state icons and texts go to.
		/// </summary>
		private string m_sCurrentDeviceIP = "";

		/// <summary>
		/// Number of installation tasks that have ended, whether they succeeded or failed; tasks
		/// increment it with Interlocked and the UI reads it for the counter label.
		/// </summary>
		private int m_iThreadsFinished = 0;

		/// <summary>
		/// Stays null until the log button has been used, and UpdateTheLog skips the refresh while
		/// it is null.
		/// </summary>
		private DialogTextbox m_oLogDialog = null;

		/// <summary>
		/// Percentage argument for ReportProgress on failure reports; the ProgressChanged handler
		/// here reads only UserState, never the percentage.
		/// </summary>
		private const int c_iProgressFailure = 1;

		private const int c_iProgressOK = 0;

		private IContainer components = null;

		private BackgroundWorker backgroundWorkerInstallation;

		private MetroFramework.Controls.MetroProgressSpinner metroInstallationSpinner;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel Preference;

		private MetroFramework.Controls.MetroButton metroButtonStart;

		private MetroFramework.Controls.MetroLabel metroImageFileInfo;

		private MetroFramework.Controls.MetroLabel metroPreferenceInfo;

		private MetroFramework.Controls.MetroLabel metroImageFileName;

		private MetroFramework.Controls.MetroLabel metroImageFilePath;

		private MetroFramework.Controls.MetroLabel metroNetworkInfo;

		private MetroFramework.Controls.MetroLabel metroNetworkUserInfo;

		private MetroFramework.Controls.MetroLabel metroNetworkUserBox;

		private MetroFramework.Controls.MetroLabel metroNetworkPasswordInfo;

		private MetroFramework.Controls.MetroLabel metroNetworkPasswordBox;

		private MetroFramework.Controls.MetroLabel metroNetworkShareInfo;

		private MetroFramework.Controls.MetroLabel metroNetworkShareBox;

		private MetroFramework.Controls.MetroButton metroLogButton;

		private TableLayoutPanel tableLayoutPanel3;

		private MetroFramework.Controls.MetroLabel metroLabelProgressState;

		private MetroFramework.Controls.MetroProgressSpinner metroProgressSpinnerAuto;

		private Panel panel1;

		private TableLayoutPanel tableLayoutPanel2;

		private MetroFramework.Controls.MetroGrid metroGridProgressInformation;

		private Label label1;

		private DataGridViewImageColumn columnProgress;

		private DataGridViewTextBoxColumn columnIP;

		private DataGridViewTextBoxColumn columnDevice;

		private DataGridViewTextBoxColumn columnSerial;

		private DataGridViewTextBoxColumn columnState;

		/// <summary>
		/// Subscriptions go straight to the button's Click, so outside handlers run next to
		/// metroButtonStart_Click and keep firing after RunWorkerCompleted removes only the
		/// internal one.
		/// </summary>
		public event EventHandler StartButtonClicked
		{
			add
			{
				this.metroButtonStart.Click += value;
			}
			remove
			{
				this.metroButtonStart.Click -= value;
			}
		}

		/// <summary>
		/// Forwards to the worker's RunWorkerCompleted; the internal handler is attached in
		/// InitializeComponent first, so outside subscribers run after the grid has been rebuilt.
		/// </summary>
		public event RunWorkerCompletedEventHandler InstallationComplete
		{
			add
			{
				this.backgroundWorkerInstallation.RunWorkerCompleted += value;
			}
			remove
			{
				this.backgroundWorkerInstallation.RunWorkerCompleted -= value;
			}
		}

		public CUserControlProgress()
		{
			this.InitializeComponent();
			base.UsercontrolId = eTabPages.Progress;
			// The header alignment is set here, after InitializeComponent has created the columns.
			foreach (DataGridViewColumn column in this.metroGridProgressInformation.Columns)
			{
				column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
			}
		}

		/// <summary>
		/// Needs DataModelImageObject to be set, because every value shown comes from it; calling
		/// it again is harmless because the grid is cleared before the rows are added.
		/// </summary>
		public override void SetUserControlInit()
		{
			this.SetUserControlTheme();
			this.label1.Text = CLanguageString.Get(Strings.ApplicationNote);
			base.DialogTitle = CLanguageString.Get(Strings.Progress_Title);
			this.columnState.HeaderText = CLanguageString.Get(Strings.Progress_Table_Packagestate);
			this.metroButtonStart.Text = CLanguageString.Get(Strings.Progress_Startinstall);
			this.metroPreferenceInfo.Text = CLanguageString.Get(Strings.Welcome_Preference);
			this.metroImageFileInfo.Text = CLanguageString.Get(Strings.FileSelectNameInfo) + ":";
			this.metroImageFilePath.Text = base.DataModelImageObject.GetPathToImageFile();
			this.metroNetworkInfo.Text = CLanguageString.Get(Strings.Credentials);
			this.metroNetworkUserInfo.Text = CLanguageString.Get(Strings.FileSelectNetworkUser) + ":";
			this.metroNetworkUserBox.Text = base.DataModelImageObject.GetNetworkUserName();
			this.metroNetworkPasswordInfo.Text = CLanguageString.Get(Strings.FileSelectNetworkPassword) + ":";
			this.metroNetworkShareInfo.Text = CLanguageString.Get(Strings.FileSelectNetworkShare) + ":";
			this.metroNetworkShareBox.Text = base.DataModelImageObject.GetNetworkShare();
			this.metroLogButton.Text = CLanguageString.Get(Strings.Progress_ShowLog);
			this.metroLabelProgressState.Text = string.Empty;
			// The file name is the text after the last backslash: "C:\img\a.wim" gives "a.wim".
			// With no backslash, LastIndexOf returns -1, Remove(0, 0) removes nothing and the
			// whole path is shown. With one leading backslash only, the label keeps its earlier
			// text.
			string pathToImageFile = base.DataModelImageObject.GetPathToImageFile();
			if (pathToImageFile.LastIndexOf("\\") != 0)
			{
				this.metroImageFileName.Text = pathToImageFile.Remove(0, pathToImageFile.LastIndexOf("\\") + 1);
			}
			this.metroNetworkPasswordBox.Text = string.Empty;
			// Only the length of the password is shown, one asterisk per character: a
			// three-character password gives "***".
			for (int i = 0; i < base.DataModelImageObject.GetNetworkPassword().Length; i++)
			{
				this.metroNetworkPasswordBox.Text = this.metroNetworkPasswordBox.Text + "*";
			}
			// The credential block is shown when a user name or a share is set; a password on its
			// own does not make it visible.
			if (!string.IsNullOrEmpty(base.DataModelImageObject.GetNetworkUserName()) || !string.IsNullOrEmpty(base.DataModelImageObject.GetNetworkShare()))
			{
				this.metroNetworkInfo.Visible = true;
				this.metroNetworkUserInfo.Visible = true;
				this.metroNetworkUserBox.Visible = true;
				this.metroNetworkPasswordInfo.Visible = true;
				this.metroNetworkShareInfo.Visible = true;
				this.metroNetworkShareBox.Visible = true;
				this.metroNetworkPasswordBox.Visible = true;
			}
			else
			{
				this.metroNetworkInfo.Visible = false;
				this.metroNetworkUserInfo.Visible = false;
				this.metroNetworkUserBox.Visible = false;
				this.metroNetworkPasswordInfo.Visible = false;
				this.metroNetworkShareInfo.Visible = false;
				this.metroNetworkShareBox.Visible = false;
				this.metroNetworkPasswordBox.Visible = false;
			}
			// Clearing first stops repeated init calls from adding duplicate rows.
			this.metroGridProgressInformation.Rows.Clear();
			this.AddDevicesToGridBeforeInstallation();
			this.metroGridProgressInformation.ClearSelection();
		}

		public override void SetUserControlTheme()
		{
			this.metroInstallationSpinner.Theme = Properties.Settings.Default.MetroTheme;
			this.metroButtonStart.Theme = Properties.Settings.Default.MetroTheme;
			this.metroPanelFullscreen.Theme = Properties.Settings.Default.MetroTheme;
			this.metroGridProgressInformation.Theme = Properties.Settings.Default.MetroTheme;
			// The grid colours are applied through the helper both before and after the labels are
			// themed.
			CGuiHelper.SetDatagridColors(ref this.metroGridProgressInformation, true, false);
			this.metroButtonStart.Theme = Properties.Settings.Default.MetroTheme;
			this.metroPreferenceInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroImageFileInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroImageFilePath.Theme = Properties.Settings.Default.MetroTheme;
			this.metroImageFileName.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkUserInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkUserBox.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkPasswordInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkPasswordBox.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkShareInfo.Theme = Properties.Settings.Default.MetroTheme;
			this.metroNetworkShareBox.Theme = Properties.Settings.Default.MetroTheme;
			this.metroLogButton.Theme = Properties.Settings.Default.MetroTheme;
			this.metroProgressSpinnerAuto.Theme = Properties.Settings.Default.MetroTheme;
			this.metroLabelProgressState.Theme = Properties.Settings.Default.MetroTheme;
			CGuiHelper.SetDatagridColors(ref this.metroGridProgressInformation, true, false);
		}

		public override void SetUserControlDisabled()
		{
			this.metroButtonStart.Enabled = false;
		}

		public override void SetUserControlEnabled()
		{
			this.metroButtonStart.Enabled = true;
		}

		public override void SetUserControlUpdate()
		{
			if (!this.m_bInstallationStarted)
			{
				this.SetUserControlInit();
			}
		}

		public void ResetUserControlValues()
		{
			this.m_bInstallationStarted = false;
			this.m_lLog.Clear();
		}

		/// <summary>
		/// Adds one row per device in list order, and AddReportToGridDuringInstallation relies on
		/// that order. The cell order is icon, IP, name, serial, state, the same as the column
		/// order set in InitializeComponent. Devices without the service get the skipped icon and
		/// text in place of the waiting ones.
		/// </summary>
		public void AddDevicesToGridBeforeInstallation()
		{
			foreach (stRemoteDevice oRemoteDevice in base.DataModelImageObject.GetListRemoteDevices())
			{
				string sState = CLanguageString.Get(Strings.Remote_Progress_Online);
				Bitmap bmpState = AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateWait);
				if (!oRemoteDevice.bIsServiceSupported)
				{
					bmpState = AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateSkipped);
					sState = CLanguageString.Get(Strings.ServiceNotSupported);
				}
				this.metroGridProgressInformation.Rows.Add(new object[] { bmpState, oRemoteDevice.deviceIP.ToString(), oRemoteDevice.sDevicename, oRemoteDevice.sDeviceSerial, sState });
			}
		}

		/// <summary>
		/// Assumes grid rows are in the same order as the device list, as
		/// AddDevicesToGridBeforeInstallation builds them. Row iRow pairs with the iRow-th device.
		/// Cell 4 is the state column.
		/// </summary>
		public void AddReportToGridDuringInstallation(CInstallationReportItem oReportDevice)
		{
			int iRow = 0;
			foreach (stRemoteDevice oRemoteDevice in base.DataModelImageObject.GetListRemoteDevices())
			{
				// A report matches by comparing the device IP text with the report's device
				// string; every device that matches has its row's state cell overwritten.
				if (oRemoteDevice.deviceIP.ToString().Equals(oReportDevice.m_sDevice))
				{
					this.metroGridProgressInformation.Rows[iRow].Cells[4].Value = oReportDevice.m_sText;
				}
				iRow++;
			}
		}

		/// <summary>
		/// Rebuilds all rows from each device's bSuccesInstallation flag. This method only ever
		/// sets AreAllInstallationsSuccesfullyClosed to false, never back to true.
		/// </summary>
		public void AddDevicesToGridAfterInstallation()
		{
			this.metroGridProgressInformation.Rows.Clear();
			foreach (stRemoteDevice oRemoteDevice in base.DataModelImageObject.GetListRemoteDevices())
			{
				string sState = (oRemoteDevice.bSuccesInstallation ? CLanguageString.Get(Strings.SuccessMsg) : CLanguageString.Get(Strings.FailMsg));
				Bitmap bmpState = (oRemoteDevice.bSuccesInstallation ? AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Success) : AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Failed));
				// The flag is cleared before the unsupported check, so a skipped device without a
				// success flag also clears it even though its row shows as skipped.
				if (!oRemoteDevice.bSuccesInstallation)
				{
					base.DataModelImageObject.AreAllInstallationsSuccesfullyClosed = false;
				}
				if (!oRemoteDevice.bIsServiceSupported)
				{
					bmpState = AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateSkipped);
					sState = CLanguageString.Get(Strings.ServiceNotSupported);
				}
				this.metroGridProgressInformation.Rows.Add(new object[] { bmpState, oRemoteDevice.deviceIP.ToString(), oRemoteDevice.sDevicename, oRemoteDevice.sDeviceSerial, sState });
			}
			this.metroGridProgressInformation.ClearSelection();
		}

		/// <summary>
		/// Scans every row, selecting each one whose IP cell equals m_sCurrentDeviceIP, and returns
		/// the index of the last match. With no match it clears the selection and returns -1. Cell
		/// 1 must hold a value, since ToString is called on it.
		/// </summary>
		private int GetCurrentDeviceRowAndSelect()
		{
			int index = -1;
			foreach (DataGridViewRow row in this.metroGridProgressInformation.Rows)
			{
				if (row.Cells[1].Value.ToString() != this.m_sCurrentDeviceIP)
				{
					continue;
				}
				row.Selected = true;
				index = row.Index;
			}
			if (index == -1)
			{
				this.metroGridProgressInformation.ClearSelection();
			}
			return index;
		}

		/// <summary>
		/// The row is looked up again for the write. If no row matches, the icon is dropped.
		/// </summary>
		private void SetStateIcon(Bitmap bmp)
		{
			if (this.GetCurrentDeviceRowAndSelect() < 0)
			{
				return;
			}
			this.metroGridProgressInformation.Rows[this.GetCurrentDeviceRowAndSelect()].Cells["columnProgress"].Value = bmp;
		}

		private void SetStateText(string sText)
		{
			if (this.GetCurrentDeviceRowAndSelect() < 0)
			{
				return;
			}
			this.metroGridProgressInformation.Rows[this.GetCurrentDeviceRowAndSelect()].Cells["columnState"].Value = sText;
		}

		/// <summary>
		/// Both RemoteConnectionLost and RemoteConnecting show the disconnected icon. Any state not
		/// listed leaves the current icon in place.
		/// </summary>
		private void SetStateIconFromReport(CInstallationReportItem oReport)
		{
			switch (oReport.m_eInstallationState)
			{
				case eInstallationState.RemoteConnectionLost:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateDisconnected));
					return;
				}
				case eInstallationState.UninstallingComponents:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateUninstall));
					return;
				}
				case eInstallationState.RemoteConnecting:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateDisconnected));
					return;
				}
				case eInstallationState.InstallingComponents:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.RemoteStateInstall));
					return;
				}
				case eInstallationState.InstallationError:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Failed));
					return;
				}
				case eInstallationState.InstallationFinished:
				{
					this.SetStateIcon(AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Success));
					return;
				}
				default:
				{
					return;
				}
			}
		}

		/// <summary>
		/// Must run on the UI thread; RunWorkerAsync throws InvalidOperationException if the worker
		/// is already busy. The label's denominator counts all devices, including those DoWork
		/// skips, so with three devices of which one is unsupported the count ends at 2 of 3.
		/// </summary>
		public void RunSetup()
		{
			this.m_iThreadsFinished = 0;
			this.backgroundWorkerInstallation.RunWorkerAsync();
			this.backgroundWorkerInstallation.WorkerReportsProgress = true;
			this.metroButtonStart.Enabled = false;
			this.metroProgressSpinnerAuto.Visible = true;
			this.metroLabelProgressState.Visible = true;
			this.metroLabelProgressState.Text = string.Format(CLanguageString.Get(Strings.Progress_Progress), this.m_iThreadsFinished, base.DataModelImageObject.GetCountOfRemoteDevices());
		}

		/// <summary>
		/// Runs on a thread-pool task started by DoWork. After a successful Run, only the first
		/// device with this IP is marked successful.
		/// </summary>
		public void RunInstallationThread(string sIpAdr)
		{
			try
			{
				CInstallationExecution oInstallationExecution = new CInstallationExecution(sIpAdr, eInstallationType.InstallStandard, base.DataModelImageObject);
				oInstallationExecution.SetLoggingBackgroundworker(this.backgroundWorkerInstallation);
				if (oInstallationExecution.Run())
				{
					foreach (stRemoteDevice oRemoteDevice in base.DataModelImageObject.GetListRemoteDevices())
					{
						if (oRemoteDevice.deviceIP.ToString() != sIpAdr)
						{
							continue;
						}
						oRemoteDevice.bSuccesInstallation = true;
						break;
					}
				}
			}
			catch (Exception exception)
			{
				// This failure report carries a plain string as UserState, so the progress handler
				// takes its no-report branch and shows the connection-lost message box. The
				// exception text goes to the logger only.
				this.backgroundWorkerInstallation.ReportProgress(c_iProgressFailure, string.Format(CLanguageString.Get(Strings.Remote_Progress_Installation_Failure), sIpAdr, ""));
				string sMessage = CLanguageString.Get(Strings.PrefixError) + Environment.NewLine + exception.Message;
				AlveFen.CLogger.LogMessage(AlveFen.CLogger.ELogSeverity.Critical, sMessage);
			}
			Thread.Sleep(1);
			// Reached after both success and failure, so the counter counts failed devices as
			// well.
			Interlocked.Increment(ref this.m_iThreadsFinished);
		}

		/// <summary>
		/// Runs on the UI thread from the progress handler. If the current row index is below the
		/// device count, a row at or past the last index (for example row 2 of 3) gets an OK box
		/// and an earlier row (row 0 of 3) gets a Yes/No box with the continue text. An index of -1
		/// also takes one of these two boxes, chosen the same way. Any other index gets the generic
		/// failure box. The wait flag is released last in every case.
		/// </summary>
		private void HandleInstallationFailure()
		{
			if (this.GetCurrentDeviceRowAndSelect() < this.DataModelImageObject.GetListRemoteDevices().Count)
			{
				string sCurrentDevice = string.Format(CLanguageString.Get(Strings.Remote_Progress_Error_InstFailedOnDevice), this.m_sCurrentDeviceIP);
				if (this.GetCurrentDeviceRowAndSelect() >= this.DataModelImageObject.GetListRemoteDevices().Count - 1)
				{
					MetroFramework.MetroMessageBox.Show(this, sCurrentDevice, CLanguageString.Get(Strings.Messagebox_Fatal), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MetroFramework.MetroMessageBox.Show(this, string.Concat(sCurrentDevice, " ", CLanguageString.Get(Strings.Remote_Progress_Error_Continue)), CLanguageString.Get(Strings.Messagebox_Fatal), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MetroFramework.MetroMessageBox.Show(this, CLanguageString.Get(Strings.Remote_Progress_Error_Failed), CLanguageString.Get(Strings.Messagebox_Fatal), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Interlocked.Exchange(ref this.m_iWaitLockBackgroundworkerThread, 0L);
		}

		/// <summary>
		/// Sets the flag, sends a failure report, then checks the flag every 10 ms. CompareExchange
		/// with 0 and 0 only reads the value atomically. The loop ends only after
		/// HandleInstallationFailure has stored 0.
		/// </summary>
		private void WaitForInstallationErrorResult(string sIp, string sDevicename)
		{
			Interlocked.Exchange(ref this.m_iWaitLockBackgroundworkerThread, 1L);
			this.backgroundWorkerInstallation.ReportProgress(c_iProgressFailure, string.Format(CLanguageString.Get(Strings.Remote_Progress_Installation_Failure), sIp, sDevicename));
			while (Interlocked.CompareExchange(ref this.m_iWaitLockBackgroundworkerThread, 0L, 0L) != 0)
			{
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// The task array is sized by the number of devices with a supported service and filled
		/// only for those devices, so the two counts must agree. Since C# 5 each foreach pass
		/// captures its own oRemoteDevice, so every task gets its own device. e.Result is always
		/// true.
		/// </summary>
		private void backgroundWorkerInstallation_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = true;
			int countOfRemoteDevicesWithValidService = this.DataModelImageObject.GetCountOfRemoteDevicesWithValidService();
			Task[] oTasks = new Task[countOfRemoteDevicesWithValidService];
			int iTask = 0;
			foreach (stRemoteDevice oRemoteDevice in this.DataModelImageObject.GetListRemoteDevices())
			{
				if (!oRemoteDevice.bIsServiceSupported)
				{
					continue;
				}
				oTasks[iTask] = Task.Factory.StartNew(() => this.RunInstallationThread(oRemoteDevice.deviceIP.ToString()));
				iTask++;
			}
			bool bThreadsFinished = false;
			// Checks once per second for at most 1200 checks, about 20 minutes. After that DoWork
			// returns even if tasks are still running, and RunWorkerCompleted fires anyway.
			int iMaxPolls = 1200;
			int iPolls = 0;
			do
			{
				bThreadsFinished = true;
				// Stops at the first task that is not complete, so one unfinished task is enough
				// to go on waiting.
				for (int i = 0; i < countOfRemoteDevicesWithValidService && bThreadsFinished; i++)
				{
					bThreadsFinished = oTasks[i].IsCompleted;
				}
				if (!bThreadsFinished)
				{
					Thread.Sleep(1000);
					iPolls++;
				}
			}
			while (!bThreadsFinished && iPolls < iMaxPolls);
		}

		/// <summary>
		/// Runs on the UI thread. The counter label is refreshed on every report. The state is
		/// matched by its enum name: transfer-state reports only update the row's state cell, with
		/// no log line. Aborting reports are logged with a connection-lost suffix. All others are
		/// logged normally, and a critical error in either of the last two cases opens the failure
		/// dialog.
		/// </summary>
		private void backgroundWorkerInstallation_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.metroLabelProgressState.Text = string.Format(CLanguageString.Get(Strings.Progress_Progress), this.m_iThreadsFinished, base.DataModelImageObject.GetCountOfRemoteDevices());
			CInstallationReportItem oReport = e.UserState as CInstallationReportItem;
			if (oReport != null && oReport.m_eInstallationState.ToString() == "ReportingTransferState")
			{
				this.AddReportToGridDuringInstallation(oReport);
				return;
			}
			if (oReport != null && oReport.m_eInstallationState.ToString() == "AbortingInstallation")
			{
				this.AddReportToGridDuringInstallation(oReport);
				this.m_sCurrentDeviceIP = oReport.m_sDevice;
				// A log line is "(HH:mm:ss) " followed by the device, then " Component:" and the
				// component name if there is one, then a space and the text.
				string[] saLogLine = new string[] { "(", DateTime.Now.ToString("HH:mm:ss"), ") ", oReport.m_sDevice, (!string.IsNullOrEmpty(oReport.m_sComponent) ? string.Concat(" Component:", oReport.m_sComponent) : ""), " ", oReport.m_sText };
				this.m_lLog.Add(string.Concat(string.Concat(saLogLine), ". ", CLanguageString.Get(Strings.ConnectionLostMsg)));
				this.UpdateTheLog();
				this.SetStateIconFromReport(oReport);
				if (oReport.m_bCriticalError)
				{
					this.SetStateText(oReport.m_sText);
					this.HandleInstallationFailure();
					return;
				}
			}
			else
			{
				if (oReport != null)
				{
					this.m_sCurrentDeviceIP = oReport.m_sDevice;
					string[] saLogLine = new string[] { "(", DateTime.Now.ToString("HH:mm:ss"), ") ", oReport.m_sDevice, (!string.IsNullOrEmpty(oReport.m_sComponent) ? string.Concat(" Component:", oReport.m_sComponent) : ""), " ", oReport.m_sText };
					this.m_lLog.Add(string.Concat(saLogLine));
					this.UpdateTheLog();
					this.SetStateIconFromReport(oReport);
					if (oReport.m_bCriticalError)
					{
						this.SetStateText(oReport.m_sText);
						this.HandleInstallationFailure();
						return;
					}
					// A non-critical report changes the state text only for a lost connection, a
					// new component or a finished installation; other states change at most the
					// icon.
					if (oReport.m_eInstallationState == eInstallationState.RemoteConnectionLost)
					{
						this.SetStateText(CLanguageString.Get(Strings.Remote_Progress_Update_Connectionloss_State));
						return;
					}
					if (oReport.m_eInstallationState == eInstallationState.RemoteStartingNewComponent)
					{
						this.SetStateText(oReport.m_sText);
						return;
					}
					else if (oReport.m_eInstallationState == eInstallationState.InstallationFinished)
					{
						this.SetStateText(oReport.m_sText);
						return;
					}
				}
				else
				{
					// Reached whenever UserState is not a CInstallationReportItem, including the
					// string sent by RunInstallationThread on an exception.
					CGuiHelper.ShowErrorMessagebox(this, CLanguageString.Get(Strings.ConnectionLost), false);
					return;
				}
			}
		}

		/// <summary>
		/// The button now reads as exit, and the internal click handler is removed, so a later
		/// click no longer sets m_bInstallationStarted.
		/// </summary>
		private void backgroundWorkerInstallation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.metroInstallationSpinner.Visible = false;
			this.AddDevicesToGridAfterInstallation();
			this.metroProgressSpinnerAuto.Visible = false;
			this.metroLabelProgressState.Text = CLanguageString.Get(Strings.Progress_Finished);
			this.metroButtonStart.Enabled = true;
			this.metroButtonStart.Text = CLanguageString.Get(Strings.Progress_Exit);
			this.metroButtonStart.Click -= new EventHandler(this.metroButtonStart_Click);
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
		/// The order of the grid columns set here fixes the cell indices 0 to 4 that the other
		/// methods use, and the names columnProgress and columnState are looked up by string.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CUserControlProgress));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.backgroundWorkerInstallation = new BackgroundWorker();
			this.metroInstallationSpinner = new MetroFramework.Controls.MetroProgressSpinner();
			this.panel1 = new Panel();
			this.Preference = new TableLayoutPanel();
			this.metroButtonStart = new MetroFramework.Controls.MetroButton();
			this.metroImageFileInfo = new MetroFramework.Controls.MetroLabel();
			this.metroPreferenceInfo = new MetroFramework.Controls.MetroLabel();
			this.metroImageFileName = new MetroFramework.Controls.MetroLabel();
			this.metroImageFilePath = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkInfo = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkUserInfo = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkUserBox = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkPasswordInfo = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkPasswordBox = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkShareInfo = new MetroFramework.Controls.MetroLabel();
			this.metroNetworkShareBox = new MetroFramework.Controls.MetroLabel();
			this.metroLogButton = new MetroFramework.Controls.MetroButton();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.metroLabelProgressState = new MetroFramework.Controls.MetroLabel();
			this.metroProgressSpinnerAuto = new MetroFramework.Controls.MetroProgressSpinner();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.label1 = new Label();
			this.metroGridProgressInformation = new MetroFramework.Controls.MetroGrid();
			this.columnProgress = new DataGridViewImageColumn();
			this.columnIP = new DataGridViewTextBoxColumn();
			this.columnDevice = new DataGridViewTextBoxColumn();
			this.columnSerial = new DataGridViewTextBoxColumn();
			this.columnState = new DataGridViewTextBoxColumn();
			this.metroPanelFullscreen.SuspendLayout();
			this.Preference.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)this.metroGridProgressInformation).BeginInit();
			base.SuspendLayout();
			this.metroPanelFullscreen.Controls.Add(this.tableLayoutPanel1);
			this.metroPanelFullscreen.Controls.Add(this.metroInstallationSpinner);
			this.metroPanelFullscreen.HorizontalScrollbarBarColor = false;
			this.metroPanelFullscreen.Size = new System.Drawing.Size(732, 473);
			this.metroPanelFullscreen.Style = MetroFramework.MetroColorStyle.Lime;
			this.metroPanelFullscreen.UseStyleColors = true;
			this.backgroundWorkerInstallation.WorkerReportsProgress = true;
			this.backgroundWorkerInstallation.DoWork += new DoWorkEventHandler(this.backgroundWorkerInstallation_DoWork);
			this.backgroundWorkerInstallation.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorkerInstallation_ProgressChanged);
			this.backgroundWorkerInstallation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerInstallation_RunWorkerCompleted);
			this.metroInstallationSpinner.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.metroInstallationSpinner.BackColor = Color.FromArgb(25, 25, 50);
			this.metroInstallationSpinner.Location = new System.Drawing.Point(702, 4);
			this.metroInstallationSpinner.Maximum = 100;
			this.metroInstallationSpinner.Name = "metroInstallationSpinner";
			this.metroInstallationSpinner.Size = new System.Drawing.Size(25, 25);
			this.metroInstallationSpinner.Style = MetroFramework.MetroColorStyle.Blue;
			this.metroInstallationSpinner.TabIndex = 4;
			this.metroInstallationSpinner.UseSelectable = true;
			this.metroInstallationSpinner.Value = 80;
			this.metroInstallationSpinner.Visible = false;
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Location = new System.Drawing.Point(553, 1);
			this.panel1.Margin = new System.Windows.Forms.Padding(1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1, 468);
			this.panel1.TabIndex = 5;
			this.Preference.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Preference.ColumnCount = 1;
			this.Preference.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.Preference.Controls.Add(this.metroButtonStart, 0, 18);
			this.Preference.Controls.Add(this.metroImageFileInfo, 0, 2);
			this.Preference.Controls.Add(this.metroPreferenceInfo, 0, 0);
			this.Preference.Controls.Add(this.metroImageFileName, 0, 4);
			this.Preference.Controls.Add(this.metroImageFilePath, 0, 5);
			this.Preference.Controls.Add(this.metroNetworkInfo, 0, 7);
			this.Preference.Controls.Add(this.metroNetworkUserInfo, 0, 9);
			this.Preference.Controls.Add(this.metroNetworkUserBox, 0, 10);
			this.Preference.Controls.Add(this.metroNetworkPasswordInfo, 0, 11);
			this.Preference.Controls.Add(this.metroNetworkPasswordBox, 0, 12);
			this.Preference.Controls.Add(this.metroNetworkShareInfo, 0, 13);
			this.Preference.Controls.Add(this.metroNetworkShareBox, 0, 14);
			this.Preference.Controls.Add(this.metroLogButton, 0, 17);
			this.Preference.Controls.Add(this.tableLayoutPanel3, 0, 16);
			this.Preference.Location = new System.Drawing.Point(555, 0);
			this.Preference.Margin = new System.Windows.Forms.Padding(0);
			this.Preference.Name = "Preference";
			this.Preference.RowCount = 19;
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.Preference.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.Preference.Size = new System.Drawing.Size(175, 470);
			this.Preference.TabIndex = 4;
			this.metroButtonStart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.metroButtonStart.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.metroButtonStart.Location = new System.Drawing.Point(3, 433);
			this.metroButtonStart.Name = "metroButtonStart";
			this.metroButtonStart.Size = new System.Drawing.Size(169, 34);
			this.metroButtonStart.TabIndex = 0;
			this.metroButtonStart.Text = "Start Installation";
			this.metroButtonStart.UseSelectable = true;
			this.metroButtonStart.UseVisualStyleBackColor = true;
			this.metroButtonStart.Click += new EventHandler(this.metroButtonStart_Click);
			this.metroImageFileInfo.AutoSize = true;
			this.metroImageFileInfo.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroImageFileInfo.Location = new System.Drawing.Point(3, 50);
			this.metroImageFileInfo.Name = "metroImageFileInfo";
			this.metroImageFileInfo.Size = new System.Drawing.Size(84, 19);
			this.metroImageFileInfo.TabIndex = 1;
			this.metroImageFileInfo.Text = "Image-File:";
			this.metroPreferenceInfo.AutoSize = true;
			this.metroPreferenceInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroPreferenceInfo.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroPreferenceInfo.Location = new System.Drawing.Point(3, 0);
			this.metroPreferenceInfo.Name = "metroPreferenceInfo";
			this.metroPreferenceInfo.Size = new System.Drawing.Size(104, 25);
			this.metroPreferenceInfo.TabIndex = 2;
			this.metroPreferenceInfo.Text = "Preference";
			this.metroImageFileName.AutoSize = true;
			this.metroImageFileName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroImageFileName.Location = new System.Drawing.Point(3, 79);
			this.metroImageFileName.Name = "metroImageFileName ";
			this.metroImageFileName.Size = new System.Drawing.Size(67, 19);
			this.metroImageFileName.TabIndex = 3;
			this.metroImageFileName.Text = "Filename ";
			this.metroImageFilePath.AutoSize = true;
			this.metroImageFilePath.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroImageFilePath.Location = new System.Drawing.Point(3, 103);
			this.metroImageFilePath.Name = "metroImageFilePath";
			this.metroImageFilePath.Size = new System.Drawing.Size(57, 19);
			this.metroImageFilePath.TabIndex = 4;
			this.metroImageFilePath.Text = "Filepath";
			this.metroNetworkInfo.AutoSize = true;
			this.metroNetworkInfo.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			this.metroNetworkInfo.Location = new System.Drawing.Point(3, 151);
			this.metroNetworkInfo.Name = "metroNetworkInfo";
			this.metroNetworkInfo.Size = new System.Drawing.Size(143, 19);
			this.metroNetworkInfo.TabIndex = 5;
			this.metroNetworkInfo.Text = "Network Login Data";
			this.metroNetworkUserInfo.AutoSize = true;
			this.metroNetworkUserInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkUserInfo.Location = new System.Drawing.Point(3, 180);
			this.metroNetworkUserInfo.Name = "metroNetworkUserInfo";
			this.metroNetworkUserInfo.Size = new System.Drawing.Size(74, 19);
			this.metroNetworkUserInfo.TabIndex = 6;
			this.metroNetworkUserInfo.Text = "Username:";
			this.metroNetworkUserBox.AutoSize = true;
			this.metroNetworkUserBox.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkUserBox.Location = new System.Drawing.Point(3, 204);
			this.metroNetworkUserBox.Name = "metroNetworkUserBox";
			this.metroNetworkUserBox.Size = new System.Drawing.Size(74, 19);
			this.metroNetworkUserBox.TabIndex = 7;
			this.metroNetworkUserBox.Text = "Username:";
			this.metroNetworkPasswordInfo.AutoSize = true;
			this.metroNetworkPasswordInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkPasswordInfo.Location = new System.Drawing.Point(3, 228);
			this.metroNetworkPasswordInfo.Name = "metroNetworkPasswordInfo ";
			this.metroNetworkPasswordInfo.Size = new System.Drawing.Size(70, 19);
			this.metroNetworkPasswordInfo.TabIndex = 8;
			this.metroNetworkPasswordInfo.Text = "Password:";
			this.metroNetworkPasswordBox.AutoSize = true;
			this.metroNetworkPasswordBox.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkPasswordBox.Location = new System.Drawing.Point(3, 252);
			this.metroNetworkPasswordBox.Name = "metroNetworkPasswordBox";
			this.metroNetworkPasswordBox.Size = new System.Drawing.Size(67, 19);
			this.metroNetworkPasswordBox.TabIndex = 9;
			this.metroNetworkPasswordBox.Text = "Password";
			this.metroNetworkShareInfo.AutoSize = true;
			this.metroNetworkShareInfo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkShareInfo.Location = new System.Drawing.Point(3, 276);
			this.metroNetworkShareInfo.Name = "metroNetworkShareInfo";
			this.metroNetworkShareInfo.Size = new System.Drawing.Size(97, 19);
			this.metroNetworkShareInfo.TabIndex = 10;
			this.metroNetworkShareInfo.Text = "Networkshare:";
			this.metroNetworkShareBox.AutoSize = true;
			this.metroNetworkShareBox.FontWeight = MetroFramework.MetroLabelWeight.Regular;
			this.metroNetworkShareBox.Location = new System.Drawing.Point(3, 300);
			this.metroNetworkShareBox.Name = "metroNetworkShareBox";
			this.metroNetworkShareBox.Size = new System.Drawing.Size(94, 19);
			this.metroNetworkShareBox.TabIndex = 11;
			this.metroNetworkShareBox.Text = "Networkshare";
			this.metroLogButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.metroLogButton.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.metroLogButton.Location = new System.Drawing.Point(3, 393);
			this.metroLogButton.Name = "metroLogButton";
			this.metroLogButton.Size = new System.Drawing.Size(169, 34);
			this.metroLogButton.TabIndex = 12;
			this.metroLogButton.Text = "Show Log";
			this.metroLogButton.UseSelectable = true;
			this.metroLogButton.UseVisualStyleBackColor = true;
			this.metroLogButton.Click += new EventHandler(this.metroLogButton_Click);
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel3.Controls.Add(this.metroLabelProgressState, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.metroProgressSpinnerAuto, 1, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 353);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(163, 34);
			this.tableLayoutPanel3.TabIndex = 13;
			this.metroLabelProgressState.AutoSize = true;
			this.metroLabelProgressState.Dock = DockStyle.Left;
			this.metroLabelProgressState.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabelProgressState.Location = new System.Drawing.Point(3, 154);
			this.metroLabelProgressState.Name = "metroLabelProgressState";
			this.metroLabelProgressState.Size = new System.Drawing.Size(33, 40);
			this.metroLabelProgressState.TabIndex = 8;
			this.metroLabelProgressState.TextAlign = ContentAlignment.MiddleLeft;
			this.metroLabelProgressState.Visible = false;
			this.metroProgressSpinnerAuto.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.metroProgressSpinnerAuto.BackColor = Color.FromArgb(25, 25, 50);
			this.metroProgressSpinnerAuto.Location = new System.Drawing.Point(3, 197);
			this.metroProgressSpinnerAuto.Maximum = 100;
			this.metroProgressSpinnerAuto.MaximumSize = new System.Drawing.Size(25, 25);
			this.metroProgressSpinnerAuto.MinimumSize = new System.Drawing.Size(25, 25);
			this.metroProgressSpinnerAuto.Name = "metroProgressSpinnerAuto";
			this.metroProgressSpinnerAuto.Size = new System.Drawing.Size(25, 25);
			this.metroProgressSpinnerAuto.Style = MetroFramework.MetroColorStyle.Orange;
			this.metroProgressSpinnerAuto.TabIndex = 7;
			this.metroProgressSpinnerAuto.UseSelectable = true;
			this.metroProgressSpinnerAuto.Value = 80;
			this.metroProgressSpinnerAuto.Visible = false;
			this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
			this.tableLayoutPanel1.Controls.Add(this.Preference, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(730, 470);
			this.tableLayoutPanel1.TabIndex = 6;
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.metroGridProgressInformation, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 90f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(546, 462);
			this.tableLayoutPanel2.TabIndex = 6;
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.White;
			this.label1.Location = new System.Drawing.Point(3, 416);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(538, 39);
			this.label1.TabIndex = 5;
			this.label1.Text = componentResourceManager.GetString("label1.Text");
			this.metroGridProgressInformation.AllowUserToAddRows = false;
			this.metroGridProgressInformation.AllowUserToDeleteRows = false;
			this.metroGridProgressInformation.AllowUserToResizeRows = false;
			this.metroGridProgressInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.metroGridProgressInformation.BackgroundColor = Color.FromArgb(0, 102, 153);
			this.metroGridProgressInformation.BorderStyle = BorderStyle.None;
			this.metroGridProgressInformation.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
			this.metroGridProgressInformation.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle.BackColor = Color.FromArgb(0, 102, 153);
			dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(236, 236, 236);
			dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.metroGridProgressInformation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.metroGridProgressInformation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.metroGridProgressInformation.Columns.AddRange(new DataGridViewColumn[] { this.columnProgress, this.columnIP, this.columnDevice, this.columnSerial, this.columnState });
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 102, 153);
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = Color.FromArgb(25, 25, 50);
			dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(236, 236, 236);
			dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			this.metroGridProgressInformation.DefaultCellStyle = dataGridViewCellStyle1;
			this.metroGridProgressInformation.Enabled = false;
			this.metroGridProgressInformation.EnableHeadersVisualStyles = false;
			this.metroGridProgressInformation.GridColor = Color.FromArgb(25, 25, 50);
			this.metroGridProgressInformation.Location = new System.Drawing.Point(3, 3);
			this.metroGridProgressInformation.Name = "metroGridProgressInformation";
			this.metroGridProgressInformation.ReadOnly = true;
			this.metroGridProgressInformation.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = Color.FromArgb(51, 204, 255);
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(236, 236, 236);
			dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.metroGridProgressInformation.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.metroGridProgressInformation.RowHeadersVisible = false;
			this.metroGridProgressInformation.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.SelectionBackColor = Color.SaddleBrown;
			dataGridViewCellStyle3.SelectionForeColor = Color.Maroon;
			this.metroGridProgressInformation.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.metroGridProgressInformation.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.metroGridProgressInformation.RowTemplate.Height = 25;
			this.metroGridProgressInformation.RowTemplate.Resizable = DataGridViewTriState.True;
			this.metroGridProgressInformation.ScrollBars = ScrollBars.Vertical;
			this.metroGridProgressInformation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.metroGridProgressInformation.Size = new System.Drawing.Size(540, 410);
			this.metroGridProgressInformation.TabIndex = 4;
			this.columnProgress.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.columnProgress.FillWeight = 1f;
			this.columnProgress.HeaderText = "";
			this.columnProgress.ImageLayout = DataGridViewImageCellLayout.Zoom;
			this.columnProgress.MinimumWidth = 44;
			this.columnProgress.Name = "columnProgress";
			this.columnProgress.ReadOnly = true;
			this.columnProgress.Width = 44;
			this.columnIP.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnIP.HeaderText = "IP";
			this.columnIP.MinimumWidth = 50;
			this.columnIP.Name = "columnIP";
			this.columnIP.ReadOnly = true;
			this.columnDevice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnDevice.HeaderText = "Devicename";
			this.columnDevice.MinimumWidth = 50;
			this.columnDevice.Name = "columnDevice";
			this.columnDevice.ReadOnly = true;
			this.columnSerial.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnSerial.HeaderText = "Serial";
			this.columnSerial.MinimumWidth = 50;
			this.columnSerial.Name = "columnSerial";
			this.columnSerial.ReadOnly = true;
			this.columnState.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnState.HeaderText = "State";
			this.columnState.MinimumWidth = 50;
			this.columnState.Name = "columnState";
			this.columnState.ReadOnly = true;
			this.columnState.Resizable = DataGridViewTriState.False;
			this.columnState.SortMode = DataGridViewColumnSortMode.NotSortable;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.BackColor = Color.Transparent;
			base.Name = "CUserControlProgress";
			this.metroPanelFullscreen.ResumeLayout(false);
			this.Preference.ResumeLayout(false);
			this.Preference.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((ISupportInitialize)this.metroGridProgressInformation).EndInit();
			base.ResumeLayout(false);
		}

		private void metroButtonStart_Click(object sender, EventArgs e)
		{
			this.m_bInstallationStarted = true;
		}

		private void metroButtonStart_Reboot(object sender, EventArgs e)
		{
			CFileExecuter.RebootSystem();
		}

		private void metroButtonStart_CloseApp(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void metroLogButton_Click(object sender, EventArgs e)
		{
			// The dialog is shown on a thread-pool task so the control's UI thread is not blocked
			// while it is open.
			Task.Factory.StartNew(new Action(this.ShowDialogRun));
		}

		private void ShowDialogRun()
		{
			// Each click creates a new dialog that replaces the reference held before, so only the
			// newest dialog is refreshed by UpdateTheLog.
			this.m_oLogDialog = new DialogTextbox();
			this.m_oLogDialog.ShowLogDialog(this.m_lLog);
		}

		private void UpdateTheLog()
		{
			// Invoke runs the refresh on the control's thread and blocks until it finishes; the
			// handlers here call this method from the UI thread, where Invoke runs the delegate
			// directly.
			base.Invoke(new Action(() => {
				if (this.m_oLogDialog != null)
				{
					this.m_oLogDialog.UpdateTextBox(this.m_lLog);
				}
			}));
		}
	}
}
