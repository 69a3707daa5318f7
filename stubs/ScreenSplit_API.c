/*
 * Stand-in for ScreenSplit_API.dll, the maker's native library that splits a monitor into
 * regions and places application windows in them.
 * It keeps per monitor the device name, the layout (template) in use, the customised regions
 * and shift values, and the last window placed; two monitors with the same device name are
 * clones. On Windows the working area comes from the monitor itself; elsewhere it stays 0.
 * It moves no windows and watches no input, so it never calls the stored callback by itself.
 * Called through src/BelveZa/Alririo_Class/Alririo_ScreenSplit.cs and MainWindow's
 * ScreenSplit_SetCallback imports.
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
typedef int (CB_CALL *SplitCallback)(const char *parameter);

#define SPLIT_MONITORS 20
#define MAX_TEMPLATES 16
#define MAX_REGIONS 4
#define MAX_NAME 260

static struct {
    int used;
    WCHAR16 name[MAX_NAME];
    unsigned int template_in_use;
    int customised;
    int left, right, top, bottom;
    int region[MAX_TEMPLATES][MAX_REGIONS][4];  /* x, y, width, height */
    int shift1[MAX_TEMPLATES], shift2[MAX_TEMPLATES];
} monitors[SPLIT_MONITORS];

static struct { WCHAR16 app[MAX_NAME]; int pid, monitor, region; } last_placed;
static int kb_hook, mouse_hook, win10, reporting;
static SplitCallback callback;

static int valid(int m) { return m >= 0 && m < SPLIT_MONITORS && monitors[m].used; }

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

static void read_working_area(int m)
{
#ifdef _WIN32
    DEVMODEW mode;
    MONITORINFO info;
    POINT centre;
    memset(&mode, 0, sizeof(mode));
    mode.dmSize = sizeof(mode);
    if (!EnumDisplaySettingsW((LPCWSTR)monitors[m].name, ENUM_CURRENT_SETTINGS, &mode)) return;
    centre.x = mode.dmPosition.x + (LONG)mode.dmPelsWidth / 2;
    centre.y = mode.dmPosition.y + (LONG)mode.dmPelsHeight / 2;
    info.cbSize = sizeof(info);
    if (!GetMonitorInfoW(MonitorFromPoint(centre, MONITOR_DEFAULTTONEAREST), &info)) return;
    monitors[m].left = info.rcWork.left;
    monitors[m].right = info.rcWork.right;
    monitors[m].top = info.rcWork.top;
    monitors[m].bottom = info.rcWork.bottom;
#else
    (void)m;
#endif
}

API BOOL32 init_ScreenSplit(int m, const WCHAR16 *device_name)
{
    if (m < 0 || m >= SPLIT_MONITORS || device_name == NULL) return 0;
    monitors[m].used = 1;
    wcopy(monitors[m].name, device_name);
    read_working_area(m);
    return 1;
}

API void FreePhysicalMonitor(void) { memset(monitors, 0, sizeof(monitors)); }

API BOOL32 alririo_init_screensplit_setting(int m, unsigned int template_no)
{
    if (!valid(m)) return 0;
    monitors[m].template_in_use = template_no;
    return 1;
}

API BOOL32 alririo_hotkey_KB_detection(void) { kb_hook = 1; return 1; }
API BOOL32 alririo_hotkey_Mouse_detection(void) { mouse_hook = 1; return 1; }
API void alririo_unhook_windows_event(void) { kb_hook = 0; mouse_hook = 0; }
API void alririo_unhook_ScreenSplit_event(void) { kb_hook = 0; mouse_hook = 0; }
API void alririo_unhook_Mouse_event(void) { mouse_hook = 0; }
API void alririo_unhook_KB_event(void) { kb_hook = 0; }

/* index of the other monitor on the same output, or -1 */
API int alririo_ScreenSplit_detect_if_clone_mode(int m)
{
    if (!valid(m)) return -1;
    for (int i = 0; i < SPLIT_MONITORS; i++)
        if (i != m && monitors[i].used && wcmp(monitors[i].name, monitors[m].name) == 0) return i;
    return -1;
}

API void alririo_screensplit_set_app_location(const WCHAR16 *app, int region)
{
    wcopy(last_placed.app, app);
    last_placed.pid = 0;
    last_placed.monitor = -1;
    last_placed.region = region;
}

API void alririo_set_applocation_by_pid(int pid, int m, int region)
{
    last_placed.app[0] = 0;
    last_placed.pid = pid;
    last_placed.monitor = m;
    last_placed.region = region;
}

API void alririo_set_screensplit(int m, unsigned int template_no)
{
    if (!valid(m)) return;
    monitors[m].template_in_use = template_no;
    monitors[m].customised = 0;
}

API void alririo_set_screensplit_forCustomize(int m, unsigned int template_no)
{
    if (!valid(m)) return;
    monitors[m].template_in_use = template_no;
    monitors[m].customised = 1;
}

API int alririo_get_screensplit_template(int m) { return valid(m) ? (int)monitors[m].template_in_use : -1; }
API int alririo_get_WorkingArea_Left(int m) { return valid(m) ? monitors[m].left : 0; }
API int alririo_get_WorkingArea_Right(int m) { return valid(m) ? monitors[m].right : 0; }
API int alririo_get_WorkingArea_Top(int m) { return valid(m) ? monitors[m].top : 0; }
API int alririo_get_WorkingArea_Bottom(int m) { return valid(m) ? monitors[m].bottom : 0; }
API void alririo_detect_if_Win10(BOOL32 is_win10) { win10 = is_win10; }

/* keeps region number region_no (1-based) of the template; 0 when kept, -1 when out of range */
API int alririo_set_CustomizeTemplate(int m, int template_no, int region_no, int x, int y, int w, int h)
{
    if (!valid(m) || template_no < 0 || template_no >= MAX_TEMPLATES || region_no < 1 || region_no > MAX_REGIONS) return -1;
    int *r = monitors[m].region[template_no][region_no - 1];
    r[0] = x; r[1] = y; r[2] = w; r[3] = h;
    return 0;
}

API void alririo_set_Customize_shift_1(int m, int template_no, int shift)
{
    if (valid(m) && template_no >= 0 && template_no < MAX_TEMPLATES) monitors[m].shift1[template_no] = shift;
}

API void alririo_set_Customize_shift_2(int m, int template_no, int shift)
{
    if (valid(m) && template_no >= 0 && template_no < MAX_TEMPLATES) monitors[m].shift2[template_no] = shift;
}

API void ScreenSplit_SetCallback(SplitCallback fn) { callback = fn; }
API void ScreenSplit_SetAppNameCallback(void) { reporting = (callback != NULL); }
