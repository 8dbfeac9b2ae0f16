/*
 * Stand-in for the device's native driver I7532FD.dll, which cannot be had here.
 * It is not the real driver: it simulates the connected units in memory so that the
 * utility can run without the hardware. Built with gcc into libI7532FD.so beside the
 * program's exe, where Mono resolves DllImport("I7532FD.dll") to it.
 *
 *   I7532FD_UNITS      connected units, comma-separated PID:BID[:FW:RSW] in hex
 *                      (e.g. 20E:1A2B:66:12A4); unset or empty means none.
 *   I7532FD_CANSTATUS  status1:counters1,status2:counters2 in hex, read at each
 *                      CANFD_GetCANStatus call; unset means zeros (no error).
 *
 * Each Set call stores its values per unit and port and its Get twin returns them,
 * for as long as the process runs.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MAX_UNITS   8       /* units listed at once (the program passes arrays of 8) */
#define MAX_RECORDS 64      /* units remembered since the process started */
#define MAX_RULES   32
#define MAX_STD     128
#define MAX_EXT     64

#define ERR_NO_DEVICE   1
#define ERR_NOT_OPEN    2
#define ERR_PORT        3
#define ERR_PARAM       4

/* Merge and split rules share one layout: per rule a message count, a CAN FD format and
 * eight classic formats. */
typedef struct {
    uint16_t mode, num;
    uint8_t  cannum[MAX_RULES];
    uint32_t fd1[MAX_RULES], fd2[MAX_RULES];
    uint32_t can1[MAX_RULES * 8], can2[MAX_RULES * 8];
} frames_t;

typedef struct {
    uint16_t op_mode, iso_mode;
    uint32_t arbitr_br, data_br;
    uint16_t arbitr_sp, data_sp;
    uint8_t  reject_rfs, reject_rfe;
    uint16_t std_num, std1[MAX_STD], std2[MAX_STD];
    uint16_t ext_num;
    uint32_t ext1[MAX_EXT], ext2[MAX_EXT];
    uint8_t  forward[6];
    uint16_t map_mode, map_num;
    uint32_t map_fmt1[2][MAX_RULES], map_fmt2[2][MAX_RULES];
    uint8_t  map_data[2][MAX_RULES * 64];
    frames_t merge, split;
} port_t;

typedef struct {
    int      used, open;
    uint16_t pid;
    uint32_t bid;
    uint16_t fw, rsw;
    uint32_t sn;
    uint8_t  led_mode, led_state;
    port_t   port[2];
} unit_t;

/* Every unit seen since the process started keeps its state here. */
static unit_t units[MAX_RECORDS];
static uint16_t listed_pid[MAX_UNITS];
static uint32_t listed_bid[MAX_UNITS];
static int listed_count;

/* Parses I7532FD_UNITS; fills the arrays and returns the number of units. */
static int parse_units(uint16_t *pid, uint32_t *bid, uint16_t *fw, uint16_t *rsw)
{
    const char *env = getenv("I7532FD_UNITS");
    char buf[512], *item, *save = NULL;
    int n = 0;

    if (env == NULL || env[0] == '\0')
        return 0;
    strncpy(buf, env, sizeof(buf) - 1);
    buf[sizeof(buf) - 1] = '\0';
    for (item = strtok_r(buf, ",", &save); item != NULL && n < MAX_UNITS; item = strtok_r(NULL, ",", &save)) {
        char *end;
        pid[n] = (uint16_t)strtoul(item, &end, 16);
        if (*end != ':')
            continue;
        bid[n] = (uint32_t)strtoul(end + 1, &end, 16);
        fw[n] = 0;
        rsw[n] = 0;
        if (*end == ':') {
            fw[n] = (uint16_t)strtoul(end + 1, &end, 16);
            if (*end == ':')
                rsw[n] = (uint16_t)strtoul(end + 1, &end, 16);
        }
        n++;
    }
    return n;
}

static void port_defaults(port_t *p)
{
    memset(p, 0, sizeof(*p));
    p->op_mode = 1;
    p->iso_mode = 1;
    p->arbitr_br = 500000;
    p->data_br = 2000000;
    p->arbitr_sp = 8000;
    p->data_sp = 8000;
}

