/* Stand-in for the device SDK netmanager.dll and the devices behind it (not the real SDK).
 * The devices are read from the text file named by NETMANAGER_DEVICES, one a line:
 *   ip mac sn type softver activated(0/1) password dtsport httpport
 * Activation, logins, upgrades and Telnet flags are kept in memory. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef void (*search_cb)(void *info, void *user);
typedef void (*upgrade_cb)(unsigned loginId, unsigned upgradeId, int total, int sent, void *user);

typedef struct {
    int bValide; char szName[32]; char szMac[40]; char reserved1[64];
    char IPv4_Address[16]; char IPv4_SubnetMask[16]; char IPv4_DefaultGateway[16]; int IPv4_DhcpEnable;
    char IPv6_Address[64]; char IPv6_SubnetMask[64]; char IPv6_DefaultGateway[64]; int IPv6_DhcpEnable;
    char reserved2[128];
} NETCARD;

typedef struct {
    int nProtocolType; int bActivated; char szDeviceClass[64]; char szDeviceType[64];
    char szSerialNumber[64]; char szSoftVersion[32]; char szVendorName[64]; char szMac[40];
    int nCurNetCardIndex; int nDtsPort; int nHttpPort; char szDefaultNetCard[16];
    NETCARD stuNetCardArr[8]; unsigned char reserved[256];
} SEARCH_INFO;

typedef struct {
    unsigned dwSize; char szMac[40]; char szPassword[64]; char szEncType[32]; char szDeviceIpv4[16];
    unsigned char reserved[240];
} ACTIVATE_INFO;

typedef struct { unsigned dwSize; int nIpNum; char szIPs[0x4000]; } IP_SEARCH_INFO;
typedef struct { int progress; char status[64]; } PROGRESS_INFO;

typedef struct {
    char ip[16], mac[40], sn[64], type[64], softver[32], password[64];
    int activated, dtsport, httpport, telnet;
} DEVICE;

#define MAX 256
static DEVICE devices[MAX];
static int device_count = -1;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

typedef struct { int device; } LOGIN;
static LOGIN logins[MAX];
static unsigned login_count;

typedef struct {
    unsigned loginId; FILE *file; long total; upgrade_cb cb; void *user;
    volatile int stop, done; int progress;
} UPGRADE;
static UPGRADE upgrades[MAX];
static unsigned upgrade_count;

typedef struct { search_cb cb; void *user; volatile int stop; } SEARCH;
static SEARCH searches[MAX];
static unsigned search_count;

static void load_devices(void)
{
    const char *path = getenv("NETMANAGER_DEVICES");
    char line[512];
    FILE *f = path ? fopen(path, "r") : NULL;
    device_count = 0;
    while (f && device_count < MAX && fgets(line, sizeof line, f)) {
        DEVICE *d = &devices[device_count];
        memset(d, 0, sizeof *d);
        if (line[0] == '#') continue;
        if (sscanf(line, "%15s %39s %63s %63s %31s %d %63s %d %d", d->ip, d->mac, d->sn, d->type,
                   d->softver, &d->activated, d->password, &d->dtsport, &d->httpport) == 9)
            device_count++;
    }
    if (f) fclose(f);
}

static void ensure_loaded(void) { if (device_count < 0) load_devices(); }

static void fill_info(const DEVICE *d, SEARCH_INFO *info)
{
    memset(info, 0, sizeof *info);
    info->bActivated = d->activated;
    strcpy(info->szDeviceClass, "IPC");
    strcpy(info->szDeviceType, d->type);
    strcpy(info->szSerialNumber, d->sn);
    strcpy(info->szSoftVersion, d->softver);
    strcpy(info->szMac, d->mac);
    info->nDtsPort = d->dtsport;
    info->nHttpPort = d->httpport;
    strcpy(info->szDefaultNetCard, "eth0");
    info->stuNetCardArr[0].bValide = 1;
    strcpy(info->stuNetCardArr[0].szName, "eth0");
    strcpy(info->stuNetCardArr[0].szMac, d->mac);
    strcpy(info->stuNetCardArr[0].IPv4_Address, d->ip);
    strcpy(info->stuNetCardArr[0].IPv4_SubnetMask, "255.0.0.0");
    strcpy(info->stuNetCardArr[0].IPv4_DefaultGateway, "127.0.0.1");
}

static void report(int i, search_cb cb, void *user)
{
    SEARCH_INFO info;
    pthread_mutex_lock(&lock);
    fill_info(&devices[i], &info);
    pthread_mutex_unlock(&lock);
    cb(&info, user);
}

int Net_Init(void *disconnect_cb, void *user)
{
    pthread_mutex_lock(&lock);
    load_devices();
    pthread_mutex_unlock(&lock);
    return 1;
}

void Net_Exit(void) {}

static void *search_thread(void *arg)
{
    SEARCH *s = arg;
    while (!s->stop) {
        for (int i = 0; i < device_count && !s->stop; i++) report(i, s->cb, s->user);
        for (int t = 0; t < 10 && !s->stop; t++) usleep(100000);
    }
    return NULL;
}

unsigned Net_StartSearchDevices(search_cb cb, void *user, void *local_ip)
{
    pthread_t th;
    pthread_mutex_lock(&lock);
    ensure_loaded();
    if (search_count + 1 >= MAX) { pthread_mutex_unlock(&lock); return 0; }
    SEARCH *s = &searches[++search_count];
    s->cb = cb; s->user = user; s->stop = 0;
    pthread_mutex_unlock(&lock);
    pthread_create(&th, NULL, search_thread, s);
    pthread_detach(th);
    return search_count;
}

int Net_StopSearchDevices(unsigned handle)
{
    if (handle == 0 || handle > search_count) return 0;
    searches[handle].stop = 1;
    return 1;
}

int Net_SearchDevicesByIPs(IP_SEARCH_INFO *ips, search_cb cb, void *user, void *local_ip, void *reserved, int wait)
{
    pthread_mutex_lock(&lock);
    ensure_loaded();
    pthread_mutex_unlock(&lock);
    for (int n = 0; n < ips->nIpNum && n < 1024; n++) {
        char ip[17] = {0};
        memcpy(ip, ips->szIPs + n * 16, 16);
        for (int i = 0; i < device_count; i++)
            if (strcmp(devices[i].ip, ip) == 0) report(i, cb, user);
    }
    return 1;
}

int Net_ActivateDevice(ACTIVATE_INFO *info, void *ip, int wait)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    ensure_loaded();
    for (int i = 0; i < device_count; i++) {
        DEVICE *d = &devices[i];
        if (strncmp(d->mac, info->szMac, sizeof info->szMac) != 0) continue;
        if (!d->activated) {
            memcpy(d->password, info->szPassword, sizeof d->password - 1);
            d->activated = ok = 1;
        }
        break;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

unsigned Net_LoginDevice(const char *ip, int port, const char *user, const char *password, void *reserved, int *error)
{
    unsigned id = 0;
    *error = 1; /* no such device */
    pthread_mutex_lock(&lock);
    ensure_loaded();
    for (int i = 0; i < device_count; i++) {
        DEVICE *d = &devices[i];
        if (strcmp(d->ip, ip) != 0 || d->dtsport != port) continue;
        if (!d->activated) { *error = 3; break; }                   /* not activated */
        if (strcmp(user, "admin") != 0 || strcmp(password, d->password) != 0) { *error = 2; break; } /* refused */
        if (login_count + 1 >= MAX) break;
        id = ++login_count;
        logins[id].device = i;
        *error = 0;
        break;
    }
    pthread_mutex_unlock(&lock);
    return id;
}

