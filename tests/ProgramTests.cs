/*
 * Drives the main wizard and its pages, using the shared device processes where a device is
 * needed. OpenMainDialog builds a bin and Tools folder pair with a CustomColors.xml, makes bin the
 * working folder and shows CDialogMain, so the dialog finds its colours in ..\Tools. Tests then
 * fill fields, press buttons, call the private arrow handlers through reflection, and answer
 * message boxes with TestSupport.AnswerForm. Long runs are awaited by pumping messages until a
 * button changes, and tests that change the shared theme colours restore them in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeFen;
using MetroFramework.Controls;
using Xunit;

namespace Tests
{
    [Collection("Devices")]
    public class ProgramTests
    {
        private readonly Devices m_oDevices;

        public ProgramTests(Devices devices)
        {
            m_oDevices = devices;
        }

        /// <summary> opens the main dialog as Program.Main does, with ..\Tools\CustomColors.xml beside the working folder </summary>
        private static CDialogMain OpenMainDialog(params string[] args)
        {
            // ..\Tools is reached from bin, so both folders sit under one fresh root.
            string sRoot = TestSupport.NewFolder();
            Directory.CreateDirectory(Path.Combine(sRoot, "Tools"));
            Directory.CreateDirectory(Path.Combine(sRoot, "bin"));
            File.WriteAllText(Path.Combine(sRoot, "Tools", "CustomColors.xml"), "<Colors><Color ColorName=\"BackgroundColor\" ColorValue=\"1,2,3\"/></Colors>");
            // Changes the working folder for the whole process; each call points it at a new bin
            // folder.
            Directory.SetCurrentDirectory(Path.Combine(sRoot, "bin"));
            CDialogMain dialog = new CDialogMain(args);
            dialog.Show();
            // One DoEvents lets the messages queued by Show run before the caller inspects
            // controls.
            Application.DoEvents();
            return dialog;
        }

        private static string PressRightArrow(CDialogMain dialog)
        {
            string sWarning = null;
            // Before pressing OK, the handler saves the text of the warning box's first label;
            // null is returned if no warning box opens.
            using (TestSupport.AnswerForm("Warning", form => { sWarning = form.Controls.OfType<Label>().First().Text; TestSupport.Click(form, "OK"); }))
            {
                // The private handler is called directly with a null sender and empty event
                // arguments.
                typeof(CDialogMain).GetMethod("button_arrow_right_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            return sWarning;
        }

        [Fact]
        public void MainDialogOpensOnWelcomePageWithCustomColoursAndLog()
        {
            try
            {
                using (CDialogMain dialog = OpenMainDialog())
                {
                    Assert.Equal("Welcome", TestSupport.Find<Label>(dialog, "labelHeadline").Text);
                    Assert.Equal(0, TestSupport.Find<TabControl>(dialog, "wizardTabcontrol").SelectedIndex);
                    Assert.Equal(Color.FromArgb(1, 2, 3), dialog.BackColor);
                    // The start message is read from a fixed log file under the system temp
                    // folder, so lines from earlier runs can be present as well.
                    string sLog = File.ReadAllText(Path.Combine(Path.GetTempPath(), "Installationservice", "KratosInstaller.log"));
                    Assert.Contains("Info: Start an image update from the GUI...", sLog);
                }
            }
            finally
            {
                // The dialog applied the 1,2,3 background, so the default colours are restored for
                // later tests.
                new AlveFen.CCustomColorXMLParser().OverwriteMetroColorValues();
            }
        }

        [Fact]
        public void ScanToolOpensOnRemotePageWithNoWayForward()
        {
            using (CDialogMain dialog = OpenMainDialog("/ScanTool"))
            {
                // With /ScanTool the wizard opens on page 1, and the right-arrow panel is both
                // hidden and disabled.
                Assert.Equal(1, TestSupport.Find<TabControl>(dialog, "wizardTabcontrol").SelectedIndex);
                Assert.False(TestSupport.Find<Control>(dialog, "metroPanelRightArrow").Visible);
                Assert.False(TestSupport.Find<Control>(dialog, "metroPanelRightArrow").Enabled);
            }
        }

        [Fact]
        public void ParameterAnalyzerReadsSwitchesAndWarnsOnUnknownOnes()
        {
            // The lowercase /scantool sets the scan-only flag, and without /remote the device
            // address is empty.
            CParameterAnalyzer scan = new CParameterAnalyzer(new[] { "/scantool", "/silent" }, true, null);
            Assert.True(scan.m_bOnlyScanTool);
            Assert.Equal("", scan.GetRemoteDevice());

            CParameterAnalyzer remote = new CParameterAnalyzer(new[] { "/remote:127.0.0.21" }, true, null);
            Assert.False(remote.m_bOnlyScanTool);
            // The address is the text after "/remote:".
            Assert.Equal("127.0.0.21", remote.GetRemoteDevice());

            string sWarning = null;
            using (TestSupport.AnswerForm("Warning", form => { sWarning = form.Controls.OfType<Label>().First().Text; TestSupport.Click(form, "OK"); }))
            {
                // An unknown switch shows a Warning box with "Unknown parameter: " plus the
                // argument, which is answered with OK.
                new CParameterAnalyzer(new[] { "/bogus" }, true, null);
            }
            Assert.Equal("Unknown parameter: /bogus", sWarning);
        }

        [Fact]
        public void RemoteSwitchStartsWelcomePageInShareMode()
        {
            using (CDialogMain dialog = OpenMainDialog("/remote:127.0.0.21"))
            {
                // /remote puts the model in share mode and checks the Remote radio button; without
                // it the model stays in local mode.
                Assert.True(dialog.m_oDataModelImage.GetUpdateFromNetworkDrive());
                Assert.True(TestSupport.Find<MetroRadioButton>(dialog, "metroRadioButtonRemote").Checked);
            }
            using (CDialogMain dialog = OpenMainDialog())
            {
                Assert.False(dialog.m_oDataModelImage.GetUpdateFromNetworkDrive());
            }
        }

        [Fact]
        public void WelcomePageFillsTheDataModel()
        {
            string sImage = Path.Combine(TestSupport.NewFolder(), "big.wim");
            // SetLength gives the file 4,000,000,001 bytes without writing any data; this size is
            // accepted when the file is chosen.
            using (FileStream file = File.Create(sImage))
                file.SetLength(4000000001);
            CDataModelImageDistributor model = new CDataModelImageDistributor();
            using (Form host = new Form())
            {
                CUserControlWelcome welcome = new CUserControlWelcome { DataModelImageObject = model };
                host.Controls.Add(welcome);
                host.Show();
                welcome.SetUserControlInit();
                welcome.EnableRemoteButton();
                Assert.False(model.GetUpdateFromNetworkDrive());

                // Remote mode is set first, and the model values are checked only after the image
                // dialog closes.
                welcome.SetRemoteInstallation(true);
                TestSupport.Find<MetroTextBox>(welcome, "metroTextBoxUser").Text = "admin";
                TestSupport.Find<MetroTextBox>(welcome, "metroTextBoxPassword").Text = "secret";
                TestSupport.Find<MetroTextBox>(welcome, "metroTextBoxShare").Text = @"\\server\images";
                // The image dialog is answered by typing the path and pressing OK.
                using (TestSupport.AnswerForm("Select image file", form =>
                {
                    TestSupport.Find<MetroTextBox>(form, "metroFilePathBox").Text = sImage;
                    TestSupport.Find<Button>(form, "metroOkButton").PerformClick();
                }))
                {
                    TestSupport.Find<Button>(welcome, "metroButtonOpenImage").PerformClick();
                }

                Assert.True(model.GetUpdateFromNetworkDrive());
                Assert.Equal("admin", model.GetNetworkUserName());
                Assert.Equal("secret", model.GetNetworkPassword());
                // The share is stored with a trailing backslash added.
                Assert.Equal(@"\\server\images\", model.GetNetworkShare());
                Assert.Equal(sImage, model.GetPathToImageFile());

                // a too small image, Retry, and the new browse cancelled: the image stays as it was
                string sSmall = Path.Combine(TestSupport.NewFolder(), "small.wim");
                File.WriteAllBytes(sSmall, new byte[10]);
                // The three answers nest: the small file is chosen, the size box is answered with
                // Retry, and the next dialog, titled "Select the image file", is closed without a
                // choice, so the model keeps sImage.
                using (TestSupport.AnswerForm("Select the image file", form => form.Close()))
                using (TestSupport.AnswerForm("Invalid file size", form => TestSupport.Click(form, "Retry")))
                using (TestSupport.AnswerForm("Select image file", form =>
                {
                    TestSupport.Find<MetroTextBox>(form, "metroFilePathBox").Text = sSmall;
                    TestSupport.Find<Button>(form, "metroOkButton").PerformClick();
                }))
                {
                    TestSupport.Find<Button>(welcome, "metroButtonOpenImage").PerformClick();
                }
                Assert.Equal(sImage, model.GetPathToImageFile());

                // Answering Yes clears the stored login, so IsNetworkLoginDataEntered turns false.
                using (TestSupport.AnswerForm("Reset network login", form => TestSupport.Click(form, "Yes")))
                {
                    TestSupport.Find<Button>(welcome, "metroButtonResetNetwork").PerformClick();
                }
                Assert.False(model.IsNetworkLoginDataEntered());
            }
        }

        [Fact]
        public void RightArrowWarnsWithoutImageOrShareLogin()
        {
            using (CDialogMain dialog = OpenMainDialog())
            {
                TabControl wizard = TestSupport.Find<TabControl>(dialog, "wizardTabcontrol");
                // Without an image the right arrow warns, and the wizard stays on page 0.
                Assert.Equal("Please select an image file first.", PressRightArrow(dialog));
                Assert.Equal(0, wizard.SelectedIndex);

                dialog.m_oDataModelImage.SetPathToImageFile("/images/big.wim");
                TestSupport.Find<MetroRadioButton>(dialog, "metroRadioButtonRemote").Checked = true;
                // With an image set but share mode and no login entered, the warning switches to
                // the login message.
                Assert.Equal("Please enter the user name and password of the network share.", PressRightArrow(dialog));
                Assert.Equal(0, wizard.SelectedIndex);
            }
        }

        [Fact]
        public void FailedRunLetsTheUserGoBackAndRetry()
        {
            string sImage = Path.Combine(TestSupport.NewFolder(), "small.wim");
            // A 2,000,000-byte image is more than SmallDisk's 1 MB disk, so the run is expected to
            // fail.
            File.WriteAllBytes(sImage, new byte[2000000]);
            using (CDialogMain dialog = OpenMainDialog())
            {
                MethodInfo right = typeof(CDialogMain).GetMethod("button_arrow_right_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo left = typeof(CDialogMain).GetMethod("button_arrow_left_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                TabControl wizard = TestSupport.Find<TabControl>(dialog, "wizardTabcontrol");
                dialog.m_oDataModelImage.SetPathToImageFile(sImage);
                right.Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(1, wizard.SelectedIndex);
                // Adds the device by address; the checkbox in the first grid row is then ticked to
                // select it.
                TestSupport.Find<MetroTextBox>(dialog, "metroTextBoxAddress").Text = Devices.SmallDisk;
                TestSupport.Find<Button>(dialog, "metroButtonAdd").PerformClick();
                ((MetroCheckBox)TestSupport.Find<DataGridView>(dialog, "metroGridDevices").Rows[0].Cells["columnSelect"].Value).Checked = true;
                right.Invoke(dialog, new object[] { null, EventArgs.Empty });
                // Page 2 holds the progress page with the Start button.
                Assert.Equal(2, wizard.SelectedIndex);

                Button start = TestSupport.Find<Button>(dialog, "metroButtonStart");
                // the Start button lies wholly inside the form's client area and every panel around it
                Rectangle rStart = dialog.RectangleToClient(start.RectangleToScreen(start.ClientRectangle));
                for (Control parent = start.Parent; parent != null; parent = parent.Parent)
                    Assert.True(dialog.RectangleToClient(parent.RectangleToScreen(parent.ClientRectangle)).Contains(rStart), parent.Name + " cuts off " + rStart);
                start.PerformClick();
                // Waits up to 60 for the Start button to turn into Exit.
                Assert.True(TestSupport.PumpUntil(() => start.Text == "Exit", 60));
                Assert.False(dialog.m_oDataModelImage.GetListRemoteDevices()[0].bSuccesInstallation);
                // After a failed run the left arrow is shown so the user can go back.
                Assert.True(TestSupport.Find<Control>(dialog, "metroPanelLeftArrow").Visible);

                // Going back one page and forward again resets the Start button's text and enables
                // it for a new run.
                left.Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(1, wizard.SelectedIndex);
                right.Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, wizard.SelectedIndex);
                Assert.Equal("Start installation", start.Text);
                Assert.True(start.Enabled);
            }
        }

        [Fact]
        public void ScanListsDevicesAndReturnsCheckedRows()
        {
            CDataModelImageDistributor model = new CDataModelImageDistributor();
            model.SetUpdateFromNetworkDrive(false);
            using (Form host = new Form())
            {
                CUserControlRemote remote = new CUserControlRemote { DataModelImageObject = model };
                host.Controls.Add(remote);
                host.Show();
                remote.SetUserControlInit();
                // A fresh page has no selected devices.
                Assert.Empty(remote.GetListOfSelectedDevices());
                DataGridView grid = TestSupport.Find<DataGridView>(remote, "metroGridDevices");

                TestSupport.Find<MetroTextBox>(remote, "metroTextBoxAddress").Text = Devices.Old;
                TestSupport.Find<Button>(remote, "metroButtonAdd").PerformClick();
                // Adding one address gives exactly one row with that IP, and adding the same
                // address again raises the warning below.
                Assert.Equal(Devices.Old, grid.Rows.Cast<DataGridViewRow>().Single().Cells["columnIP"].Value);
                string sWarning = null;
                using (TestSupport.AnswerForm("Warning", form => { sWarning = form.Controls.OfType<Label>().First().Text; TestSupport.Click(form, "OK"); }))
                {
                    TestSupport.Find<Button>(remote, "metroButtonAdd").PerformClick();
                }
                Assert.Equal("This device is already in the list.", sWarning);

                TestSupport.Find<MetroTextBox>(remote, "metroTextBoxSubnet").Text = "127.0.0";
                // Scans the "127.0.0" subnet. The Scan button is polled for up to 120 until it is
                // enabled again, which marks the end of the scan.
                TestSupport.Find<Button>(remote, "metroButtonScan").PerformClick();
                Assert.True(TestSupport.PumpUntil(() => TestSupport.Find<Button>(remote, "metroButtonScan").Enabled, 120));

                // Single requires each address to appear once in the model's list, even though Old
                // was already added by hand.
                stRemoteDevice supported = model.GetListOfAllDevices().Single(d => d.deviceIP.ToString() == Devices.Supported);
                stRemoteDevice old = model.GetListOfAllDevices().Single(d => d.deviceIP.ToString() == Devices.Old);
                Assert.Equal(new[] { "Dev-21", "SN-21" }, new[] { supported.sDevicename, supported.sDeviceSerial });
                Assert.True(supported.bIsServiceSupported);
                Assert.False(old.bIsServiceSupported);
                DataGridViewRow oldRow = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["columnIP"].Value == Devices.Old);
                Assert.Equal("Service not supported", oldRow.Cells["columnState"].Value);
                // The unsupported device is listed but not selected, and nothing is selected until
                // a checkbox is ticked.
                Assert.False(remote.IsAnyDeviceSelected());

                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["columnIP"].Value == Devices.Supported);
                ((MetroCheckBox)row.Cells["columnSelect"].Value).Checked = true;
                Assert.Same(supported, remote.GetListOfSelectedDevices().Single());

                // The second context-menu item copies rows as tab-separated name, serial and IP,
                // each ending in CRLF.
                grid.ContextMenuStrip.Items[1].PerformClick();
                Assert.Contains("Dev-21\tSN-21\t" + Devices.Supported + "\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void ProbeWithWrongShareLoginMarksLoginInvalid()
        {
            string sShare = TestSupport.NewFolder();
            stRemoteDevice device;
            // GetDevicedata returns true whenever the device answers, and the share login result
            // is reported separately in bLoggingDataValid. The three probes use a wrong password,
            // the right login, and the right login with a share folder that does not exist.
            Assert.True(CCommandHandler.GetDevicedata(Devices.Supported, 2000, out device, Devices.User, "wrong", sShare));
            Assert.False(device.bLoggingDataValid);
            Assert.True(CCommandHandler.GetDevicedata(Devices.Supported, 2000, out device, Devices.User, Devices.Password, sShare));
            Assert.True(device.bLoggingDataValid);
            Assert.True(CCommandHandler.GetDevicedata(Devices.Supported, 2000, out device, Devices.User, Devices.Password, sShare + "-missing"));
            Assert.False(device.bLoggingDataValid);
        }
    }
}
