/*
 * Runs real installations against the device processes from the shared Devices fixture and checks
 * the outcome on both sides. Helpers build a CDataModelImageDistributor in local or share mode and
 * run CInstallationExecution with CLogger redirected to a fresh file. They return the result
 * together with that log text, so assertions can check both the outcome and the order of logged
 * messages. Other tests drive the progress pages inside a host Form and pump messages until a
 * button changes. Effects on the device are checked through the copied file and the device's own
 * log.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using AlveFen;
using EvmeFen;
using Xunit;

namespace Tests
{
    [Collection("Devices")]
    public class InstallationTests
    {
        private readonly Devices m_oDevices;

        public InstallationTests(Devices devices)
        {
            m_oDevices = devices;
        }

        /// <summary> a 10 MB image of random bytes: one full 8,000,000-byte packet and a partial one </summary>
        private static string NewImage()
        {
            // The fixed seed 7 gives the same bytes on every run; with 8,000,000-byte packets the
            // second packet carries the remaining 2,000,000 bytes.
            string sImage = Path.Combine(TestSupport.NewFolder(), "small.wim");
            byte[] data = new byte[10000000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(sImage, data);
            return sImage;
        }

        /// <summary>
        /// bShare selects share mode. The share is a fresh empty local folder on each call, and
        /// only the password can be changed, so a failed login can be forced.
        /// </summary>
        private static CDataModelImageDistributor Model(bool bShare, string sImage, string sPassword = Devices.Password)
        {
            CDataModelImageDistributor model = new CDataModelImageDistributor();
            model.SetUpdateFromNetworkDrive(bShare);
            model.SetPathToImageFile(sImage);
            model.SetNetworkUserName(Devices.User);
            model.SetNetworkPassword(sPassword);
            model.SetNetworkShare(TestSupport.NewFolder());
            return model;
        }

        /// <summary> runs one installation as the progress page does and returns its result and the log it wrote </summary>
        private static Tuple<bool, string> Run(string sAddress, CDataModelImageDistributor model)
        {
            string sLog = Path.Combine(TestSupport.NewFolder(), "run.log");
            // The logger's file name is process-wide, so it is swapped for this run and restored
            // in finally, even when Run throws.
            string sOld = CLogger.GetFileName();
            CLogger.SetFileName(sLog);
            try
            {
                bool bResult = new CInstallationExecution(sAddress, eInstallationType.InstallStandard, model).Run();
                // If the run wrote no log file, the log text is returned as an empty string.
                return Tuple.Create(bResult, File.Exists(sLog) ? File.ReadAllText(sLog) : "");
            }
            finally
            {
                CLogger.SetFileName(sOld);
            }
        }

        /// <summary> probes the devices as the Remote page does and selects all of them </summary>
        private static void SelectDevices(CDataModelImageDistributor model, params string[] saAddresses)
        {
            foreach (string sAddress in saAddresses)
            {
                stRemoteDevice device;
                // Probes with a 2000 timeout and empty login fields; a probe that fails stops the
                // test here instead of at a later step.
                Assert.True(CCommandHandler.GetDevicedata(sAddress, 2000, out device, "", "", ""));
                model.AddDeviceToDeviceList(device);
            }
            // The whole list of probed devices, not a subset, becomes the remote selection.
            model.SetRemoteDevices(model.GetListOfAllDevices());
        }

        private string WaitForDeviceLog(string sAddress, string sText)
        {
            // Pumps messages for up to 10 until the device log holds the text. PumpUntil's result
            // is ignored, so a timeout shows up as a failure of the caller's later assertion.
            TestSupport.PumpUntil(() => m_oDevices.Log(sAddress).Contains(sText), 10);
            return m_oDevices.Log(sAddress);
        }

        private static string Md5(string sFile)
        {
            string sChecksum = null;
            // The checksum comes back through the ref parameter, which starts as null.
            CImageDistributorUtilities.CalculateMD5Checksum(sFile, ref sChecksum);
            return sChecksum;
        }

        [Fact]
        public void LocalModeCopiesTheImageAndStartsTheInstallation()
        {
            string sImage = NewImage();
            Tuple<bool, string> run = Run(Devices.Supported, Model(false, sImage));

            Assert.True(run.Item1);
            // In local mode the image is stored under D/SoftwareUpdate in the device's storage
            // folder and keeps its file name.
            string sCopy = Path.Combine(m_oDevices.Storage(Devices.Supported), "D", "SoftwareUpdate", "small.wim");
            Assert.Equal(Md5(sImage), Md5(sCopy));
            string[] saInOrder = { "The installation service of the device is up to date.", "Copying of the image started.",
                "Copying the image to the device (1%)", "The image was copied to the device.", "The checksum of the copied image is correct.", "Starting the installation..." };
            // Takes the first ordinal position of each expected message in the log, with -1 for a
            // missing one. The next assertions require no -1 and ascending positions, so, for
            // example, the 1% progress line must fall between "Copying of the image started." and
            // "The image was copied to the device.".
            int[] iaPositions = saInOrder.Select(s => run.Item2.IndexOf(s, StringComparison.Ordinal)).ToArray();
            Assert.DoesNotContain(-1, iaPositions);
            Assert.Equal(iaPositions.OrderBy(i => i), iaPositions);
            // The device may still be working after Run returns, so its log is polled for the
            // reboot line before the StartWinRE path is checked.
            string sDeviceLog = WaitForDeviceLog(Devices.Supported, "Reboot after success");
            Assert.Contains("StartWinRE with " + sCopy, sDeviceLog);
        }

        [Fact]
        public void ShareModeChecksTheLoginAndStartsTheInstallation()
        {
            CDataModelImageDistributor model = Model(true, "/images/share.wim");
            Tuple<bool, string> run = Run(Devices.Supported, model);

            Assert.True(run.Item1);
            string sDeviceLog = WaitForDeviceLog(Devices.Supported, "Reboot after success");
            // The device logs the full network path from the model followed by ": 0".
            Assert.Contains("StartWinRE from share " + model.GetFullNetworkPath() + ": 0", sDeviceLog);
        }

        [Fact]
        public void FailedChecksStopTheInstallation()
        {
            string sImage = NewImage();
            // SmallDisk was started with a 1 MB disk, and the image is 10,000,000 bytes.
            Tuple<bool, string> disk = Run(Devices.SmallDisk, Model(false, sImage));
            Assert.False(disk.Item1);
            Assert.Contains("There is not enough free disk space on the device.", disk.Item2);

            // Share mode with a wrong password; the device's error code must appear in the run
            // log.
            Tuple<bool, string> login = Run(Devices.Supported, Model(true, sImage, "wrong"));
            Assert.False(login.Item1);
            Assert.Contains("The command failed on the device with code 1326.", login.Item2);

            // On the damaged drive the copy ends but the checksum differs, and the device log must
            // contain no StartWinRE call.
            Tuple<bool, string> checksum = Run(Devices.Damaged, Model(false, sImage));
            Assert.False(checksum.Item1);
            Assert.Contains("The checksum of the copied image does not match the source file.", checksum.Item2);
            Assert.DoesNotContain("StartWinRE", m_oDevices.Log(Devices.Damaged));

            // a device that answers every packet with a write fault ends the copy
            string sFolder = Path.Combine(m_oDevices.Storage(Devices.Damaged), "D", "SoftwareUpdate");
            // Deleting the folder and writing an empty file at the same path makes every write
            // under that path fail.
            Directory.Delete(sFolder, true);
            File.WriteAllText(sFolder, "");
            try
            {
                // Runs on a worker task so that a copy that never ends shows up as a 60 s timeout
                // instead of blocking the test.
                System.Threading.Tasks.Task<Tuple<bool, string>> write = System.Threading.Tasks.Task.Run(() => Run(Devices.Damaged, Model(false, sImage)));
                Assert.True(write.Wait(60000), "the copy did not end");
                Assert.False(write.Result.Item1);
                Assert.Contains("The image could not be copied to the device.", write.Result.Item2);
            }
            finally
            {
                // Only the file is removed; the folder is not recreated here.
                File.Delete(sFolder);
            }

            // an unreachable device in share mode reports the connection error itself
            Assert.Throws<SocketException>(() => Run("127.0.0.29", Model(true, sImage)));
        }

        [Fact]
        public void ProgressPageRunMarksEachDeviceAndShowsTheLog()
        {
            CDataModelImageDistributor model = Model(false, NewImage());
            // Supported and Old are probed and selected in this order, and the assertions below
            // read rows and list entries 0 and 1 to match.
            SelectDevices(model, Devices.Supported, Devices.Old);
            using (Form host = new Form())
            {
                CUserControlProgress progress = new CUserControlProgress { DataModelImageObject = model };
                host.Controls.Add(progress);
                host.Show();
                progress.SetUserControlInit();
                Button start = TestSupport.Find<Button>(progress, "metroButtonStart");
                progress.RunSetup();
                // The Start button's text changes to "Exit" once the run is over; waits up to 120.
                Assert.True(TestSupport.PumpUntil(() => start.Text == "Exit", 120));

                Assert.True(model.GetListRemoteDevices()[0].bSuccesInstallation);
                Assert.False(model.GetListRemoteDevices()[1].bSuccesInstallation);
                // One device failed, so the model's flag for all installations closed successfully
                // is false.
                Assert.False(model.AreAllInstallationsSuccesfullyClosed);
                DataGridView grid = TestSupport.Find<DataGridView>(progress, "metroGridProgressInformation");
                Assert.Equal("Installation successful", grid.Rows[0].Cells["columnState"].Value);
                Assert.Equal("Service not supported", grid.Rows[1].Cells["columnState"].Value);

                TestSupport.Find<Button>(progress, "metroLogButton").PerformClick();
                Form log = null;
                // The log dialog is looked up among the open forms. Its text is read and the form
                // is closed through Invoke, which runs each call on the thread that owns the
                // dialog.
                Assert.True(TestSupport.PumpUntil(() => (log = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is DialogTextbox)) != null, 10));
                string sLines = (string)log.Invoke((Func<string>)(() => log.Controls[0].Text));
                log.Invoke((Action)log.Close);
                // Each line of the shown log is prefixed with the device's address.
                Assert.Contains(Devices.Supported + " The image was copied to the device.", sLines);
            }
        }

        [Fact]
        public void RemoteProgressPageInstallsEachDeviceOnce()
        {
            string[] saAddresses = { Devices.Supported, Devices.SmallDisk };
            CDataModelImageDistributor model = Model(false, NewImage());
            SelectDevices(model, saAddresses);
            // Counts the device-log lines that contain ValideHardDiskSize. The test expects
            // exactly one more such line per device after the run, so each device was handled
            // once, neither skipped nor repeated.
            Func<string, int> diskChecks = sAddress => m_oDevices.Log(sAddress).Split('\n').Count(l => l.Contains("ValideHardDiskSize"));
            int[] iaBefore = saAddresses.Select(diskChecks).ToArray();
            using (Form host = new Form())
            {
                CUserControlProgressRemote progress = new CUserControlProgressRemote { DataModelImageObject = model };
                host.Controls.Add(progress);
                host.Show();
                progress.SetUserControlInit();
                progress.RunSetup(false);
                Control exit = TestSupport.Find<Control>(progress, "metroButtonExit");
                // The Exit button becomes visible when the run ends; polls up to 120.
                Assert.True(TestSupport.PumpUntil(() => exit.Visible, 120));
                Assert.Equal(iaBefore.Select(i => i + 1), saAddresses.Select(diskChecks));
            }
        }

        [Fact]
        public void DeviceLogIsSavedAsZip()
        {
            // Connects straight to port 4422, sends a basic Log command, and lets SaveLogToFile
            // read the answer from the same stream.
            using (TcpClient client = new TcpClient(Devices.Supported, 4422))
            {
                byte[] command = CCommandHandler.CreateBasicCommand(eCommandType.Log).ToArray();
                client.GetStream().Write(command, 0, command.Length);
                string sFile = CCommandHandler.SaveLogToFile(client.GetStream(), Devices.Supported);

                // The saved file name ends in the device address plus .log.zip, and the archive
                // must hold exactly one entry with the device's log text.
                Assert.EndsWith(Devices.Supported + ".log.zip", sFile);
                using (ZipArchive zip = new ZipArchive(File.OpenRead(sFile)))
                using (StreamReader reader = new StreamReader(zip.Entries.Single().Open()))
                    Assert.Contains("listens on " + Devices.Supported, reader.ReadToEnd());
            }
        }
    }
}
