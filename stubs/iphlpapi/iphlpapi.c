/*
 * Stand-in for the Windows iphlpapi.dll, holding only SendARP, which FormMain.getMacAddress and
 * BrileVia.GetMacAddress call. Built to libiphlpapi.so beside the exe, where Mono loads it for
 * [DllImport("iphlpapi.dll")]. It sends no ARP request of its own. An address that one of this
 * machine's own non-loopback interfaces holds is answered with that interface's hardware address
 * (/sys/class/net/<name>/address), as SendARP does for a local adapter's address. Any other
 * address is answered from the kernel's neighbour table (/proc/net/arp), as SendARP does for an
 * address that has an entry. Loopback addresses get the error.
 */
#include <stdio.h>
#include <string.h>
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87
#define ATF_COM 0x02

/* Hardware address of the non-loopback interface holding dest, or 0 when none holds it */
static int OwnInterfaceMac(struct in_addr dest, unsigned int mac[6])
{
    struct ifaddrs *list, *ifa;
    char path[128], name[IF_NAMESIZE + 1];
    int found = 0;
    FILE *file;

    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa != NULL && !found; ifa = ifa->ifa_next) {
        if (ifa->ifa_addr == NULL || ifa->ifa_addr->sa_family != AF_INET || (ifa->ifa_flags & IFF_LOOPBACK))
            continue;
        if (((struct sockaddr_in *)ifa->ifa_addr)->sin_addr.s_addr != dest.s_addr)
            continue;
        /* an alias such as eth0:1 is listed under its device's name in /sys */
        snprintf(name, sizeof(name), "%s", ifa->ifa_name);
        name[strcspn(name, ":")] = '\0';
        snprintf(path, sizeof(path), "/sys/class/net/%s/address", name);
        file = fopen(path, "r");
        if (file == NULL)
            continue;
        found = fscanf(file, "%x:%x:%x:%x:%x:%x", &mac[0], &mac[1], &mac[2], &mac[3], &mac[4], &mac[5]) == 6;
        fclose(file);
    }
    freeifaddrs(list);
    return found;
}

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

    if (OwnInterfaceMac(dest, mac)) {
        for (int i = 0; i < 6; i++)
            pMacAddr[i] = (unsigned char)mac[i];
        *PhyAddrLen = 6;
        return NO_ERROR;
    }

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