/* Returns the unit record for pid/bid, creating it on first sight. */
static unit_t *unit_record(uint16_t pid, uint32_t bid, uint16_t fw, uint16_t rsw)
{
    int i, free_slot = -1;

    for (i = 0; i < MAX_RECORDS; i++) {
        if (units[i].used && units[i].pid == pid && units[i].bid == bid) {
            units[i].fw = fw;
            units[i].rsw = rsw;
            return &units[i];
        }
        if (!units[i].used && free_slot < 0)
            free_slot = i;
    }
    if (free_slot < 0)
        return NULL;
    memset(&units[free_slot], 0, sizeof(unit_t));
    units[free_slot].used = 1;
    units[free_slot].pid = pid;
    units[free_slot].bid = bid;
    units[free_slot].fw = fw;
    units[free_slot].rsw = rsw;
    port_defaults(&units[free_slot].port[0]);
    port_defaults(&units[free_slot].port[1]);
    return &units[free_slot];
}

/* Handles are the record index plus one; only open units answer. */
static unit_t *open_unit(uint16_t handle)
{
    if (handle == 0 || handle > MAX_RECORDS || !units[handle - 1].used || !units[handle - 1].open)
        return NULL;
    return &units[handle - 1];
}

#define UNIT_OR_FAIL(u, h)      unit_t *u = open_unit(h); if (u == NULL) return ERR_NOT_OPEN
#define PORT_OR_FAIL(p, u, ch)  port_t *p; if ((ch) != 1 && (ch) != 2) return ERR_PORT; p = &(u)->port[(ch) - 1]
#define SIDE_OK(side)           ((side) == 0 || (side) == 1)

uint32_t CANFD_GetDllVersion(void) { return 0; }

int32_t CANFD_ScanDevice(void)
{
    uint16_t fw[MAX_UNITS], rsw[MAX_UNITS];
    int i;

    listed_count = parse_units(listed_pid, listed_bid, fw, rsw);
    for (i = 0; i < listed_count; i++)
        unit_record(listed_pid[i], listed_bid[i], fw[i], rsw[i]);
    return 0;
}

uint8_t CANFD_ListDevice(uint16_t *o_wPID, uint32_t *o_dwBID)
{
    int i;
    for (i = 0; i < listed_count; i++) {
        o_wPID[i] = listed_pid[i];
        o_dwBID[i] = listed_bid[i];
    }
    return (uint8_t)listed_count;
}

int32_t CANFD_OpenDevice(uint16_t *o_wDevice_id, uint16_t i_wpid, uint32_t i_wbid)
{
    uint16_t pid[MAX_UNITS], fw[MAX_UNITS], rsw[MAX_UNITS];
    uint32_t bid[MAX_UNITS];
    int i, n = parse_units(pid, bid, fw, rsw);

    for (i = 0; i < n; i++) {
        if (pid[i] == i_wpid && bid[i] == i_wbid) {
            unit_t *u = unit_record(pid[i], bid[i], fw[i], rsw[i]);
            if (u == NULL)
                return ERR_NO_DEVICE;
            u->open = 1;
            *o_wDevice_id = (uint16_t)(u - units + 1);
            return 0;
        }
    }
    return ERR_NO_DEVICE;
}

int32_t CANFD_CloseDevice(uint16_t i_wDevice_id)
{
    UNIT_OR_FAIL(u, i_wDevice_id);
    u->open = 0;
    return 0;
}

int32_t CANFD_GetFwVer(uint16_t h, uint16_t *o_wFwVer)
{
    UNIT_OR_FAIL(u, h);
    *o_wFwVer = u->fw;
    return 0;
}

int32_t CANFD_GetINITPinStatus(uint16_t h, uint8_t *o_byInitPinST)
{
    UNIT_OR_FAIL(u, h);
    (void)u;
    *o_byInitPinST = 0;
    return 0;
}

int32_t CANFD_GetRSWValue(uint16_t h, uint16_t *o_wRSWVal)
{
    UNIT_OR_FAIL(u, h);
    *o_wRSWVal = u->rsw;
    return 0;
}

