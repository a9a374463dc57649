/*
 * STAND-IN for the printer maker's native TUIF client library yzTotClientApi.dll.
 * This is not the maker's code: it is a small Linux replacement (libyzTotClientApi.so) that exports the 7 cdecl
 * functions TUIFWrapper.NativeMethods imports (001_CpcaWrapper/src/MediaLibrarian_SRC/TUIFWrapper.cs) and carries the
 * messages over TCP to the engine stand-in (stubs/EngineStandIn): commands on port 20000, statuses on port 20010
 * (the ports come from the C# config structs).  Mono finds it through the <dllmap> in MediaConcierge.exe.config.
 *
 * WIRE FRAMING (both directions, both ports)
 *   A message is the raw message bytes as the C# side builds them, with no extra framing:
 *     YZ_IF_HEAD (16 bytes, little-endian, Pack=4)          then  Length bytes of body
 *       u16 FuncId; u16 Command; u32 RspMsgQueId; u32 AppHandle; u32 Length;
 *   Length is the number of body bytes after the 16-byte header.  When sending a command this library writes
 *   Length = cmdLen - 16 into the header it sends (the C# side does not always fill it with the sent size:
 *   setMediaToMulitTray sends a 36-byte buffer holding a 32-byte message; the V3 service-mode copy keeps the V1 Length).
 *   A reader reads 16 bytes, then Length bytes.
 *
 * PORT 20000 (commands)
 *   yzTOTsendTuifCmd      : writes the command, reads nothing.  These commands carry RspMsgQueId = 0xFFFF.
 *   yzTOTsyncSendTuifMsgML: writes the command, then reads exactly one message back as the reply.
 *   Rule for the engine: reply to every command whose RspMsgQueId != 0xFFFF, with one message (head echoed, Length set).
 *   (Before a sync send, any unread bytes on the socket are discarded.)
 * PORT 20010 (statuses)
 *   A thread reads messages and hands each one to the status callback, which frees it with yzTOTdeallocTuifMsg.
 *
 * MESSAGE LAYOUTS (C# types in 001_CpcaWrapper/src/MediaLibrarian_SRC/TUIFWrapper.Types.cs, namespace TUIFWrapper)
 *   FuncId 0x0100, Command 0x0302/0x0303 (async, size registration) SET_MULTI_SIZE 32 B:
 *       head + YP_SIZESET{u16 MediaSize,MediaOri,Xlength,Ylength,MediaPrmr,InsertStage; u32 MediaType}
 *   FuncId 432 (user mode), RspMsgQueId 0x60:
 *     Command 0x0100 (stop): head only.                                 reply cuRUA_PRTPAS_QUICK_RSPMSG
 *     Command 0x0072 / 0x0082 / 0x0084 / 0xF06C (jobs) YP_UMD_JOB_CMD 28 B:
 *       head + YE_POSITION_TOP{u16 ItemId(=Command); u16 SubId}
 *            + {u16 ReviseMode; u16 CastId (YZ_CAST_ENUM); u16 SideFlg (1 double, 2 single); u16 Copies}
 *     reply cuRUA_PRTPAS_QUICK_RSPMSG 20 B = head + YP_REPLY{u16 ComResult (0 = OK); u16 Detail}
 *   FuncId 433 (service mode), Command 0x0001 (set) / 0x0002 (execute), RspMsgQueId 0x60:
 *     SET_SERVICEMODE_PARAM_CMD 36 B (XPT1) / SET_SERVICEMODE_PARAM_CMD_V3 40 B (others):
 *       head + YE_POSITION_TOP{u16 ItemId; u16 SubId} + YE_RETURN_HEAD{u16 Result; u16 Reserve}
 *            + {u16 SetMarker; u16 MarkerLength; u32 LoginContextId [; u16 Type; u16 dummy (V3)]} + {i32 Value}
 *       ItemId (COPIER > TEST >): 0x0501 TYPE, 0x0502..0x0505 DENS-Y/M/C/K, 0x0506 PG-QTY, 0x0507 PG-PICK, 0x0508 PG
 *     reply SERVICEMODE_PARAM_CMD_RESPONSE_SHORT 24 B = head + YE_RETURN_HEAD{u16 Result (0 = OK); u16 Reserve}
 *                                                          + {i16 Value (value now set); u16 dummy}
 *   Status (port 20010): YS_STS_TOP{head; u16 S_id; u16 Count} + YS_STS_HEAD{u16 S_id; u16 Length} + body
 *       S_id 2010 (or 1978) body YS_JOBTRG{u16 JobTrg (0 = printing finished); u16 dummy}
 *       S_id 2634           body YS_SENSINGUNIT{u16 CisSensorSts (1 = CIS error); u16 dummy}
 *
 * MEMORY: command buffers come from yzTOTallocTuifMsg and are handed over by the send calls (this library frees them).
 *   Replies and statuses are allocated here with the same allocator; the caller frees them with yzTOTdeallocTuifMsg.
 *
 * Build: stubs/tuif/build.sh  (gcc -shared -fPIC -O2 -o libyzTotClientApi.so yzTotClientApi.c -lpthread)
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <unistd.h>
#include <pthread.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <sys/socket.h>
#include <sys/time.h>

#define EXPORT __attribute__((visibility("default")))
#define IF_HEAD_LEN 16u
#define MAX_BODY (1u << 20)
#define MAX_CHAN 16
#define REPLY_TIMEOUT_SEC 30

typedef uint32_t (*yzTOT_RECV_STS_CALLBACK_P)(void *status);
typedef uint32_t (*yzTOT_RECV_CMD_CALLBACK_P)(void **status);

#pragma pack(push, 4)   /* [StructLayout(Sequential, Pack=4)]; string -> char* (UTF-8 on Mono) */
typedef struct { const char *ServerName; uint32_t IpAddress; uint16_t PortNo;
                 yzTOT_RECV_CMD_CALLBACK_P RecvCmdCallBack; uint16_t BootUpSts; } yzTOT_CMD_CONFIG;
