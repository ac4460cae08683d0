/* Stand-in for the service control manager calls of advapi32.dll off Windows, loaded by .NET as
 * libadvapi32.dll.so. This host has no Windows services: the manager opens, and every service
 * asked for is absent (ERROR_SERVICE_DOES_NOT_EXIST), so nothing can be configured or started. */
#include <errno.h>
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_SERVICE_DOES_NOT_EXIST 1060

static int manager;

void *OpenSCManager(const void *machine, const void *database, uint32_t access)
{
    (void)machine; (void)database; (void)access;
    return &manager;
}

void *OpenService(void *scm, const void *name, uint32_t access)
{
    (void)name; (void)access;
    errno = scm == &manager ? ERROR_SERVICE_DOES_NOT_EXIST : ERROR_INVALID_HANDLE;
    return 0;
}

int ChangeServiceConfig(void *service) { (void)service; errno = ERROR_INVALID_HANDLE; return 0; }
int StartService(void *service) { (void)service; errno = ERROR_INVALID_HANDLE; return 0; }
int QueryServiceStatus(void *service, void *status) { (void)service; (void)status; errno = ERROR_INVALID_HANDLE; return 0; }
int CloseServiceHandle(void *handle) { errno = ERROR_INVALID_HANDLE; return handle == &manager; }
