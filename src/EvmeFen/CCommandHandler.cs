/*
 * Builds and parses the binary messages exchanged with the remote installation service over TCP,
 * and runs the device-data query that uses them. Every message starts with the 16-byte header from
 * CreateBasicCommand: four sync bytes, a version byte, the command type in byte 11 and a
 * big-endian total length in bytes 12 to 15. The Create methods append fixed-width fields to that
 * header and then call SetLength to patch in the real size. The Extract methods check and strip
 * the header from a received list, so the payload can then be consumed from the front with
 * GetStringFromByteArray. GetDevicedata ties these together in a fixed exchange: service check,
 * optional login, device-data request, then reply decoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;


namespace EvmeFen
{
    /// <summary>
    /// All members are static, and the only shared data is the sync pattern in c_iSync, which is
    /// only read.
    /// </summary>
    class CCommandHandler
    {
        /// <summary>
        /// Written into byte 6 of every header built here.
        /// </summary>
        private const byte c_iMajorServiceVersion = 1;

        private const byte c_iResultCommandLength = 20;
        /// <summary>
        /// The 16-byte header plus three 64-byte text fields (name, serial, version): 16 + 192 =
        /// 208.
        /// </summary>
        private const UInt32 c_iResultDevicedataLength = 208;
        /// <summary>
        /// Size of the login reply read in GetDevicedata: a 16-byte header and a 4-byte result
        /// code.
        /// </summary>
        private const UInt32 c_iResultServiceVersionDataLength = 20;
        private const int c_iMajorVersionByte = 2;
        private const int c_iMinorVersionByte = 3;
        /// <summary>
        /// Index of the last of the four type bytes; AppendByteToBytelist puts the type value here,
        /// with zeros in bytes 8 to 10.
        /// </summary>
        private const int c_iCommandtypeByte = 11;
        private const int c_iResultBoolPosition = 3;
        /// <summary>
        /// First of the four length bytes that SetLength overwrites and GetLengthOfDataVector
        /// reads.
        /// </summary>
        private const int c_iCommandLengthStartByte = 12;

        private const UInt32 c_uiPackageNameLength = 64;
        private const UInt32 c_uiDeviceNameLength = 64;
        private const UInt32 c_uiSerialNumberLength = 64;
        private const UInt32 c_uiMaterialNumberLength = 64;

        private const UInt32 c_uiGuidLength = 38;
        private const UInt32 c_uiVersionLength = 64;
        private const UInt32 c_uiServiceVersionLength = 4;
        private const UInt32 c_uiFilenameLength = 260;
        private const UInt32 c_uiParamsLength = 260;
        private const UInt32 c_uiGenTypeLength = 4;

        /// <summary>
        /// Size of each read chunk in SaveLogToFile; a single Read can return less.
        /// </summary>
        private const UInt32 c_uiFileBufferLength = 1024 * 1024;
        /// <summary>
        /// In milliseconds; used both as NetworkStream.ReadTimeout and as the overall budget of the
        /// polling loops.
        /// </summary>
        private const int c_uiReadTimeout = 5000;

        /// <summary>
        /// Returns true only when the whole exchange succeeds and the device-data reply decodes.
        /// device is always returned non-null, filled only as far as the exchange got. Any
        /// exception, including an unparseable sIp, is swallowed and yields false.
        /// </summary>
        public static bool GetDevicedata(string sIp, int iTimeout, out stRemoteDevice device, string sName, string sPassword, string sNetworkShare)
        {
            bool bReturn = false;
            device = new stRemoteDevice();
            device.bLoggingDataValid = false;
            try
            {
                using (var client = new TcpClient())
                {
                    IPAddress ipAddresse = IPAddress.Parse(sIp);
                    var task = client.BeginConnect(ipAddresse, CConstantsDistributer.c_iObtatoServicePort, null, null);
                    // The connect is waited on for at most iTimeout ms; on timeout nothing is sent
                    // and the result stays false.
                    if (task.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(iTimeout)))
                    {
                        using (var stream = client.GetStream())
                        {
                            CServiceVerifier oServiceVerify = new CServiceVerifier();

                            // VerifyService returns 0 for a supported service; any other code
                            // leaves bIsServiceSupported false, but the device-data request is
                            // still sent.
                            UInt32 uiServiceVerification = oServiceVerify.VerifyService(stream);
                            device.bIsServiceSupported = (uiServiceVerification == 0) ? true : false;

                            // Login is only tried with a non-empty name on a supported service; in
                            // every other case the logging data counts as valid, including when
                            // the service is unsupported.
                            if (sName != "" && device.bIsServiceSupported)
                            {
                                var Credentials = CCommandHandler.CheckNetworkLogin(sName, sPassword, sNetworkShare);
                                stream.Write(Credentials, 0, Credentials.Count());

                                // The 20-byte reply decodes to 0 only on an accepted login; a
                                // rejected login still continues to the device-data request, with
                                // bLoggingDataValid left false.
                                var lLoginReply = ReadSpecifiedNumberOfBytes(stream, c_iResultServiceVersionDataLength);

                                UInt32 uiLoggingCode = ExtractResultExecutionCode(ref lLoginReply);
                                if (uiLoggingCode == 0)
                                {
                                    device.bLoggingDataValid = true;
                                }
                            }
                            else
                            {
                                device.bLoggingDataValid = true;
                            }

                            stream.ReadTimeout = c_uiReadTimeout;
                            // A header-only request: 16 bytes, with the length field left at its
                            // default of 16.
                            var lCommandCreateDevicedata = CreateBasicCommand(eCommandType.Devicedata);
                            stream.Write(lCommandCreateDevicedata.ToArray(), 0, lCommandCreateDevicedata.Count);

                            stream.ReadTimeout = c_uiReadTimeout;
                            var lDevicedataReply = ReadSpecifiedNumberOfBytes(stream, c_iResultDevicedataLength);
                            bool bExtractionSuccesfull = ExtractBasicCommand(eCommandType.ResultDevicedata, ref lDevicedataReply);
                            // After the 16-byte header is stripped, 208 - 16 = 192 bytes must
                            // remain, exactly the three 64-byte fields read below in this order.
                            if (bExtractionSuccesfull && lDevicedataReply.Count == 192)
                            {
                                // Trim to 64 character
                                device.sDevicename = GetStringFromByteArray(ref lDevicedataReply, c_uiDeviceNameLength);
                                device.sDeviceSerial = GetStringFromByteArray(ref lDevicedataReply, c_uiSerialNumberLength);
                                device.sDeviceVersion = GetStringFromByteArray(ref lDevicedataReply, c_uiVersionLength);
                                device.deviceIP = ipAddresse;
                                // The MAC address comes from a local ARP lookup, not from the
                                // reply; it is empty when ARP fails.
                                device.sMacAddress = CImageDistributorUtilities.RequestMACAddress(ipAddresse.ToString());
                                bReturn = true;
                            }
                        }
                    }
                }
            }
            catch 
            {
                // Device has no client
            }
            return bReturn;
        }

        /// <summary>
        /// Header-only command; the component argument does not affect the bytes.
        /// </summary>
        public static byte[] CreateUninstallCommand(CComponent oComponent)
        {
            var lCommand = CreateBasicCommand(eCommandType.Uninstall);
            return lCommand.ToArray();
        }

        public static byte[] CreateRemoteviewerCommand(string sVersion)
        {

            // The result is 16 + 64 = 80 bytes; a version longer than 64 characters is cut off.
            var lCommand = CreateBasicCommand(eCommandType.RemoteViewer);
            AppendStringToByteList(sVersion, c_uiVersionLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();

        }

        /// <summary>
        /// The result is 20 bytes: the header plus the flag as 00 00 00 01 or 00 00 00 00.
        /// </summary>
        public static byte[] CreateRebootCommand(bool bInstallationSuccess)
        {
            var lCommand = CreateBasicCommand(eCommandType.Reboot);
            AppendByteToBytelist(Convert.ToByte(bInstallationSuccess), ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();

        }

        /// <summary>
        /// Layout: header, a 260-byte destination name, then the whole source file, read into
        /// memory at once. The source file must exist; otherwise the helper returns null and
        /// SetLength throws on it.
        /// </summary>
        public static byte[] CreateCopyFileCommand(string sSourceFileName, string sDestFileName)
        {
            var lCommand = CreateBasicCommand(eCommandType.CopyFile);
            AppendStringToByteList(sDestFileName, c_uiFilenameLength, ref lCommand);
            var result = AppendFileToByteList(sSourceFileName, ref lCommand);
            SetLength(ref result);
            return result;
        }

        /// <summary>
        /// Builds one chunk of a file transfer: header, 260-byte destination, a first-part flag
        /// (set only when lStartIndex is 0), the 8-byte start offset, then uiSize bytes of the file
        /// from that offset. For a uiSize of 16384 the message is 16 + 260 + 4 + 8 + 16384 = 16672
        /// bytes.
        /// </summary>
        public static byte[] CreateCopyImageCommand(string sFileName, string sDestinationPath, long lStartIndex, int uiSize)
        {
            var lCommand = CreateBasicCommand(eCommandType.CopyImageFile);
            bool bIsFirstPart = false;

            if (lStartIndex == 0)
            {
                bIsFirstPart = true;
            }

            AppendStringToByteList(sDestinationPath, c_uiFilenameLength, ref lCommand);
            AppendBoolToBytelist(bIsFirstPart, ref lCommand);
            // Unlike the other numeric fields, the offset goes out in BitConverter's host byte
            // order, not reversed.
            lCommand.AddRange(BitConverter.GetBytes(lStartIndex));
            var result = AppendPartOfFileToByteList(sFileName, lStartIndex, uiSize, ref lCommand);
            SetLength(ref result);
            return result;
        }

        /// <summary>
        /// Three 260-byte fields in the order user, password, path: 16 + 780 = 796 bytes.
        /// GetDevicedata sends this before any other command when a name is given.
        /// </summary>
        public static byte[] CheckNetworkLogin(string sNetworkUserName, string sNetworkPasswort, string sNetworkPathAndFilename)
        {
            var lCommand = CreateBasicCommand(eCommandType.CheckNetworkLogin);
            AppendStringToByteList(sNetworkUserName, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sNetworkPasswort, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sNetworkPathAndFilename, c_uiFilenameLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }

        /// <summary>
        /// 16 + 260 + 260 = 536 bytes, with the path before the checksum.
        /// </summary>
        public static byte[] ValidateMD5Checksum(string sPathAndFilename, string sMD5Checksum)
        {
            var lCommand = CreateBasicCommand(eCommandType.ValidateMD5Checksum);
            AppendStringToByteList(sPathAndFilename, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sMD5Checksum, c_uiFilenameLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }

        /// <summary>
        /// The size comes before the partition name, and only its lower 32 bits are sent (see
        /// AppendLongToBytelist).
        /// </summary>
        public static byte[] ValideHardDiskSize(string sPartitionName, long lSizeToValidate)
        {
            var lCommand = CreateBasicCommand(eCommandType.ValideHardDiskSize);
            AppendLongToBytelist(lSizeToValidate, ref lCommand);
            AppendStringToByteList(sPartitionName, c_uiFilenameLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }

        /// <summary>
        /// The flag field comes first, then four 260-byte strings: 16 + 4 + 1040 = 1060 bytes.
        /// </summary>
        public static byte[] StartWinRE(string sNetworkUserName, string sNetworkPasswort, string sNetworkPathAndFilename, bool sImageFromNetwork, string sLocalPathAndFilename)
        {
            var lCommand = CreateBasicCommand(eCommandType.StartWinRE);
            AppendBoolToBytelist(sImageFromNetwork, ref lCommand);
            AppendStringToByteList(sNetworkUserName, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sNetworkPasswort, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sNetworkPathAndFilename, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sLocalPathAndFilename, c_uiFilenameLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }

        /// <summary>
        /// Each extra parameter adds a 260-byte field, so with two parameters the size is 16 + 260
        /// + 260 + 4 + 520 = 1060 bytes; a null list counts as empty.
        /// </summary>
        public static byte[] CreateCIIExecuteCommand(string sDLLFilename, string sMethod, byte uiInstallType, List < string > lAdditionalParameters = null )
        {
            lAdditionalParameters = lAdditionalParameters ?? new List<string>();


            var lCommand = CreateBasicCommand(eCommandType.CallCIIMethod);
            AppendStringToByteList(sDLLFilename, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sMethod, c_uiFilenameLength, ref lCommand);
            AppendByteToBytelist(uiInstallType, ref lCommand);
            foreach (string p in lAdditionalParameters)
            {
                AppendStringToByteList(p, c_uiParamsLength, ref lCommand);
            }
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }
        
        /// <summary>
        /// 16 + 260 + 260 = 536 bytes; the command line is cut at 260 characters, like the file
        /// name.
        /// </summary>
        public static byte[] CreateExecuteCommand(string sFilename, string sCmdLineParameter)
        {
            var lCommand = CreateBasicCommand(eCommandType.Execute);
            AppendStringToByteList(sFilename, c_uiFilenameLength, ref lCommand);
            AppendStringToByteList(sCmdLineParameter, c_uiFilenameLength, ref lCommand);
            SetLength(ref lCommand);
            return lCommand.ToArray();
        }


        /// <summary>
        /// Consumes exactly iLength bytes from the front of lBytes, so successive calls walk
        /// through consecutive fixed-width fields. With fewer than iLength bytes left it returns ""
        /// and removes nothing. Bytes are decoded as ASCII, so values above 0x7F become '?'.
        /// </summary>
        public static string GetStringFromByteArray(ref List<byte> lBytes, UInt32 iLength)
        {
            string sReturnal = "";

            if (lBytes.Count >= iLength)
            {
                byte[] StringBytes = new byte[iLength];
                for (int i = 0; i < iLength; i++)
                {
                    StringBytes[i] = lBytes[i];
                }

                // Remove read bytes
                lBytes.RemoveRange(0, (int)iLength);

                // Convert the read bytes to a string
                // Trim \0, since \0 will be used to fill up the string
                char[] removeChar = { '\0' };
                // Only trailing zeros are trimmed, so a zero inside the field keeps the bytes
                // after it in the string.
                sReturnal = System.Text.Encoding.ASCII.GetString(StringBytes, 0, StringBytes.Length).TrimEnd(removeChar);
            }
            return sReturnal;
        }

        /// <summary>
        /// Always returns a list of exactly iDesiredLength bytes. It polls every 25 ms while no
        /// data is waiting, and stops once all bytes are in or uiTimeOut ms have passed. Bytes not
        /// received stay 0, so a short reply looks like a zero-padded full one. A stream that
        /// cannot read yields all zeros at once.
        /// </summary>
        public static List<byte> ReadSpecifiedNumberOfBytes(NetworkStream stream, UInt32 iDesiredLength, UInt32 uiTimeOut = c_uiReadTimeout)
        {
            // Init byte field with the desired length
            byte[] buffer = new byte[iDesiredLength];

            if (stream.CanRead)
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();

                int iReadBytes = 0;
                do
                {
                    if (!stream.DataAvailable)
                    {
                        Thread.Sleep(25);
                    }
                    else
                    {
                        // Each read asks only for the remaining space, so it never writes past the
                        // buffer; a single read can still block for up to the stream's
                        // ReadTimeout.
                        iReadBytes += stream.Read(buffer, iReadBytes, (int)(buffer.Length - iReadBytes));
                    }
                }
                while (watch.ElapsedMilliseconds < uiTimeOut && iReadBytes < iDesiredLength);
            }

            return buffer.ToList();
        }

        /// <summary>
        /// Reads the 16-byte header of an incoming message and returns its payload size: bytes 12
        /// to 15 reversed into host order, minus 16. Example: 00 00 04 10 gives 1040 - 16 = 1024.
        /// </summary>
        private static int GetLengthOfDataVector(NetworkStream stream)
        {
            var lHeader = ReadSpecifiedNumberOfBytes(stream, CConstantsDistributer.c_iDefaultHeaderLength);

            var byLength = new byte[lHeader.Count - c_iCommandLengthStartByte];

            for (var i = 0; i < byLength.Length; i++)
            {
                byLength[i] = lHeader[c_iCommandLengthStartByte + i];
            }

            Array.Reverse(byLength);
            return BitConverter.ToInt32(byLength, 0) - CConstantsDistributer.c_iDefaultHeaderLength;
        }

        /// <summary>
        /// Writes the received log to &lt;temp&gt;\Installationservice\&lt;ip&gt;.log.zip and
        /// returns that path. It returns "" on any exception or when no log bytes arrived.
        /// </summary>
        public static string SaveLogToFile(NetworkStream stream, string sDeviceIp)
        {
            string sLocalfilename = CFileExecuter.CreateLogDir() + sDeviceIp + ".log.zip";
            bool bWritten = false;
            int iReadBytes = 0;
            try
            {
                if (stream.CanRead)
                {
                    // The header is consumed here, so the loop below reads payload only.
                    int iLengthOfDataVector = GetLengthOfDataVector(stream);


                    // The 5000 ms budget starts after the header read and covers the whole
                    // payload, whatever its size.
                    Stopwatch watch = new Stopwatch();
                    watch.Start();

                    using (MemoryStream fileStream = new MemoryStream())
                    {
                        byte[] buffer = new byte[c_uiFileBufferLength];

                        do
                        {
                            // Read blocks until data arrives or the stream's own timeout throws; a
                            // return of 0 adds nothing, and the loop keeps going until the budget
                            // runs out.
                            int iReadLength = stream.Read(buffer, 0, buffer.Length);
                            iReadBytes += iReadLength;
                            fileStream.Write(buffer, 0, iReadLength);
                        } while (watch.ElapsedMilliseconds < c_uiReadTimeout && iReadBytes < iLengthOfDataVector);

                        // Partial data is still written when the budget ends before
                        // iLengthOfDataVector bytes have arrived.
                        if (fileStream.Length > 0)
                        {
                            System.IO.File.WriteAllBytes(sLocalfilename, fileStream.ToArray());
                            bWritten = true;
                        }
                    }
                }
            }
            catch
            {
                sLocalfilename = "";
            }
            return bWritten ? sLocalfilename : "";
        }

        /// <summary>
        /// Writes exactly iMax bytes: one byte per char (the low 8 bits of each UTF-16 code unit),
        /// truncated beyond iMax and zero-padded below it. "abc" with iMax 64 gives 3 bytes and 61
        /// trailing zeros. A null string throws.
        /// </summary>
        private static void AppendStringToByteList(string sToAppend, UInt32 iMax, ref List<byte> lResult)
        {
            // Append the string to a fixed length byte array
            for (int i = 0; i < iMax; i++)
            {
                // Add char of path
                if (i < sToAppend.Length)
                {
                    lResult.Add((byte)sToAppend[i]);
                }
                // Fill with \0
                else
                {
                    lResult.Add(0x00);
                }
            }
        }

        /// <summary>
        /// Appends the lower four bytes of the value in reverse of BitConverter order, which is
        /// big-endian on a little-endian host; higher bytes are dropped. For example, 1000 becomes
        /// 00 00 03 E8.
        /// </summary>
        public static void AppendLongToBytelist(long lLongVal, ref List<byte> lResult)
        {
            byte[] byValue = BitConverter.GetBytes(lLongVal);
            if (byValue.Length >= 4)
            {
                lResult.Add(byValue[3]);
                lResult.Add(byValue[2]);
                lResult.Add(byValue[1]);
                lResult.Add(byValue[0]);
            }
        }

        /// <summary>
        /// Writes a byte as a 4-byte big-endian field: 5 becomes 00 00 00 05.
        /// </summary>
        public static void AppendByteToBytelist(Byte by, ref List<byte> lResult)
        {
            lResult.Add(0);
            lResult.Add(0);
            lResult.Add(0);
            lResult.Add(by);
        }

        public static void AppendBoolToBytelist(bool bValue, ref List<byte> lResult)
        {
            AppendByteToBytelist(Convert.ToByte(bValue), ref lResult);
        }

        /// <summary>
        /// Patches the total message length, header included, into bytes 12 to 15, big-endian on a
        /// little-endian host. It must run after the last field is appended. For 80 bytes the field
        /// becomes 00 00 00 50.
        /// </summary>
        private static void SetLength(ref List<byte> lResult)
        {
            var lengthinbyte = BitConverter.GetBytes(lResult.Count);

            Array.Reverse(lengthinbyte);

            for (var i = 0; i < lengthinbyte.Length; i++)
            {
                lResult[c_iCommandLengthStartByte + i] = lengthinbyte[i];
            }
        }

        /// <summary>
        /// Same as the list overload, for messages that were already turned into arrays together
        /// with file data.
        /// </summary>
        private static void SetLength(ref byte[] byResult)
        {
            var lengthinbyte = BitConverter.GetBytes(byResult.Length);

            Array.Reverse(lengthinbyte);

            for (var i = 0; i < lengthinbyte.Length; i++)
            {
                byResult[c_iCommandLengthStartByte + i] = lengthinbyte[i];
            }
        }

        /// <summary>
        /// Returns a new array holding the prefix plus exactly uiSize bytes read from lStartIndex;
        /// bytes that Read does not fill, such as those past end of file, stay 0. Returns null when
        /// the file does not exist.
        /// </summary>
        private static byte[] AppendPartOfFileToByteList(string sFilename, long lStartIndex, int uiSize, ref List<byte> lResult)
        {
            byte[] data = null;
            if (File.Exists(sFilename))
            {
                using (Stream source = File.OpenRead(sFilename))
                {
                    data = new byte[uiSize + lResult.Count];

                    source.Position = lStartIndex;
                    source.Read(data, lResult.Count, uiSize);
                    System.Array.Copy(lResult.ToArray(), 0, data, 0, lResult.ToArray().Length);
                }
            }
            return data;
        }
        
        /// <summary>
        /// Returns the prefix followed by the whole file, or null when the file does not exist. The
        /// int cast limits the read length to values that fit in an int.
        /// </summary>
        private static byte[] AppendFileToByteList(string sFilename, ref List<byte> lResult)
        {
            byte[] data = null;
            if (File.Exists(sFilename))
            {
                using (Stream source = File.OpenRead(sFilename))
                {
                    data = new byte[source.Length + lResult.Count];
                    System.Array.Copy(lResult.ToArray(), 0, data, 0, lResult.ToArray().Length);

                    source.Read(data, lResult.ToArray().Length, (int)source.Length);
                }
                return data;
            }
            return data;
        }

        /// <summary>
        /// Sync pattern shared by CreateBasicCommand and the check in ExtractBasicCommand.
        /// </summary>
        static List<byte> c_iSync = new List<byte>() { 0x55, 0xAA, 0x55, 0xAA };

        /// <summary>
        /// Header layout: 55 AA 55 AA, 00 00, the major version, 00, the type as 00 00 00 t, and
        /// the length as 00 00 00 10 (16) until SetLength replaces it.
        /// </summary>
        public static List < byte > CreateBasicCommand(eCommandType eType)
        {
            var lCommand = new List<byte>();

            foreach (var iSync in c_iSync)
            {
                lCommand.Add(iSync);
            }
            lCommand.Add(0x00);
            lCommand.Add(0x00);
            lCommand.Add(c_iMajorServiceVersion);
            lCommand.Add(0x00);
            AppendByteToBytelist((byte)eType, ref lCommand);

            // The header-only length. SetLength overwrites it once fields are added.
            AppendByteToBytelist(CConstantsDistributer.c_iDefaultHeaderLength, ref lCommand);

            return lCommand;
        }

        /// <summary>
        /// Returns true and removes the 16 header bytes in place only when the list is longer than
        /// the header, starts with the sync pattern and carries eType in byte 11; otherwise the
        /// list is left unchanged. A header-only message fails, because no payload follows.
        /// </summary>
        public static bool ExtractBasicCommand(eCommandType eType, ref List<byte> iFullCommand)
        {
            bool bReturn = false;

            if (iFullCommand.Count > CConstantsDistributer.c_iDefaultHeaderLength)
            {
                if (iFullCommand[0] == c_iSync[0] && iFullCommand[1] == c_iSync[1] && iFullCommand[2] == c_iSync[2] && iFullCommand[3] == c_iSync[3] &&
                    iFullCommand[c_iCommandtypeByte] == (byte)eType)
                {
                    iFullCommand.RemoveRange(0, CConstantsDistributer.c_iDefaultHeaderLength);
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// True only when the remaining list is exactly four bytes ending in 1, the encoding
        /// AppendBoolToBytelist uses for true.
        /// </summary>
        public static bool ExtractResultUninstallCommand(ref List<byte> iFullCommand)
        {
            bool bReturn = false;
            ExtractBasicCommand(eCommandType.ResultUninstall, ref iFullCommand);
            if (iFullCommand.Count == 4)
            {
                if (iFullCommand[3] == (Convert.ToByte(true)))
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Returns 1 unless the reply has the expected header and exactly four payload bytes, which
        /// are read big-endian: 00 00 00 00 gives 0, and 00 00 00 02 gives 2. A result of 1
        /// therefore covers both a malformed reply and a real code of 1.
        /// </summary>
        public static UInt32 ExtractResultExecutionCode(ref List<byte> iFullCommand)
        {
            UInt32 uiReturnValue = 1;
            bool bReturn = ExtractBasicCommand(eCommandType.ResultExecutionCode, ref iFullCommand);
            if (bReturn)
            {
                if (iFullCommand.Count == 4)
                {
                    var byCode = iFullCommand.ToArray();
                    Array.Reverse(byCode);
                    uiReturnValue = BitConverter.ToUInt32(byCode, 0);
                }
            }
            return uiReturnValue;
        }
    }

    /// <summary>
    /// Result record filled by GetDevicedata; bSuccesInstallation is not set by CCommandHandler.
    /// </summary>
    public class stRemoteDevice
    {
        public string sDevicename;
        public IPAddress deviceIP;
        public string sDeviceSerial;
        public string sDeviceVersion;
        public string sMacAddress;
        public bool bIsServiceSupported;
        public bool bLoggingDataValid;
        public bool bSuccesInstallation = false;
    }
}
