/*
 * Stand-in for Monitor_MCCS_API.dll, the maker's native library that talks DDC/CI (MCCS) to its
 * monitors and switches picture modes per application (app sync).
 * It behaves as one gaming monitor per display index (Game1-3 and HDR as its optional picture
 * modes): init_MCCS picks the display, every Set is kept for that display and every Get answers
 * from what was kept. Ranges and mode numbers follow AlririoMonitor_VCPCode_spec and the
 * program's sensor page. Nothing is sent to real hardware over DDC/CI.
 * App sync is in AppSync.h: on Windows a foreground-window hook sets the listed app's mode on the
 * open display and calls the callback; elsewhere the list is only kept.
 * Screen rotation and position: on Windows they turn the display by 90 degrees and move or read
 * its desktop position through the display settings API; elsewhere the position is only kept per
 * monitor path and rotation does nothing.
 * Called through src/BelveZa/Alririo_Class/AlririoMCCS_API.cs and MainWindow's SetCallback
 * imports.
 */
#include "Stub.h"

enum { BRIGHTNESS, CONTRAST, RGAIN, GGAIN, BGAIN, BLACKBOOST, BLUELIGHT, COLORTEMP, DISPLAYMODE,
       GAMMA, KEYLOCK, OD, POWERINDICATOR, POWERKEY, REFRESHRATE, SPK_VOLUME, SATURATION, USBPORT,
       COLORSPACE, COLORSENSE, LIGHTSENSE, LIGHTING, PROXISENSE, POWERMODE, NUM_SETTINGS };

/* smallest, largest and factory value of each setting */
static const unsigned int range[NUM_SETTINGS][3] = {
    {0, 100, 100}, {0, 100, 50}, {0, 100, 100}, {0, 100, 100}, {0, 100, 100}, {0, 10, 5},
    {0, 4, 0}, {0, 4, 1}, {0, 17, 1}, {0, 4, 2}, {0, 1, 0}, {0, 2, 1}, {0, 1, 1}, {0, 1, 0},
    {0, 1, 0}, {0, 100, 50}, {0, 100, 50}, {0, 2, 0}, {0, 6, 1}, {0, 9, 3}, {0, 9, 3}, {0, 100, 40},
    {0, 9, 3}, {1, 5, 1} };

#include "Settings.h"
API int Alririo_get_Monitor_index(void) { return current; }

/* ---- queries ---- */
/* bits 0-8: Darkroom, Reading, HDR, Rec.709, sRGB, AdobeRGB, Game3, Game2, Game1; this monitor has
 * Game1-3 and HDR, as many as the program's second row of mode buttons can show */
API BOOL32 Monitor_Query_SupportDisplayMode(unsigned int *list, unsigned int *max)
{
    if (current < 0) return 0;
    *list = 0x1C4;
    *max = range[DISPLAYMODE][1];
    return 1;
}
API BOOL32 Monitor_Query_ModelCategory(unsigned int *cur, unsigned int *max)
{
    if (current < 0) return 0;
    *cur = 1;                       /* a general monitor */
    *max = 3;
    return 1;
}
API void Monitor_Get_VCP_Support_List(void) { }
API void Monitor_Decode_VCP_String(BOOL32 *od, BOOL32 *fps, BOOL32 *spk) { *od = 1; *fps = 1; *spk = 1; }

/* standard MCCS codes this monitor answers */
API BOOL32 Monitor_Get_VCP_code(int code, unsigned int *cur, unsigned int *max)
{
    switch (code) {
    case 0x10: return get2(BRIGHTNESS, cur, max);
    case 0x12: return get2(CONTRAST, cur, max);
    case 0x16: return get2(RGAIN, cur, max);
    case 0x18: return get2(GGAIN, cur, max);
    case 0x1A: return get2(BGAIN, cur, max);
    case 0x62: return get2(SPK_VOLUME, cur, max);
    case 0x8A: return get2(SATURATION, cur, max);
    case 0xD6: return get2(POWERMODE, cur, max);
    case 0xDC: return get2(DISPLAYMODE, cur, max);
    default: return 0;
    }
}

/* The stand-in has no serial number to give: both values zero say so. */
API BOOL32 Monitor_Get_SN(unsigned int *cur, unsigned int *max, int index, int wait_time)
{
    (void)index; (void)wait_time;
    if (current < 0) return 0;
    *cur = 0;
    *max = 0;
    return 1;
}