int Net_LogoutDevice(unsigned loginId)
{
    if (loginId == 0 || loginId > login_count) return 0;
    logins[loginId].device = -1;
    return 1;
}

unsigned Net_StartUpgrade(unsigned loginId, const char *path, upgrade_cb cb, void *user, int wait)
{
    if (loginId == 0 || loginId > login_count || logins[loginId].device < 0) return 0;
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    pthread_mutex_lock(&lock);
    if (upgrade_count + 1 >= MAX) { pthread_mutex_unlock(&lock); fclose(f); return 0; }
    UPGRADE *u = &upgrades[++upgrade_count];
    memset(u, 0, sizeof *u);
    u->loginId = loginId; u->file = f; u->cb = cb; u->user = user;
    fseek(f, 0, SEEK_END);
    u->total = ftell(f);
    rewind(f);
    pthread_mutex_unlock(&lock);
    return upgrade_count;
}

static void *send_thread(void *arg)
{
    UPGRADE *u = arg;
    unsigned id = (unsigned)(u - upgrades);
    char buf[4096];
    long sent = 0, chunk = u->total / 10 + 1;
    while (!u->stop && sent < u->total) {
        long part = 0;
        size_t n;
        while (part < chunk && (n = fread(buf, 1, sizeof buf, u->file)) > 0) part += (long)n;
        if (part == 0) break;
        sent += part;
        usleep(100000);
        if (!u->stop) u->cb(u->loginId, id, (int)u->total, (int)sent, u->user);
    }
    fclose(u->file);
    u->done = 1;
    u->cb(u->loginId, id, (int)u->total, u->stop ? -2 : -1, u->user);
    return NULL;
}

int Net_SendUpgrade(unsigned upgradeId)
{
    pthread_t th;
    if (upgradeId == 0 || upgradeId > upgrade_count || upgrades[upgradeId].file == NULL) return 0;
    pthread_create(&th, NULL, send_thread, &upgrades[upgradeId]);
    pthread_detach(th);
    return 1;
}

int Net_StopUpgrade(unsigned upgradeId)
{
    if (upgradeId == 0 || upgradeId > upgrade_count) return 0;
    upgrades[upgradeId].stop = 1;
    return 1;
}

/* After the transfer of this login's latest upgrade: "Upgrading" with a progress rising by 30
 * from call to call, then "Succeed"; an empty file ends in "Failed". */
int Net_UpgradeProgress(unsigned loginId, PROGRESS_INFO *info, int wait)
{
    UPGRADE *u = NULL;
    for (unsigned i = upgrade_count; i > 0 && !u; i--)
        if (upgrades[i].loginId == loginId) u = &upgrades[i];
    if (!u || !u->done) return 0;
    memset(info->status, 0, sizeof info->status);
    if (u->stop) strcpy(info->status, "Cancel");
    else if (u->total == 0) strcpy(info->status, "Failed");
    else if ((u->progress += 30) >= 100) { u->progress = 100; strcpy(info->status, "Succeed"); }
    else strcpy(info->status, "Upgrading");
    info->progress = u->progress;
    return 1;
}

int Net_SetDeviceTelnet(int enable, const char *dst_ip, const char *local_ip, int wait)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    ensure_loaded();
    for (int i = 0; i < device_count; i++)
        if (strcmp(devices[i].ip, dst_ip) == 0) { devices[i].telnet = enable; ok = 1; }
    pthread_mutex_unlock(&lock);
    return ok;
}
