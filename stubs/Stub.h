/*
 * Shared by the three native stand-ins of this folder (Monitor_MCCS_API.c, Projector_MCCS_API.c,
 * ScreenSplit_API.c): how they export, the types the managed imports pass, and the UTF-16 string
 * helpers they keep names with.
 */
#include <string.h>

#ifdef _WIN32
#include <windows.h>
#define API __declspec(dllexport)
#define CB_CALL __stdcall
#else
#define API __attribute__((visibility("default")))
#define CB_CALL
#endif

typedef int BOOL32;                 /* a managed bool is a 4-byte BOOL */
typedef unsigned short WCHAR16;     /* LPWStr strings are UTF-16 */

#define MAX_NAME 260

static int wcmp(const WCHAR16 *a, const WCHAR16 *b)
{
    while (*a && *a == *b) { a++; b++; }
    return *a - *b;
}

static void wcopy(WCHAR16 *dst, const WCHAR16 *src)
{
    int i = 0;
    while (src && src[i] && i < MAX_NAME - 1) { dst[i] = src[i]; i++; }
    dst[i] = 0;
}