/* ---- get ---- */
API BOOL32 Monitor_GET_Brightness(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(BRIGHTNESS, a, b, c); }
API BOOL32 Monitor_GET_Contrast(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(CONTRAST, a, b, c); }
API BOOL32 Monitor_GET_Rgain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(RGAIN, a, b, c); }
API BOOL32 Monitor_GET_Ggain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(GGAIN, a, b, c); }
API BOOL32 Monitor_GET_Bgain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(BGAIN, a, b, c); }
API BOOL32 Monitor_GET_BlackBoost(unsigned int *c, unsigned int *m) { return get2(BLACKBOOST, c, m); }
API BOOL32 Monitor_GET_BlueLight(unsigned int *c, unsigned int *m) { return get2(BLUELIGHT, c, m); }
API BOOL32 Monitor_GET_ColorTemp(unsigned int *c, unsigned int *m) { return get2(COLORTEMP, c, m); }
API BOOL32 Monitor_GET_DisplayMode(unsigned int *c, unsigned int *m) { return get2(DISPLAYMODE, c, m); }
API BOOL32 Monitor_GET_Gamma(unsigned int *c, unsigned int *m) { return get2(GAMMA, c, m); }
API BOOL32 Monitor_GET_KeyLock(unsigned int *c, unsigned int *m) { return get2(KEYLOCK, c, m); }
API BOOL32 Monitor_GET_OD(unsigned int *c, unsigned int *m) { return get2(OD, c, m); }
API BOOL32 Monitor_GET_PowerIndicator(unsigned int *c, unsigned int *m) { return get2(POWERINDICATOR, c, m); }
API BOOL32 Monitor_GET_PowerKey(unsigned int *c, unsigned int *m) { return get2(POWERKEY, c, m); }
API BOOL32 Monitor_GET_RefreshRate(unsigned int *c, unsigned int *m) { return get2(REFRESHRATE, c, m); }
API BOOL32 Monitor_GET_SPK_Volume(unsigned int *c, unsigned int *m) { return get2(SPK_VOLUME, c, m); }
API BOOL32 Monitor_GET_Saturation(unsigned int *c, unsigned int *m) { return get2(SATURATION, c, m); }
API BOOL32 Monitor_Get_USBPortSelect(unsigned int *c, unsigned int *m) { return get2(USBPORT, c, m); }
API void Monitor_GET_ColorSpace(unsigned int *c, unsigned int *m) { get2(COLORSPACE, c, m); }
API void Monitor_Get_ColorSense(unsigned int *c, unsigned int *m) { get2(COLORSENSE, c, m); }
API void Monitor_Get_LightSense(unsigned int *c, unsigned int *m) { get2(LIGHTSENSE, c, m); }
API void Monitor_Get_LightingSelection(unsigned int *c, unsigned int *m) { get2(LIGHTING, c, m); }
API void Monitor_Get_ProxiSense(unsigned int *c, unsigned int *m) { get2(PROXISENSE, c, m); }

/* ---- set ---- */
API BOOL32 Monitor_SET_Brightness(unsigned int v) { return set(BRIGHTNESS, v); }
API BOOL32 Monitor_SET_Rgain(unsigned int v) { return set(RGAIN, v); }
API BOOL32 Monitor_SET_Ggain(unsigned int v) { return set(GGAIN, v); }
API BOOL32 Monitor_SET_Bgain(unsigned int v) { return set(BGAIN, v); }
API BOOL32 Monitor_Set_ColorSpace(unsigned int v) { return set(COLORSPACE, v); }
/* Values above the last mode are commands (such as saving a mode) and change no setting here. */
API BOOL32 Monitor_Set_DisplayMode(unsigned int v)
{
    if (current < 0) return 0;
    return v > range[DISPLAYMODE][1] ? 1 : set(DISPLAYMODE, v);
}
API void Monitor_SET_Contrast(unsigned int v) { set(CONTRAST, v); }
API void Monitor_SET_SPK_Volume(unsigned int v) { set(SPK_VOLUME, v); }
API void Monitor_SET_Saturation(unsigned int v) { set(SATURATION, v); }
API void Monitor_Set_BlackBoost(unsigned int v) { set(BLACKBOOST, v); }
API void Monitor_Set_BlueLight(unsigned int v) { set(BLUELIGHT, v); }
API void Monitor_Set_ColorSense(unsigned int v) { set(COLORSENSE, v); }
API void Monitor_Set_ColorTemp(unsigned int v) { set(COLORTEMP, v); }
API void Monitor_Set_Gamma(unsigned int v) { set(GAMMA, v); }
API void Monitor_Set_LightSense(unsigned int v) { set(LIGHTSENSE, v); }
API void Monitor_Set_LightingSelection(unsigned int v) { set(LIGHTING, v); }
API void Monitor_Set_OD(unsigned int v) { set(OD, v); }
API void Monitor_Set_ProxiSense(unsigned int v) { set(PROXISENSE, v); }
API void Monitor_Set_RefreshRate(unsigned int v) { set(REFRESHRATE, v); }
API BOOL32 Monitor_Set_KeyLock(int v) { return set(KEYLOCK, (unsigned int)v); }
API BOOL32 Monitor_Set_PowerIndicator(int v) { return set(POWERINDICATOR, (unsigned int)v); }
API BOOL32 Monitor_Set_PowerKey(int v) { return set(POWERKEY, (unsigned int)v); }
API BOOL32 Monitor_Set_PowerModeControl(int v) { return set(POWERMODE, (unsigned int)v); }
API BOOL32 Monitor_Set_USBPortSelect(int v) { return set(USBPORT, (unsigned int)v); }
API void Monitor_Set_FactoryReset(void) { if (current >= 0) factory_reset(current); }

