/* Stand-in for Wintrust.dll's WinVerifyTrust (Authenticode) off Windows, loaded by .NET as
 * libWintrust.dll.so. Linux files carry no Authenticode signature; what stands for "signed by a
 * trusted publisher" here is "installed by the administrator": the file and every folder above it
 * belong to root and no one else may write them. A root folder with the sticky bit set (such as
 * /tmp) counts as one only root may write: others may add files there but not change root's, as in
 * the service's temp folder on Windows. Answers 0 when trusted, else a WinTrust error code. */
#include <limits.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct { uint32_t cbStruct; const void *pcwszFilePath; void *hFile; void *pgKnownSubject; } WINTRUST_FILE_INFO;
typedef struct {
    uint32_t cbStruct; void *pPolicyCallbackData; void *pSIPClientData; uint32_t dwUIChoice;
    uint32_t fdwRevocationChecks; uint32_t dwUnionChoice; WINTRUST_FILE_INFO *pFile; uint32_t dwStateAction;
    void *hWVTStateData; void *pwszURLReference; uint32_t dwProvFlags; uint32_t dwUIContext;
} WINTRUST_DATA;

#define TRUST_E_PROVIDER_UNKNOWN 0x800B0001u
#define TRUST_E_SUBJECT_NOT_TRUSTED 0x800B0004u
#define TRUST_E_NOSIGNATURE 0x800B0100u
#define E_INVALIDARG 0x80070057u

/* WINTRUST_ACTION_GENERIC_VERIFY_V2 {00AAC56B-CD44-11d0-8CC2-00C04FC295EE} */
static const unsigned char GENERIC_VERIFY_V2[16] = {0x6B,0xC5,0xAA,0x00,0x44,0xCD,0xD0,0x11,0x8C,0xC2,0x00,0xC0,0x4F,0xC2,0x95,0xEE};

static int root_only(const struct stat *st) { return st->st_uid == 0 && (st->st_mode & (S_IWGRP | S_IWOTH)) == 0; }

uint32_t WinVerifyTrust(void *hwnd, const unsigned char *action, WINTRUST_DATA *data)
{
    (void)hwnd;
    if (action == NULL || memcmp(action, GENERIC_VERIFY_V2, 16) != 0)
        return TRUST_E_PROVIDER_UNKNOWN;
    if (data == NULL || data->dwUnionChoice != 1 || data->pFile == NULL || data->pFile->pcwszFilePath == NULL)
        return E_INVALIDARG;

    /* The path comes as UTF-16 (LPWSTR) or as UTF-8, depending on how the runtime marshals LPTStr. */
    char path[PATH_MAX], real[PATH_MAX];
    const unsigned char *p = data->pFile->pcwszFilePath;
    size_t n = 0;
    if (p[0] != 0 && p[1] == 0) {
        const uint16_t *w = data->pFile->pcwszFilePath;
        for (; w[n] && n < PATH_MAX - 1; n++)
            path[n] = w[n] < 0x80 ? (char)w[n] : '?';
    } else {
        for (; p[n] && n < PATH_MAX - 1; n++)
            path[n] = (char)p[n];
    }
    path[n] = 0;

    struct stat st;
    if (realpath(path, real) == NULL || stat(real, &st) != 0)
        return TRUST_E_NOSIGNATURE;
    if (!S_ISREG(st.st_mode) || !root_only(&st))
        return TRUST_E_SUBJECT_NOT_TRUSTED;
    for (char *slash = strrchr(real, '/'); slash != NULL; slash = strrchr(real, '/')) {
        *slash = 0;
        if (stat(slash == real ? "/" : real, &st) != 0 || !(root_only(&st) || (st.st_uid == 0 && (st.st_mode & S_ISVTX))))
            return TRUST_E_SUBJECT_NOT_TRUSTED;
        if (slash == real)
            break;
    }
    return 0;
}