typedef struct { const char *ServerName; uint32_t IpAddress; uint16_t PortNo;
                 yzTOT_RECV_STS_CALLBACK_P RecvStsCallBack; uint16_t BootUpSts; } yzTOT_STS_CONFIG;
#pragma pack(pop)

typedef struct {
    int fd;
    yzTOT_RECV_STS_CALLBACK_P cb;
    volatile int stop;          /* set when the channel is closed from inside the callback */
} sts_reader_t;

typedef struct {
    int used;
    int fd;
    int is_sts;
    sts_reader_t *reader;
    pthread_t th;
    pthread_mutex_t lock;       /* one command/reply exchange at a time */
} channel_t;

static channel_t chans[MAX_CHAN];
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

/* handle = index + 1 */
static channel_t *lookup(int sd)
{
    if (sd < 1 || sd > MAX_CHAN || !chans[sd - 1].used) return NULL;
    return &chans[sd - 1];
}

static int connect_to(const char *host, uint16_t port)
{
    struct addrinfo hints, *res, *ai;
    char portstr[8];
    int fd = -1, one = 1;

    memset(&hints, 0, sizeof(hints));
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(portstr, sizeof(portstr), "%u", port);
    if (host == NULL || getaddrinfo(host, portstr, &hints, &res) != 0) return -1;
    for (ai = res; ai != NULL; ai = ai->ai_next) {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0) continue;
        if (connect(fd, ai->ai_addr, ai->ai_addrlen) == 0) break;
        close(fd);
        fd = -1;
    }
    freeaddrinfo(res);
    if (fd >= 0) setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof(one));
    return fd;
}

