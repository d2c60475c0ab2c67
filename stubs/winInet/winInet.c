/*
 * Stand-in for the Windows winInet.dll function InternetGetConnectedState,
 * which Utility.SystemUtil.ConnectedInternet
 * (003_Utility/src/Utility/Class/SystemUtil.cs) P/Invokes before online
 * payments.  Built by Pos.csproj into the output as libwininet.so;
 * Pos.dll.config maps "winInet.dll" to it.
 *
 * Answers from this machine's network interfaces: connected (TRUE, flags
 * INTERNET_CONNECTION_LAN) when an interface other than loopback is up and
 * running with an IPv4 or IPv6 address, else FALSE with flags 0.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int connected = 0;
    if (getifaddrs(&list) == 0) {
        for (a = list; a != NULL && !connected; a = a->ifa_next) {
            if (a->ifa_addr == NULL || (a->ifa_flags & IFF_LOOPBACK))
                continue;
            if ((a->ifa_flags & IFF_UP) && (a->ifa_flags & IFF_RUNNING)
                && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6))
                connected = 1;
        }
        freeifaddrs(list);
    }
    if (flags != NULL)
        *flags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
