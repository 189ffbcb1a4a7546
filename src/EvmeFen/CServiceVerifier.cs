/*
 * Asks the device's installation service for its version and decides whether it is recent enough.
 * It sends a Version command and reads a 20-byte reply. If the reply is a version result with a
 * 4-byte payload, bytes 2 and 3 are compared as major and minor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using AlveFen;

namespace EvmeFen
{
    class CServiceVerifier
    {
        private const uint c_iResultServiceVersionDataLength = 20;
     
        public uint VerifyService(NetworkStream oStream)
        {
            uint uiReturn = 1;
            List<byte> lVersionCommand = CCommandHandler.CreateBasicCommand(eCommandType.Version);
            const uint c_uiServiceVersionLength = 4;

            try
            {
                oStream.Write(lVersionCommand.ToArray(), 0, lVersionCommand.Count);

                List<byte> byResult = CCommandHandler.ReadSpecifiedNumberOfBytes(oStream, c_iResultServiceVersionDataLength, CConstantsDistributer.c_uiReadTimeout);

                if (CCommandHandler.ExtractBasicCommand(eCommandType.ResultVersion, ref byResult))
                {
                 if (byResult.Count == c_uiServiceVersionLength)
                 {
                     byResult.RemoveRange(0, 2);
                     int iMajor = byResult[0];
                     int iMinor = byResult[1];

                     // Major 1 with minor above 26, or any major above 1, is accepted. So 1.26 and
                     // 0.40 give 1, while 1.27 and 2.0 give 0. A malformed reply also gives 1, and
                     // any exception gives 2.
                     if (!((iMajor < 1))) 
                     {
                         if ((iMajor > 1 || iMinor > 26))
                         {                             
                             uiReturn = 0;
                         }                     
                     }                     
                 }
                }
            }
            catch
            {
                uiReturn = 2;
            }

            return (uiReturn);
        }        
    }
}
