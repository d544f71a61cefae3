/* Stand-in for Windows iphlpapi.dll (built into libiphlpapi.so): the functions that Core's
 * IpHlpApi declares. The IPv4 forward table is a text file, one route a line
 * "destination mask nexthop ifindex metric protocol", named by the environment variable
 * ZENNOTOR_FORWARD_TABLE or iphlpapi_routes.txt in the current directory, so a run shows the
 * routes it added and removed. The TCP/UDP tables are read from /proc/net with their owners. */
#include <arpa/inet.h>
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint32_t DWORD;
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NOT_FOUND 1168
#define ERROR_OBJECT_ALREADY_EXISTS 5010

typedef struct {
    DWORD dest, mask, policy, nexthop, ifindex, type, proto, age, nexthopas;
    DWORD metric1, metric2, metric3, metric4, metric5;
} MIB_IPFORWARDROW;

typedef struct {
    uint16_t Family;
    uint64_t InterfaceLuid;
    DWORD InterfaceIndex, MaxReassemblySize;
    uint64_t InterfaceIdentifier;
    DWORD MinRouterAdvertisementInterval, MaxRouterAdvertisementInterval;
    unsigned char flags1[9];
    int RouterDiscoveryBehavior;
    DWORD DadTransmits, BaseReachableTime, RetransmitTime, PathMtuDiscoveryTimeout;
    int LinkLocalAddressBehavior;
    DWORD LinkLocalAddressTimeout, ZoneIndices[16], SitePrefixLength, Metric, NlMtu;
    unsigned char Connected, flags2[3];
    DWORD ReachableTime;
    unsigned char TransmitOffload, ReceiveOffload, DisableDefaultRoutes;
} MIB_IPINTERFACE_ROW;

static const char *table_path(void)
{
    const char *p = getenv("ZENNOTOR_FORWARD_TABLE");
    return p && *p ? p : "iphlpapi_routes.txt";
}

static int load_routes(MIB_IPFORWARDROW **rows)
{
    FILE *f = fopen(table_path(), "r");
    char d[16], m[16], h[16];
    unsigned ifx, metric, proto;
    int n = 0, cap = 0;
    *rows = NULL;
    if (!f) return 0;
    while (fscanf(f, "%15s %15s %15s %u %u %u", d, m, h, &ifx, &metric, &proto) == 6) {
        if (n == cap) *rows = realloc(*rows, (cap = cap ? cap * 2 : 64) * sizeof **rows);
        MIB_IPFORWARDROW *r = &(*rows)[n++];
        memset(r, 0, sizeof *r);
        inet_pton(AF_INET, d, &r->dest);
        inet_pton(AF_INET, m, &r->mask);
        inet_pton(AF_INET, h, &r->nexthop);
        r->ifindex = ifx;
        r->metric1 = metric;
        r->proto = proto;
    }
    fclose(f);
    return n;
}

static void write_route(FILE *f, const MIB_IPFORWARDROW *r)
{
    char d[16], m[16], h[16];
    inet_ntop(AF_INET, &r->dest, d, sizeof d);
    inet_ntop(AF_INET, &r->mask, m, sizeof m);
    inet_ntop(AF_INET, &r->nexthop, h, sizeof h);
    fprintf(f, "%s %s %s %u %u %u\n", d, m, h, r->ifindex, r->metric1, r->proto);
}

static int same_route(const MIB_IPFORWARDROW *a, const MIB_IPFORWARDROW *b)
{
    return a->dest == b->dest && a->mask == b->mask && a->nexthop == b->nexthop && a->ifindex == b->ifindex;
}

DWORD CreateIpForwardEntry(MIB_IPFORWARDROW *route)
{
    MIB_IPFORWARDROW *rows;
    int n = load_routes(&rows), i;
    for (i = 0; i < n && !same_route(&rows[i], route); i++);
    free(rows);
    if (i < n) return ERROR_OBJECT_ALREADY_EXISTS;
    FILE *f = fopen(table_path(), "a");
    if (!f) return ERROR_NOT_SUPPORTED;
    write_route(f, route);
    fclose(f);
    return 0;
}

DWORD DeleteIpForwardEntry(MIB_IPFORWARDROW *route)
{
    MIB_IPFORWARDROW *rows;
    int n = load_routes(&rows), i, found = 0;
    FILE *f = NULL;
    for (i = 0; i < n; i++) found |= same_route(&rows[i], route);
    if (found && (f = fopen(table_path(), "w")))
        for (i = 0; i < n; i++)
            if (!same_route(&rows[i], route)) write_route(f, &rows[i]);
    if (f) fclose(f);
    free(rows);
    return found ? 0 : ERROR_NOT_FOUND;
}

