/*
 * Runs a three-page wizard (start, remote device selection, installation progress) in a
 * CBaseWizard, moved by arrow panels. The constructor loads colors, builds the controls and
 * analyzes the command line; Load then creates the user-control group handler, logging and a fresh
 * data model, hands the model to the handler and styles the dialogs. The right arrow validates the
 * current page against the model before stepping forward, and page changes go through ChangeTab,
 * whose m_SelectedTab the Selecting handler checks. The progress page's events start the
 * installation and set m_bInstallationComplete, which decides whether another run may start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;

namespace EvmeFen
{
    public class CDialogMain : MetroFramework.Forms.MetroForm
    {
        public static Color s_ColorOBTATO_TITLE_FORECOLOR = Color.FromArgb(255, 255, 255); /**< holds the OBTATO winform title color */
        public static Color s_ColorObtatoHeaderForeColor = Color.FromArgb(51, 204, 255); /** <  holds the OBTATO winform header forecolor */
        public static Color s_ColorOBTATO_BACKCOLOR = Color.FromArgb(0, 102, 153); /** < holds the OBTATO winform backcolor */
        /// <summary>
        /// Win32 WM_SETREDRAW: wParam zero stops a window from repainting and nonzero lets it
        /// repaint again.
        /// </summary>
        const int WM_SETREDRAW = 0x000B; /** < windows repaint constant */
        /*********************************************************************************************************************/
        private CUsercontrolGroupHandler m_oUserControlGroupHandler;  /// < handles the OBTATO Winform dialogs
        /// <summary> holds the analyzed command line parameters </summary>
        private CParameterAnalyzer m_oSetupParams;
        /*********************************************************************************************************************/
        /// <summary> disable redraw of control (use in combination with EndControlUpdate() </summary>
        public static void BeginControlUpdate(System.Windows.Forms.Control control)
        {
            // Deactivate WM_SETREDRAW Message 
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero,
                IntPtr.Zero);
            // Reading control.Handle creates the window handle if it does not exist yet; wParam
            // zero turns redrawing off, so every call must be paired with EndControlUpdate or the
            // control stays unpainted.
            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgSuspendUpdate);
        }

        /// <summary> updates a system.windows.forms.control </summary>
        public static void EndControlUpdate(Control control)
        {
            // Activate WM_SETREDRAW Message
            // wParam 1 turns redrawing back on. Windows does not repaint what changed while redraw
            // was off, so Invalidate and Refresh follow.
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);
            // Refresh Window
            control.Invalidate();
            // Invalidate marks the whole control dirty and Refresh repaints it at once, so the new
            // state shows before the click handler returns.
            control.Refresh();
        }

        /// <summary>
        /// Pages are added in InitializeComponent in the order start, remote, progress, and the
        /// code compares SelectedIndex with eTabPages values, so that order and the enum must
        /// agree.
        /// </summary>
        private CBaseWizard wizardTabcontrol;
        private System.Windows.Forms.TabPage tabPageProgress;
        private CUserControlProgress userControlTabProgress;
        private System.Windows.Forms.TabPage tabPageStart;
        private CUserControlWelcome userControlTabWelcome;

        /// <summary>
        /// GoToNextDialog and GoToPreviousDialog step this counter by one and ChangeTab writes it
        /// before setting SelectedIndex; wizardTabcontrol_Selecting cancels a switch while the
        /// control's index differs from it.
        /// </summary>
        private int m_SelectedTab = 0; /// <summary> holds the index of the currently opened wizard dialog  </summary>

        private System.Windows.Forms.Label labelHeadline;
        /// <summary> Contains the MData of the files that should be updated.  </summary>
        public CDataModelImageDistributor m_oDataModelImage = null;
        private MetroFramework.Controls.MetroPanel metroPanelLeftArrow;
        private MetroFramework.Controls.MetroPanel metroPanelRightArrow;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadSetup;

        private System.Windows.Forms.TabPage tabPageRemote;
        private CUserControlRemote userControlRemote;
        private MetroFramework.Controls.MetroPanel metroPanelDrawer;
        private MetroFramework.Controls.MetroProgressSpinner metroProgressSpinnerLoading;

        public CDialogMain(string[] args)
        {
            // This model is replaced by a fresh instance in Initialize during Load, and only that
            // later instance is handed to the group handler.
            m_oDataModelImage = new CDataModelImageDistributor();
            ParseColorValues();
            AlveFen.CLogger.CreateBackupFile();
            MetroMessageBox.ThemeStyle = MetroFramework.MetroThemeStyle.OBTATO;
            // The controls exist only after this call, so the parameter analysis, ChangeTab and
            // the DialogTitle assignments must follow it.
            InitializeComponent();
            // The analyzer gets this form; Load reads its only-scan flag and remote device.
            m_oSetupParams = new CParameterAnalyzer(args, true, this);
            ChangeTab((int)eTabPages.Welcome);
            this.Text = CLanguageString.Get(Strings.InfoTextMainDialog);
            userControlRemote.DialogTitle = CLanguageString.Get(Strings.userControlRemoteTitle);
            userControlTabProgress.DialogTitle = CLanguageString.Get(Strings.userControlTabProgressTitle);
        }

        /// <summary> initializes the theme, the user controls and the arrow buttons of the wizard </summary>
        private void InitializeDialogs()
        {
            Theme = Properties.Settings.Default.MetroTheme;
            Style = Properties.Settings.Default.MetroColorStyle;
            // Needs m_oUserControlGroupHandler, which is created in DialogMain_Load before this
            // method runs.
            m_oUserControlGroupHandler.InitializeUserControls();
            labelHeadline.Text = userControlTabWelcome.DialogTitle;
            userControlTabWelcome.EnableRemoteButton();
            // Both arrow images are passed through the current color style before being shown.
            metroPanelRightArrow.BackgroundImage = AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Forward);
            metroPanelLeftArrow.BackgroundImage = AlveFen.CCustomColorUtilities.ResourceToCurrentSyle(Properties.Resources.Back);
            metroProgressSpinnerLoading.Visible = false;
            labelHeadline.Select();
        }

        /// <summary> initializes the log file and the data model </summary>
        private bool Initialize()
        {
            bool bResult = true;
            // The file name is added by plain concatenation, so the path from CreateLogDir must
            // end with a separator for the log to land inside that directory.
            AlveFen.CLogger.SetFileName(CFileExecuter.CreateLogDir() + "KratosInstaller" + ".log");
            AlveFen.CLogger.CreateBackupFile();
            AlveFen.CLogger.WriteHeaderForSession();
            m_oDataModelImage = new CDataModelImageDistributor();
            // In only-scan mode the wizard jumps straight to the remote page.
            if (m_oSetupParams.m_bOnlyScanTool)
            {
                m_oDataModelImage.SetOnlyScanToolToTrue(); 
                ChangeTab((int)eTabPages.Remote);
            }
            return bResult;
        }

        /// <summary> change the level depended dialog headline  </summary>
        private void ChangeLabelText()
        {
            // SelectedIndex is cast to eTabPages, so the headline follows the page actually shown.
            labelHeadline.Text = m_oUserControlGroupHandler.GetCurrentUserControlTitle((eTabPages)wizardTabcontrol.SelectedIndex);
        }

        /// <summary> trigger method of the left arrow button </summary>
        private void button_arrow_left_Click(object sender, EventArgs e)
        {
            // Redraw is stopped on the tab control and the form and resumed in reverse order, so
            // the half-finished page switch is not painted.
            BeginControlUpdate(wizardTabcontrol);
            BeginControlUpdate(this);
            GoToPreviousDialog();
            EndControlUpdate(this);
            EndControlUpdate(wizardTabcontrol);
        }

        /// <summary> change the wizard tabcontrol to the given index value </summary>
        public void ChangeTab(int iSelectedTab)
        {
            m_SelectedTab = iSelectedTab;
            wizardTabcontrol.SelectedIndex = m_SelectedTab;
        }

        /// <summary> enable or disable arrow buttons and level depended dialog headline </summary>
        private void UpdateCurrentUsercontrol()
        {
            // Shown only when the handler allows leaving the page and the page is not the last;
            // with three pages, index 2 gives 2 < 2, false, so the arrow hides.
            metroPanelRightArrow.Visible = m_oUserControlGroupHandler.UpdateCurrentUsercontrol((eTabPages)wizardTabcontrol.SelectedIndex) && wizardTabcontrol.SelectedIndex < (wizardTabcontrol.TabCount-1);
            ChangeLabelText();
        }

        /// <summary> increases the index value in the tabcontrol and shows the left arrow button </summary>
        private void GoToNextDialog()
        {
            // The bound is checked on SelectedIndex but the step is taken on m_SelectedTab, so
            // both must agree; on page 1 of 3, 1 < 2 holds and m_SelectedTab becomes 2.
            if (wizardTabcontrol.SelectedIndex < wizardTabcontrol.TabCount - 1)
            {
                ChangeTab(m_SelectedTab = m_SelectedTab + 1);
            }
            // The selected devices are copied into the model on every forward click, even when the
            // last page was already shown.
            m_oDataModelImage.SetRemoteDevices(userControlRemote.GetListOfSelectedDevices());
            UpdateCurrentUsercontrol();
            metroPanelLeftArrow.Visible = true;
            // On the progress page the control is enabled only when a valid service is found on
            // the selected devices.
            if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Progress)
            {
                if (m_oDataModelImage.SearchForValidServiceIntoSelectedDevices(userControlRemote.GetListOfSelectedDevices()) == false)
                {
                    userControlTabProgress.SetUserControlDisabled();
                }
                else
                {
                    userControlTabProgress.SetUserControlEnabled();
                }
                // After a run that did not close every installation, returning to this page resets
                // the progress control and both flags, so the start button can run the setup
                // again.
                if (m_oDataModelImage.AreAllInstallationsSuccesfullyClosed == false && m_bInstallationComplete == true)
                {
                    userControlTabProgress.ResetUserControlValues();
                    userControlTabProgress.SetUserControlInit();
                    m_bInstallationComplete = false;
                    m_oDataModelImage.AreAllInstallationsSuccesfullyClosed = true;
                }
                
            }
        }

        /// <summary> decreases the index value in the tabcontrol and hides the left arrow button when the dialog the index 0 is reached </summary>
        private void GoToPreviousDialog()
        {
            if (wizardTabcontrol.SelectedIndex > 0)
            {
                ChangeTab(m_SelectedTab = m_SelectedTab - 1);
            }
            if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Welcome)
            {
                // The left arrow hides only on the start page; going back always shows the right
                // arrow.
                metroPanelLeftArrow.Hide();
            }
            metroPanelRightArrow.Visible = true;
            ChangeLabelText();
        }

        /// <summary> trigger method of the right arrow button </summary>
        private void button_arrow_right_Click(object sender, EventArgs e)
        {
            // if the user choose another folder pattern he must rescan in remote devices for option 
            if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Welcome && m_oDataModelImage.GetUpdateFromNetworkDrive()) 
            {
                userControlRemote.RescanDevices(); 
            }
            // The checks run in order and the first that fails shows its warning and keeps the
            // current page; only when none fails does the wizard advance.
            if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Welcome && m_oDataModelImage.IsImageSelected() == false)
            {
                CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.ImageNoSelected));
            }
            else if ( wizardTabcontrol.SelectedIndex == (int)eTabPages.Welcome && m_oDataModelImage.GetUpdateFromNetworkDrive() && m_oDataModelImage.IsNetworkLoginDataEntered()== false )
            {
                CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.LoginDataFail));
            }
            else if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Remote && m_oDataModelImage.IsLoginDataValid(userControlRemote.GetListOfSelectedDevices()) == false && m_oDataModelImage.GetUpdateFromNetworkDrive())         // check access rights
            {
                // On the remote page the login data is checked against the selected devices only
                // for network-drive updates.
                CGuiHelper.ShowWarningMessagebox(this, CLanguageString.Get(Strings.LoginDataError));
            }
            else
            {
                BeginControlUpdate(wizardTabcontrol);
                BeginControlUpdate(this);
                GoToNextDialog();
                EndControlUpdate(this);
                EndControlUpdate(wizardTabcontrol);
            }
            // Runs after every click, blocked or not, so the right arrow matches the page now
            // shown.
            UpdateRemoteDialogButton();
        }

        /// <summary> run the setup and disable the navigation </summary>
        private void RunSetup()
        {
            // The user controls are disabled and the left arrow hidden before the run starts, so
            // the wizard cannot be left while it installs.
            m_oUserControlGroupHandler.SetUsercontrolsDisabled(); 
            metroPanelLeftArrow.Visible = false;
            userControlTabProgress.RunSetup();
        }

        /// <summary> called when the "start now" button is clicked in UC progress </summary>
        private void UserControlEvent_Progress_StartButtonClicked(object sender, EventArgs e)
        {
            // The sender must be a Button; the `as` cast gives null otherwise and reading Text
            // throws.
            String sButtonText = (sender as System.Windows.Forms.Button).Text;
            // on "exit" we quit the app
            if (sButtonText == "Beenden" || sButtonText == "Exit")
            {
                // Environment.Exit ends the process at once with exit code 1, so Main never
                // returns its 0.
                Environment.Exit(1);
            }
            else
            {
                // run the installation
                if(!m_bInstallationComplete)
                
                {
                    // Once an installation has completed this click does nothing until
                    // GoToNextDialog clears the flag after an unsuccessful run.
                    RunSetup();
                }
            }
        }

        /// <summary> enables the scroll navigation </summary>
        private void UserControlEvent_Progress_InstallationComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // The left arrow comes back only when not every installation closed successfully;
            // after a fully successful run the wizard cannot be left or restarted.
            m_bInstallationComplete = true; 
            if (!m_oDataModelImage.AreAllInstallationsSuccesfullyClosed)
            {

                userControlTabProgress.IsArrowbuttonAllowed = true;
                metroPanelLeftArrow.Visible = true;
                m_oUserControlGroupHandler.SetUsercontrolsReadyForNextInstallation();
            }
        }

        /// <summary> deactivates the navigation via keyboard or mouse scrolling </summary>
        private void wizardTabcontrol_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (wizardTabcontrol.SelectedIndex != m_SelectedTab)
            {
                // Selecting fires before the switch, so the index compared is the one being left.
                e.Cancel = true;
            }
        }
        /// <summary> initializes the dialog when the form is loaded </summary>
        private void DialogMain_Load(object sender, EventArgs e)
        {
            // workaround to open corresponding setup scripts in case the tool is started from a different path 
            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
            
            // The handler exists only from here on, so anything using m_oUserControlGroupHandler
            // must run after Load.
            m_oUserControlGroupHandler = new CUsercontrolGroupHandler(userControlTabProgress, userControlTabWelcome, userControlRemote);
            if (string.IsNullOrEmpty(m_oSetupParams.GetRemoteDevice()) == false)
            {
                userControlTabWelcome.SetRemoteInstallation(true);
            }
            Style = MetroFramework.MetroColorStyle.OBTATO;
            labelHeadline.ForeColor = MetroFramework.CustomTheme.Element_BorderColor_Unselected;
            metroPanelDrawer.BackColor = MetroFramework.CustomTheme.Element_BorderColor_Selected;
            metroProgressSpinnerLoading.Style = MetroFramework.MetroColorStyle.OBTATO;
            // The tab control stays hidden while the data model and dialogs are set up and is
            // shown again at the end.
            wizardTabcontrol.Visible = false;
            Initialize();
            AlveFen.CLogger.LogMessage(AlveFen.CLogger.ELogSeverity.Info, "Start an image update from the GUI...");
            // The model Initialize just created is passed by ref, so the handler and this form
            // share the same instance.
            m_oUserControlGroupHandler.SetImageDistributorData(ref m_oDataModelImage);
            InitializeDialogs();
            // In only-scan mode the right arrow is both hidden and disabled, since the wizard
            // already sits on the remote page.
            if(m_oDataModelImage.OnlyScanToolApp())
            {
                metroPanelRightArrow.Visible = false;
                metroPanelRightArrow.Enabled = false;
            }
            else
            {

                metroPanelRightArrow.Visible = true;
            }
            wizardTabcontrol.Visible = true;
        }

        /// <summary> adapt the system color scheme to the customer </summary>
        private void ParseColorValues()
        {
            AlveFen.CCustomColorXMLParser parser = new AlveFen.CCustomColorXMLParser();
            // The relative path resolves against the process's current directory at construction
            // time, before Load sets it to the executable's folder.
            if (parser.ParseCustomColorXml("..\\Tools\\CustomColors.xml"))
            {
                parser.OverwriteMetroColorValues();
            }
            else 
	        {
                // If the XML cannot be parsed, the colors come from the resources instead.
                parser.SetColor("BackgroundColor", Properties.Resources.BackgroundColor);
                parser.SetColor("BorderColor_Selected", Properties.Resources.BorderColor_Selected);
                parser.SetColor("BorderColor_Unselected", Properties.Resources.BorderColor_Unselected);
                parser.SetColor("Color_Disabled", Properties.Resources.Color_Disabled);
                parser.SetColor("Error_BackColor", Properties.Resources.Error_BackColor);
                parser.SetColor("Info_BackColor", Properties.Resources.Info_BackColor);
                parser.SetColor("Success_BackColor", Properties.Resources.Success_BackColor);
                parser.SetColor("Warning_BackColor", Properties.Resources.Warning_BackColor);
                parser.OverwriteMetroColorValues();
	        }
        }

        /// <summary> determines whether the arrow button appears or not. it depends on the setup data and the values of the usercontrol </summary>
        private void userControlRemote_DeviceSelected(object sender, DataGridViewCellEventArgs e)
        {
            UpdateRemoteDialogButton();
        }

        /// <summary> determines whether the arrow button appears or not. it depends on the setup data and the values of the usercontrol </summary>
        public void UpdateRemoteDialogButton()
        {
            // The start page always allows the arrow; on the remote page it needs a non-zero image
            // size and at least one selected device; the progress page or a zero-size image hides
            // it.
            if (wizardTabcontrol.SelectedIndex == (int)eTabPages.Welcome)
            {
                userControlRemote.IsArrowbuttonAllowed = true;
            }
            else if(m_oDataModelImage.GetSizeOfSelectedImageFileInMegaByte() != 0 && wizardTabcontrol.SelectedIndex != (int)eTabPages.Progress)
            {
                userControlRemote.IsArrowbuttonAllowed = userControlRemote.IsAnyDeviceSelected();
            }
            else
            {
                userControlRemote.IsArrowbuttonAllowed = false;
            }
            // The right arrow mirrors the remote control's flag on every page.
            metroPanelRightArrow.Visible = userControlRemote.IsArrowbuttonAllowed;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both arrows start hidden and are panels wired to MouseUp, so any mouse button triggers
        /// navigation; Load shows the right arrow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDialogMain));
            this.labelHeadline = new System.Windows.Forms.Label();
            this.backgroundWorkerLoadSetup = new System.ComponentModel.BackgroundWorker();
            this.metroPanelRightArrow = new MetroFramework.Controls.MetroPanel();
            this.metroPanelLeftArrow = new MetroFramework.Controls.MetroPanel();
            this.metroPanelDrawer = new MetroFramework.Controls.MetroPanel();
            this.metroProgressSpinnerLoading = new MetroFramework.Controls.MetroProgressSpinner();
            this.wizardTabcontrol = new EvmeFen.CBaseWizard();
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.userControlTabWelcome = new EvmeFen.CUserControlWelcome();
            this.tabPageRemote = new System.Windows.Forms.TabPage();
            this.userControlRemote = new EvmeFen.CUserControlRemote();
            this.tabPageProgress = new System.Windows.Forms.TabPage();
            this.userControlTabProgress = new EvmeFen.CUserControlProgress();
            this.wizardTabcontrol.SuspendLayout();
            this.tabPageStart.SuspendLayout();
            this.tabPageRemote.SuspendLayout();
            this.tabPageProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeadline
            // 
            this.labelHeadline.AutoSize = true;
            this.labelHeadline.BackColor = System.Drawing.Color.Transparent;
            this.labelHeadline.Font = new System.Drawing.Font("Segoe UI Semibold", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadline.ForeColor = System.Drawing.Color.Gray;
            this.labelHeadline.Location = new System.Drawing.Point(79, 25);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new System.Drawing.Size(405, 45);
            this.labelHeadline.TabIndex = 4;
            this.labelHeadline.Text = "Loading installation data...";
            // 
            // metroPanelRightArrow
            // 
            this.metroPanelRightArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanelRightArrow.AutoSize = true;
            this.metroPanelRightArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroPanelRightArrow.BackgroundImage")));
            this.metroPanelRightArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.metroPanelRightArrow.HorizontalScrollbarBarColor = true;
            this.metroPanelRightArrow.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelRightArrow.HorizontalScrollbarSize = 10;
            this.metroPanelRightArrow.Location = new System.Drawing.Point(905, 25);
            this.metroPanelRightArrow.Name = "metroPanelRightArrow";
            this.metroPanelRightArrow.Size = new System.Drawing.Size(95, 50);
            this.metroPanelRightArrow.TabIndex = 6;
            this.metroPanelRightArrow.VerticalScrollbarBarColor = true;
            this.metroPanelRightArrow.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelRightArrow.VerticalScrollbarSize = 10;
            this.metroPanelRightArrow.Visible = false;
            this.metroPanelRightArrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_arrow_right_Click);
            // 
            // metroPanelLeftArrow
            // 
            this.metroPanelLeftArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("metroPanelLeftArrow.BackgroundImage")));
            this.metroPanelLeftArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.metroPanelLeftArrow.HorizontalScrollbarBarColor = true;
            this.metroPanelLeftArrow.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelLeftArrow.HorizontalScrollbarSize = 10;
            this.metroPanelLeftArrow.Location = new System.Drawing.Point(23, 25);
            this.metroPanelLeftArrow.Name = "metroPanelLeftArrow";
            this.metroPanelLeftArrow.Size = new System.Drawing.Size(50, 50);
            this.metroPanelLeftArrow.TabIndex = 5;
            this.metroPanelLeftArrow.VerticalScrollbarBarColor = true;
            this.metroPanelLeftArrow.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelLeftArrow.VerticalScrollbarSize = 10;
            this.metroPanelLeftArrow.Visible = false;
            this.metroPanelLeftArrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_arrow_left_Click);
            // 
            // metroPanelDrawer
            // 
            this.metroPanelDrawer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanelDrawer.BackColor = System.Drawing.Color.Red;
            this.metroPanelDrawer.HorizontalScrollbarBarColor = true;
            this.metroPanelDrawer.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelDrawer.HorizontalScrollbarSize = 10;
            this.metroPanelDrawer.Location = new System.Drawing.Point(-8, 79);
            this.metroPanelDrawer.Name = "metroPanelDrawer";
            this.metroPanelDrawer.Size = new System.Drawing.Size(1029, 2);
            this.metroPanelDrawer.TabIndex = 7;
            this.metroPanelDrawer.UseCustomBackColor = true;
            this.metroPanelDrawer.UseStyleColors = true;
            this.metroPanelDrawer.VerticalScrollbarBarColor = false;
            this.metroPanelDrawer.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelDrawer.VerticalScrollbarSize = 10;
            // 
            // metroProgressSpinnerLoading
            // 
            this.metroProgressSpinnerLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroProgressSpinnerLoading.Location = new System.Drawing.Point(928, 27);
            this.metroProgressSpinnerLoading.Maximum = 100;
            this.metroProgressSpinnerLoading.Name = "metroProgressSpinner1";
            this.metroProgressSpinnerLoading.Size = new System.Drawing.Size(45, 45);
            this.metroProgressSpinnerLoading.TabIndex = 0;
            this.metroProgressSpinnerLoading.UseSelectable = true;
            this.metroProgressSpinnerLoading.Value = 60;
            // 
            // wizardTabcontrol
            // 
            this.wizardTabcontrol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardTabcontrol.Controls.Add(this.tabPageStart);
            this.wizardTabcontrol.Controls.Add(this.tabPageRemote);
            this.wizardTabcontrol.Controls.Add(this.tabPageProgress);
            this.wizardTabcontrol.Location = new System.Drawing.Point(50, 101);
            this.wizardTabcontrol.Multiline = true;
            this.wizardTabcontrol.Name = "wizardTabcontrol";
            this.wizardTabcontrol.Padding = new System.Drawing.Point(6, 8);
            this.wizardTabcontrol.SelectedIndex = 0;
            this.wizardTabcontrol.Size = new System.Drawing.Size(950, 476);
            this.wizardTabcontrol.TabIndex = 3;
            this.wizardTabcontrol.Theme = Properties.Settings.Default.MetroTheme;
            this.wizardTabcontrol.UseSelectable = true;
            this.wizardTabcontrol.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.wizardTabcontrol_Selecting);
            // 
            // tabPageStart
            // 
            this.tabPageStart.BackColor = System.Drawing.Color.Transparent;
            this.tabPageStart.Controls.Add(this.userControlTabWelcome);
            this.tabPageStart.Location = new System.Drawing.Point(4, 38);
            this.tabPageStart.Name = "tabPageStart";
            this.tabPageStart.Size = new System.Drawing.Size(942, 434);
            this.tabPageStart.TabIndex = 5;
            this.tabPageStart.Text = "tabPageStart";
            // 
            // userControlTabWelcome
            // 
            this.userControlTabWelcome.BackColor = System.Drawing.Color.Transparent;
            this.userControlTabWelcome.DataModelImageObject = null;
            this.userControlTabWelcome.DialogTitle = "NOT INITIALIZED";
            this.userControlTabWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlTabWelcome.IsArrowbuttonAllowed = true;
            this.userControlTabWelcome.Location = new System.Drawing.Point(0, 0);
            this.userControlTabWelcome.Name = "userControlTabWelcome";
            this.userControlTabWelcome.Size = new System.Drawing.Size(942, 434);
            this.userControlTabWelcome.TabIndex = 0;
            this.userControlTabWelcome.UsercontrolId = EvmeFen.eTabPages.Welcome;
            // 
            // tabPageRemote
            // 
            this.tabPageRemote.Controls.Add(this.userControlRemote);
            this.tabPageRemote.Location = new System.Drawing.Point(4, 35);
            this.tabPageRemote.Name = "tabPageRemote";
            this.tabPageRemote.Size = new System.Drawing.Size(942, 437);
            this.tabPageRemote.TabIndex = 6;
            this.tabPageRemote.Text = "tabPageRemote";
            // 
            // userControlRemote
            // 
            this.userControlRemote.BackColor = System.Drawing.Color.Transparent;
            this.userControlRemote.DataModelImageObject = null;
            this.userControlRemote.DialogTitle = "Select Remote Instrument";
            this.userControlRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlRemote.IsArrowbuttonAllowed = false;
            this.userControlRemote.Location = new System.Drawing.Point(0, 0);
            this.userControlRemote.Name = "userControlRemote";
            this.userControlRemote.Size = new System.Drawing.Size(942, 437);
            this.userControlRemote.TabIndex = 0;
            this.userControlRemote.UsercontrolId = EvmeFen.eTabPages.Remote;
            this.userControlRemote.DeviceSelected += new System.Windows.Forms.DataGridViewCellEventHandler(this.userControlRemote_DeviceSelected);
            // 
            // tabPageProgress
            // 
            this.tabPageProgress.BackColor = System.Drawing.Color.Transparent;
            this.tabPageProgress.Controls.Add(this.userControlTabProgress);
            this.tabPageProgress.Location = new System.Drawing.Point(4, 35);
            this.tabPageProgress.Name = "tabPageProgress";
            this.tabPageProgress.Size = new System.Drawing.Size(942, 437);
            this.tabPageProgress.TabIndex = 3;
            this.tabPageProgress.Text = "tabPageProgress";
            // 
            // userControlTabProgress
            // 
            this.userControlTabProgress.BackColor = System.Drawing.Color.Transparent;
            this.userControlTabProgress.DataModelImageObject = null;
            this.userControlTabProgress.DialogTitle = "Installation Progress";
            this.userControlTabProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlTabProgress.IsArrowbuttonAllowed = false;
            this.userControlTabProgress.Location = new System.Drawing.Point(0, 0);
            this.userControlTabProgress.Name = "userControlTabProgress";
            this.userControlTabProgress.Size = new System.Drawing.Size(942, 437);
            this.userControlTabProgress.TabIndex = 0;
            this.userControlTabProgress.UsercontrolId = EvmeFen.eTabPages.Progress;
            this.userControlTabProgress.StartButtonClicked += new System.EventHandler(this.UserControlEvent_Progress_StartButtonClicked);
            this.userControlTabProgress.InstallationComplete += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UserControlEvent_Progress_InstallationComplete);          
            // 
            // DialogMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.metroProgressSpinnerLoading);
            this.Controls.Add(this.metroPanelDrawer);
            this.Controls.Add(this.metroPanelRightArrow);
            this.Controls.Add(this.metroPanelLeftArrow);
            this.Controls.Add(this.labelHeadline);
            this.Controls.Add(this.wizardTabcontrol);
            this.DisplayHeader = false;
            this.ForeColor = System.Drawing.Color.Maroon;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CDialogMain";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.Style = Properties.Settings.Default.MetroColorStyle;
            this.Text = "System Remote Update Tool";
            this.TextAlign = MetroFramework.Forms.MetroFormTextAlign.Center;
            this.Theme = Properties.Settings.Default.MetroTheme;
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.Load += new System.EventHandler(this.DialogMain_Load);
            this.wizardTabcontrol.ResumeLayout(false);
            this.tabPageStart.ResumeLayout(false);
            this.tabPageRemote.ResumeLayout(false);
            this.tabPageProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        /// <summary>
        /// Set by InstallationComplete and cleared in GoToNextDialog only after an unsuccessful
        /// run; while set, the start button runs no setup.
        /// </summary>
        private bool m_bInstallationComplete = false; /// <summary> flag that the installation procedure is completed </summary>

        private System.ComponentModel.IContainer components = null;  /// <summary> holds the designer components </summary>

    }
    /// Main class of this GUI application
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as clipboard
        /// and common dialogs.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Controls default to GDI+ text rendering; this must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(true);
            // Run blocks until the form closes, and Main then returns 0.
            Application.Run(new CDialogMain(args));
            return 0; 
        }
    }
}
