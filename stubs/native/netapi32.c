/* Stand-in for the Azure AD join calls of netapi32.dll off Windows, loaded by .NET as
 * libnetapi32.dll.so. The software TPM of stubs/TelroRel records its Azure AD join in its folder,
 * in the file AzureADJoin: the device id on the first line, the tenant id on the second. The folder
 * is $TELROREL_FOLDER, which assigning SoftwareTPM.Folder sets ("" for no TPM), else the folder's
 * default: $XDG_DATA_HOME/TelroRel, or ~/.local/share/TelroRel when that is unset or relative.
 * With no record the device is not joined: a failure code and no join information. */
#include <pwd.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define DSREG_DEVICE_JOIN 1
#define E_NOT_FOUND ((int32_t)0x80070490) /* HRESULT_FROM_WIN32(ERROR_NOT_FOUND) */
#define E_OUTOFMEMORY ((int32_t)0x8007000E)

/* As 030_CaltaBex's Win32.DSREG_JOIN_INFO declares it; strings are UTF-16 (CharSet.Unicode). */
typedef struct {
    int32_t JoinType;
    void *JoinCertificate;
    uint16_t *DeviceId, *IdpDomain, *TenantId, *JoinUserEmail, *TenantDisplayName,
        *MdmEnrollmentUrl, *MdmTermsOfUseUrl, *MdmComplianceUrl, *UserSettingSyncUrl;
    void *UserInfo;
} DSREG_JOIN_INFO;

/* The line up to its end, in UTF-16; the ids are GUIDs, plain ASCII. */
static uint16_t *wide(const char *line)
{
    size_t n = strcspn(line, "\r\n");
    uint16_t *w = calloc(n + 1, sizeof *w);
    for (size_t i = 0; w && i < n; i++)
        w[i] = (unsigned char)line[i];
    return w;
}

/* The device's own join, whichever tenant is asked for (the service asks for none). */
int32_t NetGetAadJoinInformation(const uint16_t *tenantId, DSREG_JOIN_INFO **joinInfo)
{
    const char *folder = getenv("TELROREL_FOLDER"), *data = getenv("XDG_DATA_HOME"), *home = getenv("HOME");
    char path[4096], device[256] = "", tenant[256] = "";
    struct passwd *user;
    FILE *record;
    (void)tenantId;
    *joinInfo = 0;
    if (folder && !*folder)
        return E_NOT_FOUND;
    if (folder)
        snprintf(path, sizeof path, "%s/AzureADJoin", folder);
    else if (data && data[0] == '/')
        snprintf(path, sizeof path, "%s/TelroRel/AzureADJoin", data);
    else {
        if ((!home || !*home) && (user = getpwuid(getuid())))
            home = user->pw_dir;
        snprintf(path, sizeof path, "%s/.local/share/TelroRel/AzureADJoin", home ? home : "");
    }
    if (!(record = fopen(path, "r")))
        return E_NOT_FOUND;
    if (fgets(device, sizeof device, record))
        fgets(tenant, sizeof tenant, record);
    fclose(record);
    if (!(*joinInfo = calloc(1, sizeof **joinInfo)))
        return E_OUTOFMEMORY;
    (*joinInfo)->JoinType = DSREG_DEVICE_JOIN;
    (*joinInfo)->DeviceId = wide(device);
    (*joinInfo)->TenantId = wide(tenant);
    return 0;
}

void NetFreeAadJoinInformation(DSREG_JOIN_INFO *joinInfo)
{
    if (joinInfo) {
        free(joinInfo->DeviceId);
        free(joinInfo->TenantId);
    }
    free(joinInfo);
}