int32_t CANFD_GetCANOPMode(uint16_t h, uint8_t ch, uint16_t *o_wOPMode, uint16_t *o_wISOMode)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    *o_wOPMode = p->op_mode;
    *o_wISOMode = p->iso_mode;
    return 0;
}

int32_t CANFD_GetCANStatus(uint16_t h, uint8_t ch, uint32_t *o_dwCANStatus, uint32_t *o_dwErrCnt, uint32_t *o_dwBufStatus)
{
    const char *env = getenv("I7532FD_CANSTATUS");
    uint32_t status[2] = {0, 0}, counters[2] = {0, 0};
    UNIT_OR_FAIL(u, h);
    (void)u;
    if (ch != 1 && ch != 2)
        return ERR_PORT;
    if (env != NULL && env[0] != '\0') {
        char *end;
        status[0] = (uint32_t)strtoul(env, &end, 16);
        if (*end == ':')
            counters[0] = (uint32_t)strtoul(end + 1, &end, 16);
        if (*end == ',') {
            status[1] = (uint32_t)strtoul(end + 1, &end, 16);
            if (*end == ':')
                counters[1] = (uint32_t)strtoul(end + 1, &end, 16);
        }
    }
    *o_dwCANStatus = status[ch - 1];
    *o_dwErrCnt = counters[ch - 1];
    *o_dwBufStatus = 0;
    return 0;
}

int32_t CANFD_GetCANADBaudRate(uint16_t h, uint8_t ch, uint32_t *o_dwArbitrBR, uint32_t *o_dwDataBR, uint16_t *o_wArbitrBRSP, uint16_t *o_wDataBRSP)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    *o_dwArbitrBR = p->arbitr_br;
    *o_dwDataBR = p->data_br;
    *o_wArbitrBRSP = p->arbitr_sp;
    *o_wDataBRSP = p->data_sp;
    return 0;
}

int32_t CANFD_GetCANGlobalFilter(uint16_t h, uint8_t ch, uint8_t *o_byRejectRFS, uint8_t *o_byRejectRFE, uint16_t *o_wSTDFIDListSize, uint16_t *o_wEXTFIDListSize)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    *o_byRejectRFS = p->reject_rfs;
    *o_byRejectRFE = p->reject_rfe;
    *o_wSTDFIDListSize = p->std_num;
    *o_wEXTFIDListSize = p->ext_num;
    return 0;
}

int32_t CANFD_GetCANSTDIDFilter(uint16_t h, uint8_t ch, uint16_t *o_wSTDFID1, uint16_t *o_wSTDFID2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    memcpy(o_wSTDFID1, p->std1, p->std_num * sizeof(uint16_t));
    memcpy(o_wSTDFID2, p->std2, p->std_num * sizeof(uint16_t));
    return 0;
}

int32_t CANFD_GetCANEXTIDFilter(uint16_t h, uint8_t ch, uint32_t *o_dwEXTFID1, uint32_t *o_dwEXTFID2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    memcpy(o_dwEXTFID1, p->ext1, p->ext_num * sizeof(uint32_t));
    memcpy(o_dwEXTFID2, p->ext2, p->ext_num * sizeof(uint32_t));
    return 0;
}

int32_t CANFD_GetCANRxFramePerSec(uint16_t h, uint8_t ch, uint16_t *o_wRxFPS)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    (void)p;
    *o_wRxFPS = 0;
    return 0;
}

int32_t CANFD_GetCANForwardRule(uint16_t h, uint8_t ch, uint8_t *o_byRxCANTo, uint8_t *o_byRxCANFDTo, uint8_t *o_byTxBRS, uint8_t *o_byTxBitStuff, uint8_t *o_byTxDLC, uint8_t *o_byTxFDStuffByte)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    *o_byRxCANTo = p->forward[0];
    *o_byRxCANFDTo = p->forward[1];
    *o_byTxBRS = p->forward[2];
    *o_byTxBitStuff = p->forward[3];
    *o_byTxDLC = p->forward[4];
    *o_byTxFDStuffByte = p->forward[5];
    return 0;
}

int32_t CANFD_GetCANMapRule_Mode(uint16_t h, uint8_t ch, uint16_t *o_wMode, uint16_t *o_wRuleNum)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    *o_wMode = p->map_mode;
    *o_wRuleNum = p->map_num;
    return 0;
}

