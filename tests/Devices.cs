/*
 * Starts one DeviceService process per loopback address, each with its own name, serial, version
 * and extra options, and waits until it accepts TCP connections on port 4422 before starting the
 * next. Each process keeps its files in a folder under Root, which tests read through Storage and
 * Log. xUnit shares one instance across the "Devices" collection, so the processes serve every
 * test in it and are killed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts device stand-ins (stubs/DeviceService) on loopback addresses for the tests that talk
    /// to devices, and stops them at the end. Every device accepts the share login admin/secret.
    /// </summary>
    public sealed class Devices : IDisposable
    {
        /// <summary>
        /// Each address maps to one process configured in the constructor, and tests choose a
        /// device's behaviour by passing its address.
        /// </summary>
        public const string Supported = "127.0.0.21", Old = "127.0.0.22", SmallDisk = "127.0.0.23", Damaged = "127.0.0.24";
        public const string User = "admin", Password = "secret";

        private readonly List<Process> m_lProcesses = new List<Process>();
        /// <summary>
        /// Created once per fixture; each device's folder is this root joined with its address.
        /// </summary>
        public readonly string Root = TestSupport.NewFolder();

        public Devices()
        {
            Start(Supported, "Dev-21", "SN-21", "1.27");
            Start(Old, "Dev-22", "SN-22", "1.26");
            Start(SmallDisk, "Dev-23", "SN-23", "1.30", "--disk-mb", "1");
            Start(Damaged, "Dev-24", "SN-24", "1.27", "--damaged-drive", "yes");
        }

        /// <summary> the folder that stands for a device's drives </summary>
        public string Storage(string sAddress)
        {
            return Path.Combine(Root, sAddress);
        }

        /// <summary> the device's own log </summary>
        public string Log(string sAddress)
        {
            // Reads the whole file on each call, so callers that poll see everything the device
            // has written so far; File.ReadAllText throws if the file does not exist yet.
            return File.ReadAllText(Path.Combine(Storage(sAddress), "device.log"));
        }

        private void Start(string sAddress, string sName, string sSerial, string sVersion, params string[] saMore)
        {
            // The assembly path is mono's first argument and the options follow. saMore is joined
            // with spaces and appended, so extra options are given as name/value pairs, as in the
            // constructor.
            string sArgs = string.Format("\"{0}\" --address {1} --name {2} --serial {3} --version {4} --storage \"{5}\" --user {6} --password {7} {8}",
                typeof(DeviceService.Program).Assembly.Location, sAddress, sName, sSerial, sVersion, Storage(sAddress), User, Password, string.Join(" ", saMore));
            // Standard output is redirected and read asynchronously by an empty handler, so the
            // output is drained and discarded.
            Process process = Process.Start(new ProcessStartInfo("mono", sArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            m_lProcesses.Add(process);
            // Polls up to 100 times, 100 ms apart (about 10 s), by opening and closing a TCP
            // connection to port 4422. The first connection that succeeds returns.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient(sAddress, 4422))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Reached only after every attempt failed; the process is already in m_lProcesses, so
            // Dispose still kills it.
            throw new InvalidOperationException("device stand-in did not start on " + sAddress);
        }

        public void Dispose()
        {
            foreach (Process process in m_lProcesses)
            {
                process.Kill();
                // Each process gets up to 5 s to exit after Kill.
                process.WaitForExit(5000);
            }
        }
    }

    /// <summary>
    /// Binds Devices to the collection name; classes marked [Collection("Devices")] receive the
    /// shared instance through their constructor.
    /// </summary>
    [CollectionDefinition("Devices")]
    public class DevicesCollection : ICollectionFixture<Devices>
    {
    }
}
