/*
 * Stand-in for Windows' TPM Base Services (tbs.dll) and the TPM device, so that tpminfo's
 * detection runs under Mono on Linux. Built as libtbs.so, which Mono loads for
 * DllImport("tbs.dll") when it lies beside the program or on LD_LIBRARY_PATH.
 *
 * Tbsi_GetDeviceInfo reports the TPM version that Linux gives for the first TPM: the number in
 * tpm_version_major of /sys/class/tpm/tpm0, or of the folder named by TPMINFO_TPM_DIR instead.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define TBS_SUCCESS 0u
#define TBS_E_BAD_PARAMETER 0x80284002u
#define TBS_E_TPM_NOT_FOUND 0x8028400Fu
#define TPM_IFTYPE_UNKNOWN 0u

typedef struct {
    uint32_t structVersion;
    uint32_t tpmVersion;
    uint32_t tpmInterfaceType;
    uint32_t tpmInterfaceVersion;
} TPM_DEVICE_INFO;

uint32_t Tbsi_GetDeviceInfo(uint32_t size, void *info)
{
    const char *dir = getenv("TPMINFO_TPM_DIR");
    char path[4096];
    unsigned int major;
    int read;
    FILE *file;
    TPM_DEVICE_INFO *deviceInfo = info;

    if (info == NULL || size < sizeof(TPM_DEVICE_INFO))
        return TBS_E_BAD_PARAMETER;

    snprintf(path, sizeof path, "%s/tpm_version_major", dir ? dir : "/sys/class/tpm/tpm0");
    file = fopen(path, "r");
    if (file == NULL)
        return TBS_E_TPM_NOT_FOUND;
    read = fscanf(file, "%u", &major);
    fclose(file);
    if (read != 1)
        return TBS_E_TPM_NOT_FOUND;

    deviceInfo->structVersion = 1;
    deviceInfo->tpmVersion = major;
    deviceInfo->tpmInterfaceType = TPM_IFTYPE_UNKNOWN;
    deviceInfo->tpmInterfaceVersion = 0;
    return TBS_SUCCESS;
}
