/*
 * Stand-in for Windows' iphlpapi.dll (SendARP only), for running the program under Mono on Linux.
 * Mono loads it for the DllImport of "iphlpapi.dll". It answers from the kernel's ARP table in
 * /proc/net/arp; an address with no complete entry (loopback has none) gives an error code, as
 * Windows does, and a MAC length of 0.
 */
#include <stdio.h>
#include <string.h>
#include <arpa/inet.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87

int SendARP(unsigned int DestIP, unsigned int SrcIP, unsigned char *pMacAddr, int *PhyAddrLen)
{
    char line[512], ip[64], hw[64];
    unsigned int flags, mac[6];
    struct in_addr dest;
    FILE *arp;
    (void)SrcIP;
    if (pMacAddr == NULL || PhyAddrLen == NULL || *PhyAddrLen < 6)
        return ERROR_INVALID_PARAMETER;
    dest.s_addr = DestIP; /* the address bytes in network order, as the caller passes them */
    arp = fopen("/proc/net/arp", "r");
    if (arp != NULL)
    {
        while (fgets(line, sizeof line, arp) != NULL)
        {
            if (sscanf(line, "%63s %*s %x %63s", ip, &flags, hw) == 3 && (flags & 0x2) &&
                strcmp(ip, inet_ntoa(dest)) == 0 &&
                sscanf(hw, "%x:%x:%x:%x:%x:%x", &mac[0], &mac[1], &mac[2], &mac[3], &mac[4], &mac[5]) == 6)
            {
                for (int i = 0; i < 6; i++)
                    pMacAddr[i] = (unsigned char)mac[i];
                *PhyAddrLen = 6;
                fclose(arp);
                return NO_ERROR;
            }
        }
        fclose(arp);
    }
    *PhyAddrLen = 0;
    return ERROR_BAD_NET_NAME;
}