/* ---- app sync ---- */
#define APPSYNC_SET_MODE(mode) Monitor_Set_DisplayMode((unsigned int)(mode))
#include "AppSync.h"

API void SetCallback(AppCallback fn) { callback = fn; }
API void SetAppNameCallback(void) { reporting = (callback != NULL); }

/* ---- screen position and rotation of the monitor with this interface path (Alririo_ReadEDID) ---- */
#ifdef _WIN32
/* Finds the display (\\.\DISPLAYn) that shows the monitor and reads its current settings. */
static BOOL display_of(const WCHAR16 *path, DISPLAY_DEVICEW *adapter, DEVMODEW *dm)
{
    DISPLAY_DEVICEW monitor;
    if (path == NULL) return FALSE;
    adapter->cb = sizeof(*adapter);
    for (DWORD i = 0; EnumDisplayDevicesW(NULL, i, adapter, 0); i++) {
        monitor.cb = sizeof(monitor);
        for (DWORD j = 0; EnumDisplayDevicesW(adapter->DeviceName, j, &monitor, EDD_GET_DEVICE_INTERFACE_NAME); j++) {
            if (lstrcmpiW(monitor.DeviceID, path) == 0) {
                memset(dm, 0, sizeof(*dm));
                dm->dmSize = sizeof(*dm);
                return EnumDisplaySettingsW(adapter->DeviceName, ENUM_CURRENT_SETTINGS, dm);
            }
        }
    }
    return FALSE;
}
API void Alririo_Get_Screen_Position(const WCHAR16 *path, int *x, int *y)
{
    DISPLAY_DEVICEW adapter;
    DEVMODEW dm;
    if (display_of(path, &adapter, &dm)) { *x = dm.dmPosition.x; *y = dm.dmPosition.y; }
}
API void Alririo_Set_Screen_Position(const WCHAR16 *path, int x, int y)
{
    DISPLAY_DEVICEW adapter;
    DEVMODEW dm;
    if (!display_of(path, &adapter, &dm)) return;
    dm.dmPosition.x = x;
    dm.dmPosition.y = y;
    dm.dmFields = DM_POSITION;
    ChangeDisplaySettingsExW(adapter.DeviceName, &dm, NULL, CDS_UPDATEREGISTRY | CDS_NORESET, NULL);
    ChangeDisplaySettingsExW(NULL, NULL, NULL, 0, NULL);
}
/* Turns the display a further 90 degrees; width and height swap with each turn. */
API void Alririo_Set_Screen_Rotation(const WCHAR16 *path)
{
    DISPLAY_DEVICEW adapter;
    DEVMODEW dm;
    if (!display_of(path, &adapter, &dm)) return;
    DWORD width = dm.dmPelsWidth;
    dm.dmPelsWidth = dm.dmPelsHeight;
    dm.dmPelsHeight = width;
    dm.dmDisplayOrientation = (dm.dmDisplayOrientation + 1) % 4;
    dm.dmFields = DM_DISPLAYORIENTATION | DM_PELSWIDTH | DM_PELSHEIGHT;
    ChangeDisplaySettingsExW(adapter.DeviceName, &dm, NULL, CDS_UPDATEREGISTRY, NULL);
}
#else
static struct { WCHAR16 path[MAX_NAME]; int x, y; } screens[MAX_DISPLAYS];
static int screen_count;

static int screen(const WCHAR16 *path)
{
    if (path == NULL) return -1;
    for (int i = 0; i < screen_count; i++)
        if (wcmp(screens[i].path, path) == 0) return i;
    if (screen_count == MAX_DISPLAYS) return -1;
    wcopy(screens[screen_count].path, path);
    return screen_count++;
}
API void Alririo_Get_Screen_Position(const WCHAR16 *path, int *x, int *y)
{
    int i = screen(path);
    if (i >= 0) { *x = screens[i].x; *y = screens[i].y; }
}
API void Alririo_Set_Screen_Position(const WCHAR16 *path, int x, int y)
{
    int i = screen(path);
    if (i >= 0) { screens[i].x = x; screens[i].y = y; }
}
API void Alririo_Set_Screen_Rotation(const WCHAR16 *path) { (void)path; }
#endif
