/* Stand-in for rasapi32.dll (Windows RAS): the functions Core.Ras.RasAPI declares. No RAS
   connection exists here, so enumeration finds none, every connection handle is unknown
   (ERROR_INVALID_HANDLE, with the status reading disconnected), hang-up succeeds, and change
   notification is registered but never fires. */
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define RASCS_Disconnected 0x2001

uint32_t RasEnumConnections(void *conns, int32_t *cb, int32_t *count) { *count = 0; return 0; }

uint32_t RasGetConnectStatus(void *h, uint32_t *status) { status[1] = RASCS_Disconnected; return ERROR_INVALID_HANDLE; }

uint32_t RasHangUp(void *h) { return 0; }

uint32_t RasGetProjectionInfo(void *h, uint32_t proj, void *info, uint32_t *cb) { return ERROR_INVALID_HANDLE; }

uint32_t RasGetConnectionStatistics(void *h, void *stats) { return ERROR_INVALID_HANDLE; }

uint32_t RasConnectionNotification(void *h, void *ev, uint32_t flags) { return 0; }
