/* Stand-in for the Windows wininet.dll (not the real library): InternetGetConnectedState for
 * Mono, answered from the machine's network interfaces. Built as libwininet.dll.so beside
 * SelneVio.exe, where Mono looks for a DllImport of "wininet.dll". */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

/* Connected when an interface other than loopback is up. */
int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *entry;
    int connected = 0;
    (void)reserved;
    if (flags)
        *flags = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (entry = list; entry != NULL; entry = entry->ifa_next)
    {
        if ((entry->ifa_flags & IFF_UP) && !(entry->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    }
    freeifaddrs(list);
    if (connected && flags)
        *flags = INTERNET_CONNECTION_LAN;
    return connected;
}