/* The interface of the longest matching route in the table; interface 1 when none matches. */
DWORD GetBestInterface(DWORD dest, DWORD *ifindex)
{
    MIB_IPFORWARDROW *rows;
    int n = load_routes(&rows), i;
    DWORD best = 0;
    *ifindex = 1;
    for (i = 0; i < n; i++)
        if ((dest & rows[i].mask) == rows[i].dest && ntohl(rows[i].mask) >= best) {
            best = ntohl(rows[i].mask);
            *ifindex = rows[i].ifindex;
        }
    free(rows);
    return 0;
}

/* Every interface index but 0 is a connected IPv4 interface with metric 25. */
DWORD GetIpInterfaceEntry(MIB_IPINTERFACE_ROW *row)
{
    if (row->InterfaceIndex == 0 || row->Family != AF_INET) return ERROR_NOT_FOUND;
    row->Metric = 25;
    row->NlMtu = 1500;
    row->Connected = 1;
    return 0;
}

typedef struct { DWORD state, laddr, lport, raddr, rport, pid; unsigned long inode; } CONN;

/* Rows of /proc/net/tcp or /proc/net/udp; the owner is the process holding the socket's inode. */
static int read_conns(const char *path, CONN **out)
{
    static const DWORD tcp_state[] = {0, 5, 3, 4, 6, 7, 11, 1, 8, 10, 2, 9}; /* Linux -> MIB_TCP_STATE */
    FILE *f = fopen(path, "r");
    char line[512], fd_dir[64], link[320], target[64];
    int n = 0, cap = 0, i;
    CONN *c = NULL;
    if (!f) { *out = NULL; return 0; }
    if (!fgets(line, sizeof line, f)) line[0] = 0;
    while (fgets(line, sizeof line, f)) {
        unsigned la, lp, ra, rp, st;
        unsigned long ino;
        if (sscanf(line, "%*d: %x:%x %x:%x %x %*s %*s %*s %*u %*u %lu", &la, &lp, &ra, &rp, &st, &ino) != 6) continue;
        if (n == cap) c = realloc(c, (cap = cap ? cap * 2 : 64) * sizeof *c);
        c[n++] = (CONN){st < 12 ? tcp_state[st] : 0, la, htons(lp), ra, htons(rp), 0, ino};
    }
    fclose(f);
    DIR *proc = opendir("/proc");
    struct dirent *p, *e;
    while (proc && (p = readdir(proc))) {
        if (!isdigit((unsigned char)p->d_name[0])) continue;
        snprintf(fd_dir, sizeof fd_dir, "/proc/%s/fd", p->d_name);
        DIR *fds = opendir(fd_dir);
        while (fds && (e = readdir(fds))) {
            unsigned long ino;
            snprintf(link, sizeof link, "%s/%s", fd_dir, e->d_name);
            ssize_t k = readlink(link, target, sizeof target - 1);
            if (k <= 0) continue;
            target[k] = 0;
            if (sscanf(target, "socket:[%lu]", &ino) == 1)
                for (i = 0; i < n; i++)
                    if (c[i].inode == ino) c[i].pid = (DWORD)atoi(p->d_name);
        }
        if (fds) closedir(fds);
    }
    if (proc) closedir(proc);
    *out = c;
    return n;
}

/* The table: a DWORD count, then per row the listed fields of CONN. */
static DWORD fill_table(const char *path, int tcp, void *table, DWORD *size, unsigned af)
{
    CONN *c;
    int n, i;
    if (af != AF_INET) return ERROR_NOT_SUPPORTED;
    n = read_conns(path, &c);
    DWORD need = 4 + n * (tcp ? 24 : 12), *o = table;
    if (!table || *size < need) { *size = need; free(c); return ERROR_INSUFFICIENT_BUFFER; }
    *o++ = n;
    for (i = 0; i < n; i++) {
        if (tcp) *o++ = c[i].state;
        *o++ = c[i].laddr;
        *o++ = c[i].lport;
        if (tcp) { *o++ = c[i].raddr; *o++ = c[i].rport; }
        *o++ = c[i].pid;
    }
    free(c);
    return 0;
}

DWORD GetExtendedTcpTable(void *table, DWORD *size, int order, unsigned af, int cls, unsigned reserved)
{
    return fill_table("/proc/net/tcp", 1, table, size, af);
}

DWORD GetExtendedUdpTable(void *table, DWORD *size, int order, unsigned af, int cls, unsigned reserved)
{
    return fill_table("/proc/net/udp", 0, table, size, af);
}