int32_t CANFD_GetCANMapRule_Format(uint16_t h, uint8_t ch, uint16_t side, uint32_t *o_dwFormat1, uint32_t *o_dwFormat2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    if (!SIDE_OK(side))
        return ERR_PARAM;
    memcpy(o_dwFormat1, p->map_fmt1[side], sizeof(p->map_fmt1[side]));
    memcpy(o_dwFormat2, p->map_fmt2[side], sizeof(p->map_fmt2[side]));
    return 0;
}

/* Rule data moves four rules (64 bytes each) at a time from the start rule given. */
static int32_t rule_data(port_t *p, uint16_t side, uint16_t start, uint8_t *buf, int set)
{
    int k;
    if (!SIDE_OK(side) || start >= MAX_RULES)
        return ERR_PARAM;
    for (k = 0; k < 4 && start + k < MAX_RULES; k++) {
        uint8_t *rule = &p->map_data[side][(start + k) * 64];
        if (set)
            memcpy(rule, buf + k * 64, 64);
        else
            memcpy(buf + k * 64, rule, 64);
    }
    return 0;
}

int32_t CANFD_GetCANMapRule_Data(uint16_t h, uint8_t ch, uint16_t side, uint16_t start, uint8_t *o_byCANData)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    return rule_data(p, side, start, o_byCANData, 0);
}

/* Moves one part of a merge or split rule set in either direction. Classic formats move
 * eight messages a rule, four rules at a time from the start rule given. */
static int32_t frames_mode(frames_t *r, uint16_t *mode, uint16_t *num, int set)
{
    if (!set) {
        *mode = r->mode;
        *num = r->num;
    } else if (*num > MAX_RULES) {
        return ERR_PARAM;
    } else {
        r->mode = *mode;
        r->num = *num;
    }
    return 0;
}

static int32_t frames_cannum(frames_t *r, uint8_t *num, int set)
{
    if (set)
        memcpy(r->cannum, num, sizeof(r->cannum));
    else
        memcpy(num, r->cannum, sizeof(r->cannum));
    return 0;
}

static int32_t frames_fdformat(frames_t *r, uint32_t *f1, uint32_t *f2, int set)
{
    if (set) {
        memcpy(r->fd1, f1, sizeof(r->fd1));
        memcpy(r->fd2, f2, sizeof(r->fd2));
    } else {
        memcpy(f1, r->fd1, sizeof(r->fd1));
        memcpy(f2, r->fd2, sizeof(r->fd2));
    }
    return 0;
}

static int32_t frames_canformat(frames_t *r, uint16_t start, uint32_t *f1, uint32_t *f2, int set)
{
    int k;
    if (start >= MAX_RULES)
        return ERR_PARAM;
    for (k = 0; k < 32 && start * 8 + k < MAX_RULES * 8; k++) {
        if (set) {
            r->can1[start * 8 + k] = f1[k];
            r->can2[start * 8 + k] = f2[k];
        } else {
            f1[k] = r->can1[start * 8 + k];
            f2[k] = r->can2[start * 8 + k];
        }
    }
    return 0;
}

/* The merge and split entry points: an open unit's port, then one frames_* call. */
#define FRAMES_CALL(name, params, call) \
    int32_t name params { UNIT_OR_FAIL(u, h); PORT_OR_FAIL(p, u, ch); return call; }