static int write_full(int fd, const void *buf, size_t len)
{
    const char *p = buf;
    while (len > 0) {
        ssize_t n = send(fd, p, len, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) return -1;
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

static int read_full(int fd, void *buf, size_t len)
{
    char *p = buf;
    while (len > 0) {
        ssize_t n = recv(fd, p, len, 0);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) return -1;
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

/* Reads one message; the buffer is at least minlen bytes (zero-filled). */
static void *read_msg(int fd, uint32_t minlen, uint32_t *msglen)
{
    unsigned char head[IF_HEAD_LEN];
    uint32_t body, total;
    unsigned char *msg;

    if (read_full(fd, head, IF_HEAD_LEN) != 0) return NULL;
    memcpy(&body, head + 12, 4);
    if (body > MAX_BODY) return NULL;
    total = IF_HEAD_LEN + body;
    msg = calloc(1, total > minlen ? total : minlen);
    if (msg == NULL) return NULL;
    memcpy(msg, head, IF_HEAD_LEN);
    if (body > 0 && read_full(fd, msg + IF_HEAD_LEN, body) != 0) {
        free(msg);
        return NULL;
    }
    if (msglen) *msglen = total;
    return msg;
}

static int write_msg(int fd, void *cmd, uint32_t cmdLen)
{
    uint32_t body;
    if (cmd == NULL || cmdLen < IF_HEAD_LEN) return -1;
    body = cmdLen - IF_HEAD_LEN;
    memcpy((unsigned char *)cmd + 12, &body, 4);
    return write_full(fd, cmd, cmdLen);
}

static void *status_thread(void *arg)
{
    sts_reader_t *r = arg;
    void *msg;
    while (!r->stop && (msg = read_msg(r->fd, 0, NULL)) != NULL) {
        if (r->cb) r->cb(msg);      /* the callback frees msg */
        else free(msg);
    }
    if (r->stop) free(r);           /* detached: nobody joins */
    return NULL;
}

static int open_channel(const char *host, uint16_t port, int is_sts, yzTOT_RECV_STS_CALLBACK_P cb)
{
    int i, fd;
    struct timeval tv = { REPLY_TIMEOUT_SEC, 0 };

    fd = connect_to(host, port);
    if (fd < 0) return -1;
    if (!is_sts) setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof(tv));

    pthread_mutex_lock(&table_lock);
    for (i = 0; i < MAX_CHAN && chans[i].used; i++) ;
    if (i == MAX_CHAN) {
        pthread_mutex_unlock(&table_lock);
        close(fd);
        return -1;
    }
    chans[i].used = 1;
    chans[i].fd = fd;
    chans[i].is_sts = is_sts;
    chans[i].reader = NULL;
    pthread_mutex_init(&chans[i].lock, NULL);
    if (is_sts) {
        chans[i].reader = calloc(1, sizeof(sts_reader_t));
        chans[i].reader->fd = fd;
        chans[i].reader->cb = cb;
    }
    if (is_sts && pthread_create(&chans[i].th, NULL, status_thread, chans[i].reader) != 0) {
        free(chans[i].reader);
        chans[i].used = 0;
        pthread_mutex_unlock(&table_lock);
        close(fd);
        return -1;
    }
    pthread_mutex_unlock(&table_lock);
    return i + 1;
}

EXPORT int yzTOTopenCmdChannelML(yzTOT_CMD_CONFIG *cfg)
{
    if (cfg == NULL) return -1;
    return open_channel(cfg->ServerName, cfg->PortNo, 0, NULL);
}

EXPORT int yzTOTopenStsChannel(yzTOT_STS_CONFIG *cfg)
{
    if (cfg == NULL) return -1;
    return open_channel(cfg->ServerName, cfg->PortNo, 1, cfg->RecvStsCallBack);
}

EXPORT int yzTOTcloseChannel(int sd)
{
    channel_t *ch;

    pthread_mutex_lock(&table_lock);
    ch = lookup(sd);
    if (ch == NULL) {
        pthread_mutex_unlock(&table_lock);
        return -1;
    }
    shutdown(ch->fd, SHUT_RDWR);    /* ends the status thread's read */
    if (ch->is_sts) {
        if (pthread_equal(ch->th, pthread_self())) {
            ch->reader->stop = 1;   /* the thread frees its reader when the callback returns */
            pthread_detach(ch->th);
        } else {
            pthread_join(ch->th, NULL);
            free(ch->reader);
        }
        ch->reader = NULL;
    }
    pthread_mutex_lock(&ch->lock);  /* wait for a running exchange */
    close(ch->fd);
    ch->used = 0;
    pthread_mutex_unlock(&ch->lock);
    pthread_mutex_destroy(&ch->lock);
    pthread_mutex_unlock(&table_lock);
    return 0;
}

EXPORT void *yzTOTallocTuifMsg(uint32_t len)
{
    return calloc(1, len ? len : 1);
}

EXPORT uint16_t yzTOTdeallocTuifMsg(void *p)
{
    free(p);
    return 0;
}

EXPORT uint16_t yzTOTsendTuifCmd(int sd, void *cmd, uint32_t len)
{
    channel_t *ch = lookup(sd);
    int rc;

    if (ch == NULL || ch->is_sts) {
        free(cmd);
        return 1;
    }
    pthread_mutex_lock(&ch->lock);
    rc = write_msg(ch->fd, cmd, len);
    pthread_mutex_unlock(&ch->lock);
    free(cmd);
    return rc == 0 ? 0 : 1;
}

EXPORT uint16_t yzTOTsyncSendTuifMsgML(int sd, void *cmd, uint32_t cmdLen,
                                       void **rsp, uint32_t rspExLen, uint32_t *rspReLen)
{
    channel_t *ch = lookup(sd);
    char junk[256];
    void *reply = NULL;
    uint32_t replen = 0;

    if (rsp) *rsp = NULL;
    if (rspReLen) *rspReLen = 0;
    if (ch == NULL || ch->is_sts) {
        free(cmd);
        return 1;
    }
    pthread_mutex_lock(&ch->lock);
    while (recv(ch->fd, junk, sizeof(junk), MSG_DONTWAIT) > 0) ;   /* stale bytes */
    if (write_msg(ch->fd, cmd, cmdLen) == 0)
        reply = read_msg(ch->fd, rspExLen, &replen);
    pthread_mutex_unlock(&ch->lock);
    free(cmd);
    if (reply == NULL) return 1;
    if (rsp) *rsp = reply;
    else free(reply);
    if (rspReLen) *rspReLen = replen;
    return 0;
}
