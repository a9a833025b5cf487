/*
 * Stand-in for the Windows iphlpapi.dll, holding only SendARP, which FormMain.getMacAddress and
 * BrileVia.GetMacAddress call. Built to libiphlpapi.so beside the exe, where Mono loads it for
 * [DllImport("iphlpapi.dll")]. It sends no ARP request of its own: it answers from the
 * kernel's neighbour table (/proc/net/arp), as SendARP does for an address that has an entry.
 */
#include <stdio.h>
#include <string.h>
#include <arpa/inet.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87
#define ATF_COM 0x02

int SendARP(int DestIP, int SrcIP, unsigned char *pMacAddr, int *PhyAddrLen)
{
    struct in_addr dest;
    char wanted[INET_ADDRSTRLEN];
    char line[256], ip[64], hw[64], mask[64], dev[64];
    unsigned int type, flags, mac[6];
    int result = ERROR_BAD_NET_NAME;
    FILE *arp;

    (void)SrcIP;
    if (pMacAddr == NULL || PhyAddrLen == NULL || *PhyAddrLen < 6)
        return ERROR_INVALID_PARAMETER;

    /* DestIP holds the address bytes in network order, as IPAddress.GetAddressBytes gives them */
    dest.s_addr = (in_addr_t)DestIP;
    inet_ntop(AF_INET, &dest, wanted, sizeof(wanted));

    arp = fopen("/proc/net/arp", "r");
    if (arp == NULL)
        return ERROR_BAD_NET_NAME;
    fgets(line, sizeof(line), arp); /* header */
    while (fgets(line, sizeof(line), arp) != NULL) {
        if (sscanf(line, "%63s 0x%x 0x%x %63s %63s %63s", ip, &type, &flags, hw, mask, dev) != 6)
            continue;
        if (strcmp(ip, wanted) != 0 || (flags & ATF_COM) == 0)
            continue;
        if (sscanf(hw, "%x:%x:%x:%x:%x:%x", &mac[0], &mac[1], &mac[2], &mac[3], &mac[4], &mac[5]) != 6)
            continue;
        for (int i = 0; i < 6; i++)
            pMacAddr[i] = (unsigned char)mac[i];
        *PhyAddrLen = 6;
        result = NO_ERROR;
        break;
    }
    fclose(arp);
    return result;
}