FRAMES_CALL(CANFD_GetCANMergeRule_Mode, (uint16_t h, uint8_t ch, uint16_t *o_wMode, uint16_t *o_wRuleNum), frames_mode(&p->merge, o_wMode, o_wRuleNum, 0))
FRAMES_CALL(CANFD_GetCANMergeRule_CANNum, (uint16_t h, uint8_t ch, uint8_t *o_byCANNum), frames_cannum(&p->merge, o_byCANNum, 0))
FRAMES_CALL(CANFD_GetCANMergeRule_CANFDFormat, (uint16_t h, uint8_t ch, uint32_t *o_dwFormat1, uint32_t *o_dwFormat2), frames_fdformat(&p->merge, o_dwFormat1, o_dwFormat2, 0))
FRAMES_CALL(CANFD_GetCANMergeRule_CANFormat, (uint16_t h, uint8_t ch, uint16_t start, uint32_t *o_dwFormat1, uint32_t *o_dwFormat2), frames_canformat(&p->merge, start, o_dwFormat1, o_dwFormat2, 0))
FRAMES_CALL(CANFD_GetCANSplitRule_Mode, (uint16_t h, uint8_t ch, uint16_t *o_wMode, uint16_t *o_wRuleNum), frames_mode(&p->split, o_wMode, o_wRuleNum, 0))
FRAMES_CALL(CANFD_GetCANSplitRule_CANNum, (uint16_t h, uint8_t ch, uint8_t *o_byCANNum), frames_cannum(&p->split, o_byCANNum, 0))
FRAMES_CALL(CANFD_GetCANSplitRule_CANFDFormat, (uint16_t h, uint8_t ch, uint32_t *o_dwFormat1, uint32_t *o_dwFormat2), frames_fdformat(&p->split, o_dwFormat1, o_dwFormat2, 0))
FRAMES_CALL(CANFD_GetCANSplitRule_CANFormat, (uint16_t h, uint8_t ch, uint16_t start, uint32_t *o_dwFormat1, uint32_t *o_dwFormat2), frames_canformat(&p->split, start, o_dwFormat1, o_dwFormat2, 0))
FRAMES_CALL(CANFD_SetCANMergeRule_Mode, (uint16_t h, uint8_t ch, uint16_t i_wMode, uint16_t i_wRuleNum), frames_mode(&p->merge, &i_wMode, &i_wRuleNum, 1))
FRAMES_CALL(CANFD_SetCANMergeRule_CANNum, (uint16_t h, uint8_t ch, uint8_t *i_byCANNum), frames_cannum(&p->merge, i_byCANNum, 1))
FRAMES_CALL(CANFD_SetCANMergeRule_CANFDFormat, (uint16_t h, uint8_t ch, uint32_t *i_dwFormat1, uint32_t *i_dwFormat2), frames_fdformat(&p->merge, i_dwFormat1, i_dwFormat2, 1))
FRAMES_CALL(CANFD_SetCANMergeRule_CANFormat, (uint16_t h, uint8_t ch, uint16_t start, uint32_t *i_dwFormat1, uint32_t *i_dwFormat2), frames_canformat(&p->merge, start, i_dwFormat1, i_dwFormat2, 1))
FRAMES_CALL(CANFD_SetCANSplitRule_Mode, (uint16_t h, uint8_t ch, uint16_t i_wMode, uint16_t i_wRuleNum), frames_mode(&p->split, &i_wMode, &i_wRuleNum, 1))
FRAMES_CALL(CANFD_SetCANSplitRule_CANNum, (uint16_t h, uint8_t ch, uint8_t *i_byCANNum), frames_cannum(&p->split, i_byCANNum, 1))
FRAMES_CALL(CANFD_SetCANSplitRule_CANFDFormat, (uint16_t h, uint8_t ch, uint32_t *i_dwFormat1, uint32_t *i_dwFormat2), frames_fdformat(&p->split, i_dwFormat1, i_dwFormat2, 1))
FRAMES_CALL(CANFD_SetCANSplitRule_CANFormat, (uint16_t h, uint8_t ch, uint16_t start, uint32_t *i_dwFormat1, uint32_t *i_dwFormat2), frames_canformat(&p->split, start, i_dwFormat1, i_dwFormat2, 1))

int32_t CANFD_SetSN(uint16_t h, uint32_t i_dwSN)
{
    UNIT_OR_FAIL(u, h);
    u->sn = i_dwSN;
    return 0;
}

int32_t CANFD_SetLEDMode(uint16_t h, uint8_t i_byLEDMode)
{
    UNIT_OR_FAIL(u, h);
    u->led_mode = i_byLEDMode;
    return 0;
}

int32_t CANFD_SetLEDState(uint16_t h, uint8_t i_byLEDState)
{
    UNIT_OR_FAIL(u, h);
    u->led_state = i_byLEDState;
    return 0;
}

int32_t CANFD_SetCANReInitialize(uint16_t h, uint8_t ch)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    (void)p;
    return 0;
}

