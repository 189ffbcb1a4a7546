namespace EvmeFen
{
    using MetroFramework;
    using MetroFramework.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using AlveFen;
    using EvmeFen.Properties;
    using static AlveFen.CLogger;

    /// <summary>
    /// Installation Progress User Control
    /// </summary>
    public partial class CUserControlProgressRemote : CBaseUserControl
    {
        /// <summary>
        /// progress value reported on failure
        /// </summary>
        private const int c_iProgressFailure = 1;

        /// <summary>
        /// progress value reported on success
        /// </summary>
        private const int c_iProgressOK = 0;

        /// <summary>
        /// Event when Start Button is clicked
        /// </summary>
        public event EventHandler StartButtonRemoteClicked
        {
            // Subscribers are attached directly to the start button's Click, so the sender they
            // receive is the button.
            add { metroButtonStart.Click += value; }
            remove { metroButtonStart.Click -= value; }
        }

        /// <summary>
        /// the list of components that are selected of installation / uninstallation
        /// </summary>
        private List<CComponent> m_ListComponentsToInstall = new List<CComponent>();

        /// <summary>
        /// list of log messages
        /// </summary>
        private List<string> m_lLog = new List<string>();

        /// <summary>
        /// waiting lock Backgroundworkerthread
        /// </summary>
        private long m_iWaitLockBackgroundworkerThread = 0;

        /// <summary>
        /// remote installation run automatically on start?
        /// </summary>
        private bool m_bAutomatedRemoteInstallation = false;

        //timeout to exit after success
        private int m_iExitTimeout = 5;

        //current device ip
        private string m_sCurrentDeviceIP = "";

        // set by an installation that failed in this run
        private bool m_bInstallationFailed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public CUserControlProgressRemote()
         : base()
        {
            InitializeComponent();
            UsercontrolId = eTabPages.RemoteProgress;

            IsArrowbuttonAllowed = false;
        }

        /// <summary>
        /// Set UserControl Values und Events over data model
        /// </summary>
        public override void SetUserControlInit()
        {
            SetUserControlTheme();

            // Clear the grid before AddDevicesToGrid so that repeated init calls do not add
            // duplicate rows.
            m_ListComponentsToInstall.Clear();
            metroGridProgressInformation.Rows.Clear();
            IsArrowbuttonAllowed = false;

            //Dialog info
            DialogTitle = CLanguageString.Get(Strings.Remote_Progress_title);

            //state info
            pictureBoxExpand.Image = CCustomColorUtilities.ResourceToCurrentSyle(Resources.Expand);

            //texts
            columnSerial.HeaderText = CLanguageString.Get(Strings.Remote_Serial);
            columnState.HeaderText = CLanguageString.Get(Strings.Progress_Table_Packagestate);
            columnDevice.HeaderText = CLanguageString.Get(Strings.Remote_Devicename);

            metroButtonStart.Text = CLanguageString.Get(Strings.Progress_Startinstall);
            metroButtonExit.Text = CLanguageString.Get(Strings.Summary_Exit);

            AddDevicesToGrid();
            metroGridProgressInformation.ClearSelection();
        }

        /// <summary>
        /// adds all devices to metro datagrid
        /// </summary>
        private void AddDevicesToGrid()
        {
            foreach(stRemoteDevice device in DataModelImageObject.GetListRemoteDevices())
            {
                string sOnlineState = CLanguageString.Get(Strings.Remote_Progress_Online);
                if(!device.bIsServiceSupported)
                {
                    sOnlineState = CLanguageString.Get(Strings.ServiceNotSupported);
                }
                // Values are positional and must follow the column order: device name, serial, IP,
                // state text, state icon. GetCurrentDeviceRowAndSelect depends on the IP being
                // third.
                metroGridProgressInformation.Rows.Add(device.sDevicename, device.sDeviceSerial, device.deviceIP.ToString(),
                    sOnlineState, 
                    CCustomColorUtilities.ResourceToCurrentSyle(Resources.RemoteStateWait));
            }
        }

        /// <summary>
        /// gets the rowindex of current device and selects it
        /// </summary>
        /// <returns></returns>
        private int GetCurrentDeviceRowAndSelect()
        {
            int iRowOfCurrentDevice = -1;
            foreach(DataGridViewRow row in metroGridProgressInformation.Rows)
            {
                // Cell index 2 is columnIP, following the column order in the designer. Reordering
                // the columns breaks this match. If several rows share the IP, all of them are
                // selected and the last one's index is returned. A row still being added has no
                // value yet.
                if(row.Cells[2].Value?.ToString() == m_sCurrentDeviceIP)
                {
                    row.Selected = true;
                    iRowOfCurrentDevice = row.Index;
                }
            }
            // When no row matches, nothing stays selected and -1 is returned; callers check for a
            // negative value before indexing Rows.
            if(iRowOfCurrentDevice == -1)
            {
                metroGridProgressInformation.ClearSelection();
            }
            return iRowOfCurrentDevice;
        }

        /// <summary>
        /// Set this Usercontrol disabled
        /// </summary>
        public override void SetUserControlDisabled()
        {
            metroButtonStart.Enabled = false;
            metroButtonStart.Text = CLanguageString.Get(Strings.Summary_Exit);
            metroButtonStart.Visible = false;
        }

        /// <summary>
        /// Update Current UserControl over DataModel
        /// </summary>
        public override void SetUserControlUpdate()
        {
            // Rebuild the grid only while the start button is enabled. After
            // SetUserControlDisabled, an update leaves the progress rows as they are.
            if(metroButtonStart.Enabled == true)
            {
                SetUserControlInit();
            }
        }


        /// <summary>
        /// sets the current theme to usercontrol
        /// </summary>
        public override void SetUserControlTheme()
        {
            //theme
            metroPanelFullscreen.Theme = Settings.Default.MetroTheme;
            metroGridProgressInformation.Theme = Settings.Default.MetroTheme;
            CGuiHelper.SetDatagridColors(ref metroGridProgressInformation, true, false);
            metroLabelOverall.Theme = Settings.Default.MetroTheme;
            metroTextBoxState.Theme = Settings.Default.MetroTheme;
            metroButtonExit.Theme = Settings.Default.MetroTheme;
            metroButtonLog.Theme = Settings.Default.MetroTheme;
            metroButtonStart.Theme = Settings.Default.MetroTheme;
            metroButtonLog.Image = CCustomColorUtilities.ResourceToCurrentSyle(Resources.Expand);
        }

        /// <summary>
        /// runs setup
        /// </summary>
        /// <param name="bAutomated"></param>
        public void RunSetup(bool bAutomated)
        {
            // RunWorkerAsync throws if the worker is already busy, so this must not be called
            // while an installation runs. The automated flag is set afterwards because it is read
            // only in RunWorkerCompleted, which runs later on the UI thread.
            backgroundWorkerInstallation.RunWorkerAsync();
            metroProgressBarSpinner.Visible = true;
            metroTextBoxState.Visible = true;
            pictureBoxExpand.Visible = true;
            m_bAutomatedRemoteInstallation = bAutomated;
        }

        /// <summary>
        /// set the icon for the current device
        /// </summary>
        /// <param name="bmp"></param>
        private void SetStateIcon(Bitmap bmp)
        {
            // The row is looked up twice, and each lookup also selects the row again.
            if(GetCurrentDeviceRowAndSelect() >= 0)
            {
                metroGridProgressInformation.Rows[GetCurrentDeviceRowAndSelect()].Cells["columnStateIcon"].Value = bmp;
            }
        }
        /// <summary>
        /// set the state text for the current device
        /// </summary>
        /// <param name="sText"></param>
        private void SetStateText(string sText)
        {
            if(GetCurrentDeviceRowAndSelect() >= 0)
            {
                metroGridProgressInformation.Rows[GetCurrentDeviceRowAndSelect()].Cells["columnState"].Value = sText;
            }
        }

        /// <summary>
        /// Waits for user input if installation or uninstallation failed
        /// </summary>
        /// <param name="sIp"></param>
        /// <param name="sDevicename"></param>
        private void WaitForInstallationErrorResult(string sIp, string sDevicename)
        {
            // Raise the wait flag before reporting so the UI handler cannot clear it before this
            // thread starts polling. The UI thread clears it in HandleInstallationFailure once the
            // user has closed the message box.
            Interlocked.Exchange(ref m_iWaitLockBackgroundworkerThread, 1);
            backgroundWorkerInstallation.ReportProgress(c_iProgressFailure, string.Format(CLanguageString.Get(Strings.Remote_Progress_Installation_Failure), sIp, sDevicename));
            // Poll the flag every 10 ms without changing it; CompareExchange with 0 and 0 only
            // reads. This thread stays here until the flag returns to 0, so every path through
            // HandleInstallationFailure must reset it.
            while(Interlocked.CompareExchange(ref m_iWaitLockBackgroundworkerThread, 0, 0) != 0)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs installation for ip
        /// </summary>
        /// <param name="sIpAdr"></param>
        public void RunInstallationThread(string sIpAdr)
        {
            try
            {
                // Each call creates its own execution object for one address and routes its log
                // reports through the shared worker's ProgressChanged.
                CInstallationExecution oExecutionClass = new CInstallationExecution(sIpAdr, eInstallationType.InstallStandard, DataModelImageObject);
                oExecutionClass.SetLoggingBackgroundworker(backgroundWorkerInstallation);
                if(!oExecutionClass.Run())
                {
                    m_bInstallationFailed = true;
                }
            }
            catch(Exception ex)
            {
                // An exception from one device is logged as critical and shown, then the thread
                // ends normally, so the task counts as completed; the run counts as failed.
                m_bInstallationFailed = true;
                string message = CLanguageString.Get(Strings.PrefixError) + "\n" + ex.Message;
                CLogger.LogMessage(ELogSeverity.Critical, message);
                CGuiHelper.ShowErrorMessagebox(this, message, true);
            }
            Thread.Sleep(1);
        }

        /// <summary>
        /// runs the installation/uninstallation thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerInstallation_DoWork(object sender, DoWorkEventArgs e)
        {
            // Result is set here from the installations of this run; RunWorkerCompleted casts it
            // to bool to decide whether the automatic exit starts.
            m_bInstallationFailed = false;
            int iDeviceCount = DataModelImageObject.GetCountOfRemoteDevices();
            // One task slot per device, sized by the device count reported by the data model.
            Task[] oTask = new Task[iDeviceCount];
            int i = 0;
            foreach(stRemoteDevice oDevice in DataModelImageObject.GetListRemoteDevices())
            {
                // one task per device; all devices install at the same time
                oTask[i++] = Task.Factory.StartNew(() => RunInstallationThread(oDevice.deviceIP.ToString()));
            }

            bool bAllDone = false;
            do
            {
                // The tasks are checked once per second, until every one has completed.
                bAllDone = oTask.All(oT => oT.IsCompleted);

                Thread.Sleep(1000);
            } while(!bAllDone);
            e.Result = !m_bInstallationFailed;

            metroGridProgressInformation.Invoke(new Action(metroGridProgressInformation.ClearSelection));
        }

        /// <summary>
        /// Handles transmission failure
        /// </summary>
        private void HandleInstallationFailure()
        {
            // The row index is compared with the device count. A result of -1 also satisfies this
            // check whenever the list is not empty.
            if(GetCurrentDeviceRowAndSelect() < DataModelImageObject.GetListRemoteDevices().Count)
            {
                string sCurrentDevice = string.Format(CLanguageString.Get(Strings.Remote_Progress_Error_InstFailedOnDevice), m_sCurrentDeviceIP);

                // Only a device that is not the last in the list gets the Yes/No continue prompt.
                // The last device gets a plain OK box.
                if(GetCurrentDeviceRowAndSelect() < (DataModelImageObject.GetListRemoteDevices().Count - 1))
                {
                    MetroMessageBox.Show(
                        this,
                        sCurrentDevice + " " + CLanguageString.Get(Strings.Remote_Progress_Error_Continue),
                        CLanguageString.Get(Strings.Messagebox_Fatal),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MetroMessageBox.Show(
                        this,
                        sCurrentDevice,
                        CLanguageString.Get(Strings.Messagebox_Fatal),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                MetroMessageBox.Show(
                    this,
                    CLanguageString.Get(Strings.Remote_Progress_Error_Failed),
                    CLanguageString.Get(Strings.Messagebox_Fatal),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // Release the worker thread held in WaitForInstallationErrorResult. This must stay
            // last so the worker resumes only after the message box has been closed.
            Interlocked.Exchange(ref m_iWaitLockBackgroundworkerThread, 0);
        }

        /// <summary>
        /// get the progress message of current state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerInstallation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            CInstallationReportItem oReport = e.UserState as CInstallationReportItem;
            if(oReport != null)
            {
                // Store the reporting device first, because SetStateIconFromReport and
                // SetStateText find their grid row through this field.
                m_sCurrentDeviceIP = oReport.m_sDevice;
                // Log line format is "(HH:mm:ss) device Component:name text". The component part
                // is left out when the report has no component.
                string sCurrentMessage = "(" + DateTime.Now.ToString("HH:mm:ss") + ") " + oReport.m_sDevice + 
                    ((!string.IsNullOrEmpty(oReport.m_sComponent)) ? " Component:" + oReport.m_sComponent : "") + 
                    " " + oReport.m_sText;

                m_lLog.Add(sCurrentMessage);

                SetStateIconFromReport(oReport);

                // A critical error shows its text in the row, then blocks on a message box until
                // the user answers.
                if(oReport.m_bCriticalError)
                {
                    SetStateText(oReport.m_sText);
                    HandleInstallationFailure();
                }
                else
                {
                    // A lost connection gets a fixed localized text instead of the report's own
                    // text.
                    if(oReport.m_eInstallationState == eInstallationState.RemoteConnectionLost)
                    {
                        SetStateText(CLanguageString.Get(Strings.Remote_Progress_Update_Connectionloss_State));
                    }
                    else
                    {
                        if(oReport.m_eInstallationState == eInstallationState.RemoteStartingNewComponent)
                        {                            
                            SetStateText(oReport.m_sText);
                        }
                        else if(oReport.m_eInstallationState == eInstallationState.InstallationFinished)
                        {
                            SetStateText(oReport.m_sText);
                            metroLabelOverall.Text = oReport.m_sText;
                        }

                        // The single-line box always shows the latest non-critical message.
                        // Earlier lines are kept only in m_lLog.
                        metroTextBoxState.Text = sCurrentMessage;
                    }
                }
            }
            else
            {
                CLogger.LogMessage(ELogSeverity.Error, CLanguageString.Get(Strings.UnspecifiedError));
                CGuiHelper.ShowErrorMessagebox(this, CLanguageString.Get(Strings.UnspecifiedError), true);
            }
        }

        /// <summary>
        /// sets the state icon from current report
        /// </summary>
        /// <param name="oReport"></param>
        private void SetStateIconFromReport(CInstallationReportItem oReport)
        {
            switch(oReport.m_eInstallationState)
            {
                case eInstallationState.RemoteConnectionLost:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.RemoteStateDisconnected));
                    break;
                case eInstallationState.UninstallingComponents:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.RemoteStateUninstall));
                    break;
                case eInstallationState.RemoteConnecting:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.RemoteStateDisconnected));
                    break;
                case eInstallationState.InstallingComponents:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.RemoteStateInstall));
                    break;
                case eInstallationState.InstallationError:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.Failed));
                    break;
                case eInstallationState.InstallationFinished:
                    SetStateIcon(CCustomColorUtilities.ResourceToCurrentSyle(Resources.Success));
                    break;
            }
        }

        /// <summary>
        /// Moves the focus to the progress spinner when entering state textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroTextBoxState_Enter(object sender, EventArgs e)
        {
            // Focus moves to the spinner whenever the state box is entered, so the box never keeps
            // keyboard focus for editing.
            ActiveControl = metroProgressBarSpinner;
        }

        /// <summary>
        /// reset visible of form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerInstallation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            metroProgressBarSpinner.Visible = true;
            tableLayoutPanel1.Visible = false;
            metroButtonLog.Visible = true;
            // The exit button sits at the same location as the start button and replaces it once
            // the run is over.
            metroButtonExit.Visible = true;
            //exit automated after 5s when installation was a success
            if(e.Error == null && (bool)e.Result && m_bAutomatedRemoteInstallation)
            {
                // The timer fires every 1000 ms. With m_iExitTimeout at 5, ticks one to five show
                // 5 down to 1, and the sixth tick exits, about 6 s after completion.
                timer_Exit.Start();
            }
        }

        /// <summary>
        /// sets selection to current device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGridProgressInformation_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change by the user is overridden, and the selection moves back to the
            // row of the current device.
            if(metroGridProgressInformation.CurrentCell != null)
            {
                GetCurrentDeviceRowAndSelect();
            }
        }

        /// <summary>
        /// exits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButtonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// disables automated exit by stopping the timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButtonLog_Click(object sender, EventArgs e)
        {
            // Stopping the timer leaves m_iExitTimeout where it was. A later restart continues
            // from that value instead of 5.
            timer_Exit.Stop();
            metroButtonExit.Text = CLanguageString.Get(Strings.Summary_Exit);
        }

        /// <summary>
        /// automated exit after 5 seconds
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Exit_Tick(object sender, EventArgs e)
        {
            // Count down one step per tick and show the remaining value on the exit button. Exit
            // only after the counter has reached 0.
            if(m_iExitTimeout > 0)
            {
                metroButtonExit.Text = CLanguageString.Get(Strings.Summary_TimeoutExit) + " " + m_iExitTimeout;
                m_iExitTimeout--;
            }
            else
            {
                timer_Exit.Stop();
                metroButtonExit.Text = CLanguageString.Get(Strings.Summary_Exit);
                Application.Exit();
            }
        }
    }
}
