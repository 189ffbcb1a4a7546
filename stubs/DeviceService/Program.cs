// Stand-in for a remote device's installation service (TCP port 4422), for running and testing
// the program without real devices. One process is one device: it listens on one loopback
// address, holds a storage folder that stands for the device's drives (D:\ is <storage>/D), and
// answers the program's commands with the same frames a device sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DeviceService
{
    public static class Program
    {
        // Command numbers of the protocol (the program's eCommandType).
        const int Version = 0, Devicedata = 3, Log = 6, ResultVersion = 7, ResultDevicedata = 10, ResultLog = 13,
            RemoteViewer = 14, Reboot = 15, ResultExecutionCode = 19, StartWinRE = 21, CopyImageFile = 22,
            ValidateMD5Checksum = 23, ValideHardDiskSize = 24, CheckNetworkLogin = 25;
        // Win32 error codes the device answers with.
        const uint ErrorFileNotFound = 2, ErrorWriteFault = 29, ErrorCrc = 23, ErrorBadNetPath = 53,
            ErrorDiskFull = 112, ErrorLogonFailure = 1326;
        const int FieldLength = 260, NameLength = 64;
        static readonly byte[] Sync = { 0x55, 0xAA, 0x55, 0xAA };

        static string s_sName = "Device", s_sSerial = "0000", s_sVersion = "1.27", s_sStorage = "storage",
            s_sUser = "", s_sPassword = "";
        static long s_lDiskMegaBytes = -1;
        static bool s_bDamagedDrive = false;
        static readonly object s_oLogLock = new object();

        /// <summary>
        /// --address A --name N --serial S --version MAJOR.MINOR --storage DIR [--user U --password P]
        /// [--disk-mb SIZE] [--damaged-drive yes]: SIZE is the size of the device's drive; without it,
        /// the free space of the storage folder's file system counts. A damaged drive stores the
        /// first byte of every image packet inverted.
        /// </summary>
        public static int Main(string[] args)
        {
            string sAddress = "127.0.0.2";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": sAddress = args[i + 1]; break;
                    case "--name": s_sName = args[i + 1]; break;
                    case "--serial": s_sSerial = args[i + 1]; break;
                    case "--version": s_sVersion = args[i + 1]; break;
                    case "--storage": s_sStorage = args[i + 1]; break;
                    case "--user": s_sUser = args[i + 1]; break;
                    case "--password": s_sPassword = args[i + 1]; break;
                    case "--disk-mb": s_lDiskMegaBytes = long.Parse(args[i + 1]); break;
                    case "--damaged-drive": s_bDamagedDrive = args[i + 1] == "yes"; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            s_sStorage = Path.GetFullPath(s_sStorage);
            Directory.CreateDirectory(Path.Combine(s_sStorage, "D"));
            TcpListener listener = new TcpListener(IPAddress.Parse(sAddress), 4422);
            listener.Start();
            WriteLog("Service " + s_sVersion + " of " + s_sName + " (" + s_sSerial + ") listens on " + sAddress + ":4422");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] header;
                    while ((header = ReadExactly(stream, 16)) != null)
                    {
                        int iLength = BigEndian(header, 12);
                        byte[] payload = ReadExactly(stream, iLength - 16);
                        if (!header.Take(4).SequenceEqual(Sync) || payload == null)
                            break;
                        Handle(header[11], payload, stream);
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        static void Handle(int iCommand, byte[] payload, NetworkStream stream)
        {
            int iPos = 0;
            switch (iCommand)
            {
                case Version:
                    string[] saVersion = s_sVersion.Split('.');
                    WriteLog("Version");
                    Send(stream, ResultVersion, new byte[] { 0, 0, byte.Parse(saVersion[0]), byte.Parse(saVersion[1]) });
                    break;
                case Devicedata:
                    WriteLog("Devicedata");
                    Send(stream, ResultDevicedata, Field(s_sName, NameLength).Concat(Field(s_sSerial, NameLength)).Concat(Field(s_sVersion, NameLength)).ToArray());
                    break;
                case CheckNetworkLogin:
                    string sUser = Text(payload, ref iPos), sPassword = Text(payload, ref iPos), sShare = Text(payload, ref iPos);
                    uint uiLogin = CheckLogin(sUser, sPassword, sShare);
                    WriteLog("CheckNetworkLogin " + sUser + " " + sShare + ": " + uiLogin);
                    SendCode(stream, uiLogin);
                    break;
                case ValideHardDiskSize:
                    long lMegaBytes = (uint)BigEndian(payload, 0);
                    iPos = 4;
                    string sPartition = Text(payload, ref iPos);
                    long lFree = FreeMegaBytes();
                    WriteLog("ValideHardDiskSize " + sPartition + " " + lMegaBytes + " MB, free " + lFree + " MB");
                    SendCode(stream, lMegaBytes <= lFree ? 0 : ErrorDiskFull);
                    break;
                case RemoteViewer:
                    WriteLog("RemoteViewer " + Text(payload, ref iPos, NameLength));
                    break;
                case CopyImageFile:
                    SendCode(stream, CopyPacket(payload));
                    break;
                case ValidateMD5Checksum:
                    string sFile = LocalPath(Text(payload, ref iPos)), sExpected = Text(payload, ref iPos);
                    uint uiChecksum = File.Exists(sFile) ? (Md5(sFile) == sExpected.ToLowerInvariant() ? 0 : ErrorCrc) : ErrorFileNotFound;
                    WriteLog("ValidateMD5Checksum " + sFile + ": " + uiChecksum);
                    SendCode(stream, uiChecksum);
                    break;
                case StartWinRE:
                    bool bFromNetwork = BigEndian(payload, 0) != 0;
                    iPos = 4;
                    string sNetUser = Text(payload, ref iPos), sNetPassword = Text(payload, ref iPos), sNetPath = Text(payload, ref iPos), sLocal = Text(payload, ref iPos);
                    if (bFromNetwork)
                    {
                        // Only in share mode does the program wait for this answer.
                        uint uiStart = CheckLogin(sNetUser, sNetPassword, sNetPath);
                        WriteLog("StartWinRE from share " + sNetPath + ": " + uiStart);
                        SendCode(stream, uiStart);
                    }
                    else
                    {
                        WriteLog("StartWinRE with " + LocalPath(sLocal) + (File.Exists(LocalPath(sLocal)) ? "" : " (missing)"));
                    }
                    break;
                case Reboot:
                    WriteLog("Reboot after " + (BigEndian(payload, 0) != 0 ? "success" : "failure"));
                    break;
                case Log:
                    WriteLog("Log");
                    Send(stream, ResultLog, ZipOwnLog());
                    break;
                default:
                    WriteLog("Command " + iCommand + " is not served");
                    break;
            }
        }

        /// <summary> writes one packet of an image at its offset; the first packet starts a new file </summary>
        static uint CopyPacket(byte[] payload)
        {
            int iPos = 0;
            string sFile = LocalPath(Text(payload, ref iPos));
            bool bFirst = BigEndian(payload, iPos) != 0;
            long lOffset = BitConverter.ToInt64(payload, iPos + 4);
            int iData = iPos + 12;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                using (FileStream file = new FileStream(sFile, bFirst ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
                {
                    file.Position = lOffset;
                    if (s_bDamagedDrive && payload.Length > iData)
                        payload[iData] ^= 0xFF;
                    file.Write(payload, iData, payload.Length - iData);
                }
                WriteLog("CopyImageFile " + sFile + " at " + lOffset + ", " + (payload.Length - iData) + " bytes");
                return 0;
            }
            catch (IOException oX)
            {
                WriteLog("CopyImageFile " + sFile + " failed: " + oX.Message);
                return ErrorWriteFault;
            }
        }

        /// <summary> the share login this device accepts, and a share path that exists on this machine </summary>
        static uint CheckLogin(string sUser, string sPassword, string sShare)
        {
            if (sUser != s_sUser || sPassword != s_sPassword)
                return ErrorLogonFailure;
            string sPath = sShare.Replace('\\', '/');
            return Directory.Exists(sPath) || File.Exists(sPath) ? 0 : ErrorBadNetPath;
        }

        /// <summary> D:\SoftwareUpdate\a.wim stands for &lt;storage&gt;/D/SoftwareUpdate/a.wim </summary>
        static string LocalPath(string sDevicePath)
        {
            Match drive = Regex.Match(sDevicePath, @"^([A-Za-z]):[\\/]?(.*)$");
            string sRest = drive.Success ? drive.Groups[1].Value.ToUpperInvariant() + "/" + drive.Groups[2].Value : sDevicePath;
            return Path.Combine(s_sStorage, sRest.Replace('\\', '/'));
        }

        static long FreeMegaBytes()
        {
            long lFree = new DriveInfo(s_sStorage).AvailableFreeSpace / 1000000;
            if (s_lDiskMegaBytes < 0)
                return lFree;
            long lUsed = Directory.EnumerateFiles(s_sStorage, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) / 1000000;
            return Math.Min(lFree, s_lDiskMegaBytes - lUsed);
        }

        static string Md5(string sFile)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream file = File.OpenRead(sFile))
                return string.Concat(md5.ComputeHash(file).Select(b => b.ToString("x2")));
        }

        static byte[] ZipOwnLog()
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (StreamWriter entry = new StreamWriter(zip.CreateEntry("device.log").Open()))
                lock (s_oLogLock)
                    entry.Write(File.ReadAllText(LogFile()));
                return memory.ToArray();
            }
        }

        static string LogFile()
        {
            return Path.Combine(s_sStorage, "device.log");
        }

        static void WriteLog(string sLine)
        {
            lock (s_oLogLock)
                File.AppendAllText(LogFile(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + sLine + Environment.NewLine);
            Console.WriteLine(s_sName + ": " + sLine);
        }

        static void SendCode(NetworkStream stream, uint uiCode)
        {
            Send(stream, ResultExecutionCode, BitConverter.GetBytes(uiCode).Reverse().ToArray());
        }

        static void Send(NetworkStream stream, int iCommand, byte[] payload)
        {
            byte[] frame = new byte[16 + payload.Length];
            Sync.CopyTo(frame, 0);
            frame[6] = 1;
            frame[11] = (byte)iCommand;
            BitConverter.GetBytes(frame.Length).Reverse().ToArray().CopyTo(frame, 12);
            payload.CopyTo(frame, 16);
            stream.Write(frame, 0, frame.Length);
        }

        static byte[] Field(string sValue, int iLength)
        {
            byte[] field = new byte[iLength];
            Encoding.ASCII.GetBytes(sValue, 0, Math.Min(sValue.Length, iLength), field, 0);
            return field;
        }

        static string Text(byte[] payload, ref int iPos, int iLength = FieldLength)
        {
            string sText = iPos + iLength <= payload.Length ? Encoding.ASCII.GetString(payload, iPos, iLength).TrimEnd('\0') : string.Empty;
            iPos += iLength;
            return sText;
        }

        static int BigEndian(byte[] data, int iPos)
        {
            return data[iPos] << 24 | data[iPos + 1] << 16 | data[iPos + 2] << 8 | data[iPos + 3];
        }

        static byte[] ReadExactly(NetworkStream stream, int iLength)
        {
            if (iLength < 0)
                return null;
            byte[] buffer = new byte[iLength];
            int iRead = 0;
            while (iRead < iLength)
            {
                int iCount = stream.Read(buffer, iRead, iLength - iRead);
                if (iCount == 0)
                    return null;
                iRead += iCount;
            }
            return buffer;
        }
    }
}