int32_t CANFD_SetCANOPMode(uint16_t h, uint8_t ch, uint16_t i_wOPMode, uint16_t i_wISOMode)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    p->op_mode = i_wOPMode;
    p->iso_mode = i_wISOMode;
    return 0;
}

int32_t CANFD_SetCANADBaudRate(uint16_t h, uint8_t ch, uint32_t i_dwArbitrBR, uint32_t i_dwDataBR, uint16_t i_wArbitrBRSP, uint16_t i_wDataBRSP)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    p->arbitr_br = i_dwArbitrBR;
    p->data_br = i_dwDataBR;
    p->arbitr_sp = i_wArbitrBRSP;
    p->data_sp = i_wDataBRSP;
    return 0;
}

int32_t CANFD_SetCANGlobalFilter(uint16_t h, uint8_t ch, uint8_t i_byRejectRFS, uint8_t i_byRejectRFE)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    p->reject_rfs = i_byRejectRFS;
    p->reject_rfe = i_byRejectRFE;
    return 0;
}

int32_t CANFD_SetCANSTDIDFilter(uint16_t h, uint8_t ch, uint16_t num, uint16_t *i_wSTDFID1, uint16_t *i_wSTDFID2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    if (num > MAX_STD)
        return ERR_PARAM;
    p->std_num = num;
    memcpy(p->std1, i_wSTDFID1, num * sizeof(uint16_t));
    memcpy(p->std2, i_wSTDFID2, num * sizeof(uint16_t));
    return 0;
}

int32_t CANFD_SetCANEXTIDFilter(uint16_t h, uint8_t ch, uint16_t num, uint32_t *i_dwEXTFID1, uint32_t *i_dwEXTFID2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    if (num > MAX_EXT)
        return ERR_PARAM;
    p->ext_num = num;
    memcpy(p->ext1, i_dwEXTFID1, num * sizeof(uint32_t));
    memcpy(p->ext2, i_dwEXTFID2, num * sizeof(uint32_t));
    return 0;
}

int32_t CANFD_SetCANForwardRule(uint16_t h, uint8_t ch, uint8_t i_byRxCANTo, uint8_t i_byRxCANFDTo, uint8_t i_byTxBRS, uint8_t i_byTxBitStuff, uint8_t i_byTxDLC, uint8_t i_byTxFDStuffByte)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    p->forward[0] = i_byRxCANTo;
    p->forward[1] = i_byRxCANFDTo;
    p->forward[2] = i_byTxBRS;
    p->forward[3] = i_byTxBitStuff;
    p->forward[4] = i_byTxDLC;
    p->forward[5] = i_byTxFDStuffByte;
    return 0;
}

int32_t CANFD_SetCANMapRule_Mode(uint16_t h, uint8_t ch, uint16_t i_wMode, uint16_t i_wRuleNum)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    if (i_wRuleNum > MAX_RULES)
        return ERR_PARAM;
    p->map_mode = i_wMode;
    p->map_num = i_wRuleNum;
    return 0;
}

int32_t CANFD_SetCANMapRule_Format(uint16_t h, uint8_t ch, uint16_t side, uint32_t *i_dwFormat1, uint32_t *i_dwFormat2)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    if (!SIDE_OK(side))
        return ERR_PARAM;
    memcpy(p->map_fmt1[side], i_dwFormat1, sizeof(p->map_fmt1[side]));
    memcpy(p->map_fmt2[side], i_dwFormat2, sizeof(p->map_fmt2[side]));
    return 0;
}

int32_t CANFD_SetCANMapRule_Data(uint16_t h, uint8_t ch, uint16_t side, uint16_t start, uint8_t *i_byCANData)
{
    UNIT_OR_FAIL(u, h);
    PORT_OR_FAIL(p, u, ch);
    return rule_data(p, side, start, i_byCANData, 1);
}

int32_t CANFD_ResetModule(uint16_t h)
{
    UNIT_OR_FAIL(u, h);
    (void)u;
    return 0;
}

int32_t CANFD_ResetModuleWDT(uint16_t h)
{
    UNIT_OR_FAIL(u, h);
    (void)u;
    return 0;
}
