/*
 * Helpers for the local machine: launching Remote Desktop to a device and resolving a device's MAC
 * address by ARP. They also tell network paths from local ones, compute MD5 checksums of files as
 * lowercase hex, write lists to the clipboard and find the first local IPv4 address.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace EvmeFen
{
    static class CImageDistributorUtilities
    {
       
        /// <summary>
        /// Starts mstsc with /v and the address without waiting; returns false whether or not it
        /// started. Nothing starts for an empty address.
        /// </summary>
        public static bool StartRemoteDesktop(string sIpAddresse)
        {
            bool bReturnValue = false;
            Process p = new Process();
            string sRemoteDesktopPath = Environment.ExpandEnvironmentVariables(@"%SystemRoot%\system32\mstsc.exe");

            if ((!string.IsNullOrEmpty(sRemoteDesktopPath)) && (!string.IsNullOrEmpty(sIpAddresse)))
            {
                p.StartInfo.FileName = sRemoteDesktopPath;
                p.StartInfo.Arguments = "/v " + sIpAddresse;
                p.Start();
            }
            p.Dispose();
            return bReturnValue;
        }

        /// <summary>
        /// Win32 ARP request; returns 0 on success and writes the address length back into
        /// PhyAddrLen.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        static extern int SendARP(uint DestIP, uint SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        public static string RequestMACAddress(string sIPAddress)
        {
            // The length of an MAC address is 6 bytes.
            int iMacAddressLength = 6;
            byte[] pMacAddr = new byte[iMacAddressLength];
            String sMacAddress = string.Empty;

            IPAddress ip;
            if (IPAddress.TryParse(sIPAddress, out ip))
            {
                int PhyAddrLen = iMacAddressLength;  // default to length of buffer
                // The address bytes are already in network order; BitConverter reads them in host
                // order, so on a little-endian host they reach SendARP unchanged.
                int idest = BitConverter.ToInt32(ip.GetAddressBytes(), 0);

                // Formatted as hyphen-separated hex pairs, e.g. "00-1A-2B-3C-4D-5E". An
                // unparseable address, or one that ARP cannot resolve, gives "".
                if (SendARP((uint)idest, 0, pMacAddr, ref PhyAddrLen) == 0)
                {
                    sMacAddress = BitConverter.ToString(pMacAddr, 0, PhyAddrLen);
                }
            }
            return sMacAddress;
        }


        /// <summary>
        /// An empty or null path gives false and a UNC path gives true; otherwise the drive type of
        /// the path decides. A relative path throws UriFormatException when the Uri is built.
        /// </summary>
        public static bool IsFileRemote(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            var uri = new Uri(path);
            if (uri.IsUnc)
            {
                return true; // this is a UNC path
            }
            var drive = new DriveInfo(path);
            if (drive.DriveType == DriveType.Network)
            {
                return true; // this is a network drive
            }
            return false;
        }

        /// <summary>
        /// Root of the full path, for example C:\ for C:\data\a.img; an empty input gives an empty
        /// string.
        /// </summary>
        private static string GetRootPath(string sPath)
        {
            string rootPath = String.Empty;
            if (sPath != string.Empty)
            {
                FileInfo file = new FileInfo(sPath);
                rootPath = Path.GetPathRoot(file.FullName);
            }
            return rootPath;
        }

        /// <summary>
        /// Two lowercase hex digits per byte with no separators: {0x0A, 0xFF} gives "0aff".
        /// </summary>
        public static string HexStringFromBytes(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                var hex = b.ToString("x2");
                sb.Append(hex);
            }
            return sb.ToString();
        }

        /// <summary>
        /// On success, sMD5Checksum holds 32 lowercase hex characters. A file that cannot be opened
        /// throws instead of returning false.
        /// </summary>
        public static bool CalculateMD5Checksum(string sPathAndFile, ref string sMD5Checksum)
        {
            bool bSucessful = false;
            sMD5Checksum = string.Empty;
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(sPathAndFile))
                {
                    sMD5Checksum = HexStringFromBytes(md5.ComputeHash(stream));
                    bSucessful = true;
                }
            }
            return bSucessful;
        }

        /// <summary>
        /// Each entry is followed by CRLF; an empty list leaves the clipboard unchanged. Clipboard
        /// access needs an STA thread.
        /// </summary>
        public static void CopyToClipboard(List<string> sDeviceInfo)
        {
            string sCompleteDeviceInfo = string.Empty;
            foreach (var s in sDeviceInfo)
            {
                sCompleteDeviceInfo += s + "\r\n";
            }

            if (!String.IsNullOrEmpty(sCompleteDeviceInfo))
            {
                System.Windows.Forms.Clipboard.SetText(sCompleteDeviceInfo);
            }
        }

        /// <summary>
        /// Returns the first IPv4 address of this host's DNS entry; when there is none, First
        /// throws InvalidOperationException.
        /// </summary>
        public static string GetLocalIPAdress()
        {
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());


            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return host.AddressList.First(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
        }
    }
}
