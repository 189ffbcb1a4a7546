/*
 * Finds devices by probing network addresses, stores the ones that answer in the shared data model
 * and rebuilds the grid from that model. The Scan button checks a three-part subnet and hands it
 * to a background worker that probes hosts 1 to 254. When the scan completes, the model's device
 * list is replaced, the grid is rebuilt and DeviceSelected is raised. Add probes a single address
 * and appends it, and Refresh probes every device in the model again with the current share login.
 * Each row's Tag holds its device and each check cell holds a MetroCheckBox; FillGrid carries the
 * check marks over by IP address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EvmeFen
{
	/// <summary>
	/// Second page of the wizard: finds the devices of a subnet (or one device by its address),
	/// lists them and lets the user select the ones to install on.
	/// </summary>
	public class CUserControlRemote : CBaseUserControl
	{
		/// <summary> connect timeout of one probe in milliseconds </summary>
		private const int c_iProbeTimeout = 1000;

		private IContainer components = null;

		/// <summary>
		/// Runs the subnet scan off the UI thread; its DoWork and RunWorkerCompleted handlers are
		/// wired in InitializeComponent.
		/// </summary>
		private BackgroundWorker backgroundWorkerScan;

		private MetroFramework.Controls.MetroLabel metroLabelSubnet;

		private MetroFramework.Controls.MetroTextBox metroTextBoxSubnet;

		private MetroFramework.Controls.MetroButton metroButtonScan;

		private MetroFramework.Controls.MetroLabel metroLabelAddDevice;

		private MetroFramework.Controls.MetroTextBox metroTextBoxAddress;

		private MetroFramework.Controls.MetroButton metroButtonAdd;

		private MetroFramework.Controls.MetroButton metroButtonRefresh;

		private MetroFramework.Controls.MetroLabel metroLabelScanState;

		private MetroFramework.Controls.MetroGrid metroGridDevices;

		/// <summary>
		/// The cell values of this column are MetroCheckBox objects, which FillGrid creates and
		/// which selection and select-all read back.
		/// </summary>
		private CCheckboxColumn columnSelect;

		private DataGridViewTextBoxColumn columnDevice;

		private DataGridViewTextBoxColumn columnSerial;

		private DataGridViewTextBoxColumn columnIP;

		private DataGridViewTextBoxColumn columnState;

		private ContextMenuStrip contextMenuGrid;

		private ToolStripMenuItem menuItemRemote;

		private ToolStripMenuItem menuItemCopy;

		private ToolStripMenuItem menuItemSelectAll;

		/// <summary> raised when the user clicks a check cell of the device grid </summary>
		public event DataGridViewCellEventHandler DeviceSelected;

		public CUserControlRemote()
		{
			// Builds the controls first, so that the page id is set on a fully built control.
			this.InitializeComponent();
			base.UsercontrolId = eTabPages.Remote;
		}

		public override void SetUserControlInit()
		{
			this.SetUserControlTheme();
			base.DialogTitle = CLanguageString.Get(Strings.Remote_Title);
			this.metroLabelSubnet.Text = CLanguageString.Get(Strings.Remote_Subnet) + ":";
			this.metroButtonScan.Text = CLanguageString.Get(Strings.Remote_Networkscan);
			this.metroLabelAddDevice.Text = CLanguageString.Get(Strings.Remote_AddDevice) + ":";
			this.metroButtonAdd.Text = CLanguageString.Get(Strings.Remote_Add);
			this.metroButtonRefresh.Text = CLanguageString.Get(Strings.Remote_Refresh);
			this.columnDevice.HeaderText = CLanguageString.Get(Strings.Remote_Devicename);
			this.columnSerial.HeaderText = CLanguageString.Get(Strings.Remote_Serial);
			this.columnState.HeaderText = CLanguageString.Get(Strings.Progress_Table_Packagestate);
			this.menuItemRemote.Text = CLanguageString.Get(Strings.Content_Remote);
			this.menuItemCopy.Text = CLanguageString.Get(Strings.Content_Copy);
			this.menuItemSelectAll.Text = CLanguageString.Get(Strings.Content_SelectAll);
			// A subnet the user has already typed survives a later re-init; only an empty box gets
			// the local default.
			if (string.IsNullOrEmpty(this.metroTextBoxSubnet.Text))
			{
				this.metroTextBoxSubnet.Text = GetLocalSubnet();
			}
			this.FillGrid();
		}

		public override void SetUserControlTheme()
		{
			this.metroPanelFullscreen.Theme = Properties.Settings.Default.MetroTheme;
			this.metroLabelSubnet.Theme = Properties.Settings.Default.MetroTheme;
			this.metroTextBoxSubnet.Theme = Properties.Settings.Default.MetroTheme;
			this.metroButtonScan.Theme = Properties.Settings.Default.MetroTheme;
			this.metroLabelAddDevice.Theme = Properties.Settings.Default.MetroTheme;
			this.metroTextBoxAddress.Theme = Properties.Settings.Default.MetroTheme;
			this.metroButtonAdd.Theme = Properties.Settings.Default.MetroTheme;
			this.metroButtonRefresh.Theme = Properties.Settings.Default.MetroTheme;
			this.metroLabelScanState.Theme = Properties.Settings.Default.MetroTheme;
			this.metroGridDevices.Theme = Properties.Settings.Default.MetroTheme;
			CGuiHelper.SetDatagridColors(ref this.metroGridDevices, true, false);
		}

		public override void SetUserControlDisabled()
		{
			this.metroPanelFullscreen.Enabled = false;
		}

		public override void SetUserControlEnabled()
		{
			this.metroPanelFullscreen.Enabled = true;
		}

		public override void SetUserControlUpdate()
		{
			// The wizard's arrow button is allowed only while at least one device is checked.
			base.IsArrowbuttonAllowed = this.IsAnyDeviceSelected();
		}

		/// <summary> the listed devices whose check box is checked, as the data model holds them </summary>
		public List<stRemoteDevice> GetListOfSelectedDevices()
		{
			List<stRemoteDevice> listSelected = new List<stRemoteDevice>();
			foreach (DataGridViewRow row in this.metroGridDevices.Rows)
			{
				// The 'as' cast skips any row whose cell does not hold a check box, instead of
				// throwing.
				MetroFramework.Controls.MetroCheckBox check = row.Cells[this.columnSelect.Index].Value as MetroFramework.Controls.MetroCheckBox;
				if (check != null && check.Checked)
				{
					listSelected.Add((stRemoteDevice)row.Tag);
				}
			}
			return listSelected;
		}

		public bool IsAnyDeviceSelected()
		{
			return this.GetListOfSelectedDevices().Count > 0;
		}

		/// <summary>
		/// Probes every listed device again with the current login data, so that each device's
		/// login state follows what the user entered on the welcome page.
		/// </summary>
		public void RescanDevices()
		{
			// Without a model there is nothing to probe or list.
			if (base.DataModelImageObject == null)
			{
				return;
			}
			// This runs on the UI thread and ProbeDevices joins all of its threads, so the page
			// blocks until the slowest probe ends. Only the devices that answer are handed to the
			// model; the rest stay as the model has them.
			List<stRemoteDevice> listFound = this.ProbeDevices(base.DataModelImageObject.GetListOfAllDevices().Select(device => device.deviceIP.ToString()));
			foreach (stRemoteDevice device in listFound)
			{
				base.DataModelImageObject.AddDeviceToDeviceList(device);
			}
			this.FillGrid();
		}

		/// <summary> the first three parts of this machine's IPv4 address, or an empty string </summary>
		private static string GetLocalSubnet()
		{
			try
			{
				string sLocalIP = CImageDistributorUtilities.GetLocalIPAdress();
				return sLocalIP.Substring(0, sLocalIP.LastIndexOf('.'));
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary> probes the addresses at the same time and returns the devices that answered, in address order </summary>
		private List<stRemoteDevice> ProbeDevices(IEnumerable<string> addresses)
		{
			// The share login goes to the probe only in share mode; otherwise all three values are
			// empty strings.
			bool bShare = base.DataModelImageObject.GetUpdateFromNetworkDrive();
			string sUser = bShare ? base.DataModelImageObject.GetNetworkUserName() : string.Empty;
			string sPassword = bShare ? base.DataModelImageObject.GetNetworkPassword() : string.Empty;
			string sShare = bShare ? base.DataModelImageObject.GetNetworkShareWithoutSlashAtEnd() : string.Empty;
			// Enumerates the addresses once, so each index stays tied to one address and one
			// result slot.
			string[] saAddresses = addresses.ToArray();
			// One slot per address. A slot stays null when that address does not answer. Each
			// thread writes only its own slot, so no lock is used.
			stRemoteDevice[] devices = new stRemoteDevice[saAddresses.Length];
			// One thread per address: the probes mostly wait on the network, and waiting pool
			// threads would hold up the socket callbacks that they wait for.
			Thread[] threads = new Thread[saAddresses.Length];
			for (int i = 0; i < saAddresses.Length; i++)
			{
				// Copies the loop index because a for-loop variable is shared by all lambdas;
				// without the copy, the threads could read a later value of it.
				int iIndex = i;
				threads[i] = new Thread(() =>
				{
					stRemoteDevice device;
					if (CCommandHandler.GetDevicedata(saAddresses[iIndex], c_iProbeTimeout, out device, sUser, sPassword, sShare))
					{
						devices[iIndex] = device;
					}
				});
				// Background threads do not keep the process alive if it ends while probes are
				// still waiting.
				threads[i].IsBackground = true;
				threads[i].Start();
			}
			// Every thread is joined before the array is read, so each slot has its final value.
			foreach (Thread thread in threads)
			{
				thread.Join();
			}
			// Filtering keeps the array order. For example, if only .7 and .3 answer during a
			// scan, the result is [.3, .7].
			return devices.Where(device => device != null).ToList();
		}

		/// <summary> lists every device of the data model; the check marks of listed devices are kept </summary>
		private void FillGrid()
		{
			// The check marks live in the rows, so they are read before Clear removes them.
			List<stRemoteDevice> listSelected = this.GetListOfSelectedDevices();
			this.metroGridDevices.Rows.Clear();
			if (base.DataModelImageObject == null)
			{
				return;
			}
			foreach (stRemoteDevice device in base.DataModelImageObject.GetListOfAllDevices())
			{
				MetroFramework.Controls.MetroCheckBox check = new MetroFramework.Controls.MetroCheckBox();
				check.Size = new System.Drawing.Size(20, 20);
				// Devices are matched by IP. A device that was not listed before starts unchecked.
				check.Checked = listSelected.Any(selected => selected.deviceIP.Equals(device.deviceIP));
				string sState = CLanguageString.Get(device.bIsServiceSupported ? Strings.Remote_Progress_Online : Strings.ServiceNotSupported);
				int iRow = this.metroGridDevices.Rows.Add(new object[] { check, device.sDevicename, device.sDeviceSerial, device.deviceIP.ToString(), sState });
				// The Tag lets selection, remote desktop and other readers get the device without
				// parsing cell text.
				this.metroGridDevices.Rows[iRow].Tag = device;
			}
			this.metroGridDevices.ClearSelection();
		}

		private void SetScanRunning(bool bRunning)
		{
			// Disabling the buttons keeps a second RunWorkerAsync from starting while the worker
			// is busy, which BackgroundWorker would reject with an exception.
			this.metroButtonScan.Enabled = !bRunning;
			this.metroButtonAdd.Enabled = !bRunning;
			this.metroButtonRefresh.Enabled = !bRunning;
			this.metroLabelScanState.Text = bRunning ? CLanguageString.Get(Strings.Remote_ScanInProgress) : string.Empty;
		}

		private void metroButtonScan_Click(object sender, EventArgs e)
		{
			string sSubnet = this.metroTextBoxSubnet.Text.Trim().TrimEnd('.');
			if (!Regex.IsMatch(sSubnet, @"^(25[0-5]|2[0-4]\d|1?\d?\d)(\.(25[0-5]|2[0-4]\d|1?\d?\d)){2}$"))
			{
				CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.Remote_Error_InvalidSubnetz));
				return;
			}
			this.SetScanRunning(true);
			// The subnet goes in as the worker argument, so DoWork never reads the text box from
			// the worker thread.
			this.backgroundWorkerScan.RunWorkerAsync(sSubnet);
		}

		private void backgroundWorkerScan_DoWork(object sender, DoWorkEventArgs e)
		{
			string sSubnet = (string)e.Argument;
			// Range(1, 254) yields hosts .1 through .254, leaving out .0 and .255. Each host gets
			// its own probe thread in ProbeDevices.
			e.Result = this.ProbeDevices(Enumerable.Range(1, 254).Select(i => sSubnet + "." + i));
		}

		private void backgroundWorkerScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread. The model list is cleared first, so a device added by hand
			// that did not answer this scan is dropped.
			base.DataModelImageObject.ClearListOfAllDevices();
			foreach (stRemoteDevice device in (List<stRemoteDevice>)e.Result)
			{
				base.DataModelImageObject.AddDeviceToDeviceList(device);
			}
			this.FillGrid();
			this.SetScanRunning(false);
			// Row index -1 tells listeners that the list changed as a whole, not that a single
			// cell was clicked.
			this.DeviceSelected?.Invoke(this, new DataGridViewCellEventArgs(0, -1));
		}

		private void metroButtonAdd_Click(object sender, EventArgs e)
		{
			string sAddress = this.metroTextBoxAddress.Text.Trim();
			IPAddress address;
			if (!IPAddress.TryParse(sAddress, out address) || sAddress.Split('.').Length != 4)
			{
				CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.Remote_Error_InvalidIP));
				return;
			}
			// A known address is refused before any probe is sent.
			if (base.DataModelImageObject.GetListOfAllDevices().Any(device => device.deviceIP.Equals(address)))
			{
				CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.Remote_Error_AlreadyAdded));
				return;
			}
			List<stRemoteDevice> listFound = this.ProbeDevices(new[] { address.ToString() });
			// An address that does not answer gets the same warning as a malformed one.
			if (listFound.Count == 0)
			{
				CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.Remote_Error_InvalidIP));
				return;
			}
			base.DataModelImageObject.AddDeviceToDeviceList(listFound[0]);
			this.FillGrid();
		}

		private void metroButtonRefresh_Click(object sender, EventArgs e)
		{
			this.RescanDevices();
		}

		private void metroGridDevices_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Reacts only to the check column and to data rows; the header row has index -1.
			if (e.RowIndex >= 0 && e.ColumnIndex == this.columnSelect.Index)
			{
				// Repaints the clicked check cell, then tells listeners that the selection may
				// have changed.
				this.metroGridDevices.InvalidateCell(e.ColumnIndex, e.RowIndex);
				this.DeviceSelected?.Invoke(this, e);
			}
		}

		private void metroGridDevices_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A right click selects the row that the context menu acts on.
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				this.metroGridDevices.ClearSelection();
				this.metroGridDevices.Rows[e.RowIndex].Selected = true;
			}
		}

		private void menuItemRemote_Click(object sender, EventArgs e)
		{
			if (this.metroGridDevices.SelectedRows.Count > 0)
			{
				// MultiSelect is off, so the first selected row is the one the right click
				// selected.
				CImageDistributorUtilities.StartRemoteDesktop(((stRemoteDevice)this.metroGridDevices.SelectedRows[0].Tag).deviceIP.ToString());
			}
		}

		private void menuItemCopy_Click(object sender, EventArgs e)
		{
			List<string> listLines = new List<string>();
			// Copies every device in the model, checked or not, one tab-separated line per device
			// with name, serial and IP.
			foreach (stRemoteDevice device in base.DataModelImageObject.GetListOfAllDevices())
			{
				listLines.Add(device.sDevicename + "\t" + device.sDeviceSerial + "\t" + device.deviceIP);
			}
			CImageDistributorUtilities.CopyToClipboard(listLines);
		}

		private void menuItemSelectAll_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.metroGridDevices.Rows)
			{
				((MetroFramework.Controls.MetroCheckBox)row.Cells[this.columnSelect.Index].Value).Checked = true;
			}
			this.metroGridDevices.Invalidate();
			// Like a finished scan, this reports a change to the whole list with row -1.
			this.DeviceSelected?.Invoke(this, new DataGridViewCellEventArgs(this.columnSelect.Index, -1));
		}

		protected override void Dispose(bool disposing)
		{
			// The components container owns the grid's context menu, so disposing it frees the
			// menu.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// metroPanelFullscreen comes from the base class. Layout is suspended while the controls
		/// are added to it and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.backgroundWorkerScan = new BackgroundWorker();
			this.metroLabelSubnet = new MetroFramework.Controls.MetroLabel();
			this.metroTextBoxSubnet = new MetroFramework.Controls.MetroTextBox();
			this.metroButtonScan = new MetroFramework.Controls.MetroButton();
			this.metroLabelAddDevice = new MetroFramework.Controls.MetroLabel();
			this.metroTextBoxAddress = new MetroFramework.Controls.MetroTextBox();
			this.metroButtonAdd = new MetroFramework.Controls.MetroButton();
			this.metroButtonRefresh = new MetroFramework.Controls.MetroButton();
			this.metroLabelScanState = new MetroFramework.Controls.MetroLabel();
			this.metroGridDevices = new MetroFramework.Controls.MetroGrid();
			this.columnSelect = new CCheckboxColumn();
			this.columnDevice = new DataGridViewTextBoxColumn();
			this.columnSerial = new DataGridViewTextBoxColumn();
			this.columnIP = new DataGridViewTextBoxColumn();
			this.columnState = new DataGridViewTextBoxColumn();
			this.contextMenuGrid = new ContextMenuStrip(this.components);
			this.menuItemRemote = new ToolStripMenuItem();
			this.menuItemCopy = new ToolStripMenuItem();
			this.menuItemSelectAll = new ToolStripMenuItem();
			this.metroPanelFullscreen.SuspendLayout();
			((ISupportInitialize)this.metroGridDevices).BeginInit();
			base.SuspendLayout();
			this.backgroundWorkerScan.DoWork += new DoWorkEventHandler(this.backgroundWorkerScan_DoWork);
			this.backgroundWorkerScan.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerScan_RunWorkerCompleted);
			this.metroLabelSubnet.Location = new System.Drawing.Point(3, 8);
			this.metroLabelSubnet.Name = "metroLabelSubnet";
			this.metroLabelSubnet.Size = new System.Drawing.Size(150, 25);
			this.metroTextBoxSubnet.FontSize = MetroFramework.MetroTextBoxSize.Medium;
			this.metroTextBoxSubnet.Location = new System.Drawing.Point(160, 5);
			this.metroTextBoxSubnet.Name = "metroTextBoxSubnet";
			this.metroTextBoxSubnet.Size = new System.Drawing.Size(200, 24);
			this.metroTextBoxSubnet.TabIndex = 0;
			this.metroButtonScan.Location = new System.Drawing.Point(370, 3);
			this.metroButtonScan.Name = "metroButtonScan";
			this.metroButtonScan.Size = new System.Drawing.Size(180, 30);
			this.metroButtonScan.TabIndex = 1;
			this.metroButtonScan.UseSelectable = true;
			this.metroButtonScan.Click += new EventHandler(this.metroButtonScan_Click);
			this.metroLabelScanState.Location = new System.Drawing.Point(560, 8);
			this.metroLabelScanState.Name = "metroLabelScanState";
			this.metroLabelScanState.Size = new System.Drawing.Size(370, 25);
			this.metroLabelAddDevice.Location = new System.Drawing.Point(3, 45);
			this.metroLabelAddDevice.Name = "metroLabelAddDevice";
			this.metroLabelAddDevice.Size = new System.Drawing.Size(150, 25);
			this.metroTextBoxAddress.FontSize = MetroFramework.MetroTextBoxSize.Medium;
			this.metroTextBoxAddress.Location = new System.Drawing.Point(160, 42);
			this.metroTextBoxAddress.Name = "metroTextBoxAddress";
			this.metroTextBoxAddress.Size = new System.Drawing.Size(200, 24);
			this.metroTextBoxAddress.TabIndex = 2;
			this.metroButtonAdd.Location = new System.Drawing.Point(370, 40);
			this.metroButtonAdd.Name = "metroButtonAdd";
			this.metroButtonAdd.Size = new System.Drawing.Size(180, 30);
			this.metroButtonAdd.TabIndex = 3;
			this.metroButtonAdd.UseSelectable = true;
			this.metroButtonAdd.Click += new EventHandler(this.metroButtonAdd_Click);
			this.metroButtonRefresh.Location = new System.Drawing.Point(560, 40);
			this.metroButtonRefresh.Name = "metroButtonRefresh";
			this.metroButtonRefresh.Size = new System.Drawing.Size(180, 30);
			this.metroButtonRefresh.TabIndex = 4;
			this.metroButtonRefresh.UseSelectable = true;
			this.metroButtonRefresh.Click += new EventHandler(this.metroButtonRefresh_Click);
			this.menuItemRemote.Click += new EventHandler(this.menuItemRemote_Click);
			this.menuItemCopy.Click += new EventHandler(this.menuItemCopy_Click);
			this.menuItemSelectAll.Click += new EventHandler(this.menuItemSelectAll_Click);
			this.contextMenuGrid.Items.AddRange(new ToolStripItem[] { this.menuItemRemote, this.menuItemCopy, this.menuItemSelectAll });
			this.columnSelect.HeaderText = "";
			this.columnSelect.Name = "columnSelect";
			this.columnSelect.Width = 44;
			this.columnDevice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnDevice.Name = "columnDevice";
			this.columnSerial.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnSerial.Name = "columnSerial";
			this.columnIP.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnIP.HeaderText = "IP";
			this.columnIP.Name = "columnIP";
			this.columnState.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.columnState.Name = "columnState";
			this.metroGridDevices.AllowUserToAddRows = false;
			this.metroGridDevices.AllowUserToDeleteRows = false;
			this.metroGridDevices.AllowUserToResizeRows = false;
			this.metroGridDevices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.metroGridDevices.BorderStyle = BorderStyle.None;
			this.metroGridDevices.Columns.AddRange(new DataGridViewColumn[] { this.columnSelect, this.columnDevice, this.columnSerial, this.columnIP, this.columnState });
			this.metroGridDevices.ContextMenuStrip = this.contextMenuGrid;
			this.metroGridDevices.EnableHeadersVisualStyles = false;
			this.metroGridDevices.Location = new System.Drawing.Point(3, 80);
			this.metroGridDevices.MultiSelect = false;
			this.metroGridDevices.Name = "metroGridDevices";
			this.metroGridDevices.ReadOnly = true;
			this.metroGridDevices.RowHeadersVisible = false;
			this.metroGridDevices.RowTemplate.Height = 25;
			this.metroGridDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.metroGridDevices.Size = new System.Drawing.Size(930, 350);
			this.metroGridDevices.TabIndex = 5;
			this.metroGridDevices.CellClick += new DataGridViewCellEventHandler(this.metroGridDevices_CellClick);
			this.metroGridDevices.CellMouseDown += new DataGridViewCellMouseEventHandler(this.metroGridDevices_CellMouseDown);
			this.metroPanelFullscreen.Controls.AddRange(new Control[] { this.metroLabelSubnet, this.metroTextBoxSubnet, this.metroButtonScan, this.metroLabelScanState, this.metroLabelAddDevice, this.metroTextBoxAddress, this.metroButtonAdd, this.metroButtonRefresh, this.metroGridDevices });
			this.metroPanelFullscreen.Size = new System.Drawing.Size(942, 437);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.BackColor = Color.Transparent;
			base.Name = "CUserControlRemote";
			base.Size = new System.Drawing.Size(942, 437);
			((ISupportInitialize)this.metroGridDevices).EndInit();
			this.metroPanelFullscreen.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
