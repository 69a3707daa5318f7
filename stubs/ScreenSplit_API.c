/*
 * Stand-in for ScreenSplit_API.dll, the maker's native library that splits a monitor into
 * regions and places application windows in them.
 * It keeps per monitor the device name, the layout (template) set, the reference template of a
 * customised layout, the custom regions and the shift values; two monitors with the same device
 * name are clones. On Windows the working area comes from the monitor itself; elsewhere it stays 0.
 * On Windows alririo_init_screensplit_setting installs a low-level mouse hook (removed by the
 * unhook exports): while a window is dragged by its title bar over a monitor whose template is not
 * 0, the region under the cursor (same geometry as MainWindow's Handler_ScreenSplit, or the custom
 * regions of the template) goes to the callback as "<monitor><template><region>" when it changes,
 * "...0" for none and when the drag ends, and on release the window is moved into that region.
 * Elsewhere nothing is hooked and the callback is never called.
 * Called through src/BelveZa/Alririo_Class/Alririo_ScreenSplit.cs and MainWindow's
 * ScreenSplit_SetCallback imports.
 */
#include "Stub.h"
#ifdef _WIN32
#include <stdio.h>
#endif

typedef int (CB_CALL *SplitCallback)(const char *parameter);

#define SPLIT_MONITORS 20
#define MAX_TEMPLATES 16
#define MAX_REGIONS 4

static struct {
    int used;
    WCHAR16 name[MAX_NAME];
    unsigned int template_in_use;
    int customised, ref_template;   /* a customised layout splits as ref_template moved by the shifts */
    int left, right, top, bottom;
    int region[MAX_TEMPLATES][MAX_REGIONS][4];  /* x, y, width, height */
    int shift1[MAX_TEMPLATES], shift2[MAX_TEMPLATES];
} monitors[SPLIT_MONITORS];

static int reporting;
static SplitCallback callback;

static int valid(int m) { return m >= 0 && m < SPLIT_MONITORS && monitors[m].used; }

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

#ifdef _WIN32
/* Region k of template t over the working area x, y, w, h with shift values s1, s2, computed as
   Handler_ScreenSplit (MainWindow.Constructor.cs) draws it; 0 when the template has no region k. */
static int template_region(int t, int k, int x, int y, int w, int h, int s1, int s2, int r[4])
{
#define R(a, b, c, d) do { r[0] = (a); r[1] = (b); r[2] = (c); r[3] = (d); return 1; } while (0)
    switch (t * 10 + k) {
    case 11: R(x, y, w / 2 + s1, h);
    case 12: R(x + w / 2 + s1, y, w / 2 - s1, h);
    case 21: R(x, y, w, h / 2 + s1);
    case 22: R(x, y + h / 2 + s1, w, h / 2 - s1);
    case 31: R(x, y, w / 3 + s1, h);
    case 32: R(x + w / 3 + s1, y, w / 3 - s1 + s2, h);
    case 33: R(x + w * 2 / 3 + s2, y, w / 3 - s2, h);
    case 41: R(x, y, w, h / 2 + s1);
    case 42: R(x, y + h / 2 + s1, w / 2 + s2, h / 2 - s1);
    case 43: R(x + w / 2 + s2, y + h / 2 + s1, w / 2 - s2, h / 2 - s1);
    case 51: R(x, y, w / 2 + s2, h / 2 + s1);
    case 52: R(x + w / 2 + s2, y, w / 2 - s2, h / 2 + s1);
    case 53: R(x, y + h / 2 + s1, w, h / 2 - s1);
    case 61: R(x, y, w / 2 + s1, h);
    case 62: R(x + w / 2 + s1, y, w / 2 - s1, h / 2 + s2);
    case 63: R(x + w / 2 + s1, y + h / 2 + s2, w / 2 - s1, h / 2 - s2);
    case 71: R(x, y, w / 2 + s1, h / 2 + s2);
    case 72: R(x, y + h / 2 + s2, w / 2 + s1, h / 2 - s2);
    case 73: R(x + w / 2 + s1, y, w / 2 - s1, h);
    case 81: R(x, y, w / 2 + s1, h / 2 + s2);
    case 82: R(x, y + h / 2 + s2, w / 2 + s1, h / 2 - s2);
    case 83: R(x + w / 2 + s1, y, w / 2 - s1, h / 2 + s2);
    case 84: R(x + w / 2 + s1, y + h / 2 + s2, w / 2 - s1, h / 2 - s2);
    case 91: R(x, y, w * 2 / 3 + s1, h);
    case 92: R(x + w * 2 / 3 + s1, y, w / 3 - s1, h);
    case 101: R(x, y, w / 3 + s1, h);
    case 102: R(x + w / 3 + s1, y, w * 2 / 3 - s1, h);
    case 111: case 121: R(x, y, w * 16 / 21, h);
    case 112: R(x + w * 16 / 21, y, w * 5 / 21, h);
    case 122: R(x + w * 16 / 21, y, w * 5 / 21, h / 2);
    case 123: R(x + w * 16 / 21, y + h / 2, w * 5 / 21, h / 2);
    case 131: R(x, y, w * 16 / 21 + s1, h);
    case 132: R(x + w * 16 / 21 + s1, y, w * 5 / 21 - s1, h * 5 / 16 + s2);
    case 133: R(x + w * 16 / 21 + s1, y + h * 5 / 16 + s2, w * 5 / 21 - s1, h * 11 / 16 - s2);
    }
#undef R
    return 0;
}

/* The region under p on a monitor whose template is not 0: sets its monitor, template and
   rectangle and returns its number, or returns 0. The callback carries the monitor as one digit. */
static int region_at(POINT p, int *mon, int *tpl, int r[4])
{
    for (int m = 0; m < 10; m++) {
        if (!valid(m) || p.x < monitors[m].left || p.x >= monitors[m].right || p.y < monitors[m].top || p.y >= monitors[m].bottom) continue;
        unsigned int set = monitors[m].template_in_use;
        int t = monitors[m].customised ? monitors[m].ref_template : (int)set;
        if (t <= 0 || t >= MAX_TEMPLATES || set >= MAX_TEMPLATES) return 0;
        int s1 = monitors[m].customised ? monitors[m].shift1[t] : 0;
        int s2 = monitors[m].customised ? monitors[m].shift2[t] : 0;
        int (*own)[4] = monitors[m].region[set], custom = 0;
        for (int k = 0; k < MAX_REGIONS; k++) custom |= own[k][2] > 0 && own[k][3] > 0;
        *mon = m;
        *tpl = t;
        for (int k = 1; k <= MAX_REGIONS; k++) {
            if (custom) {
                if (own[k - 1][2] <= 0 || own[k - 1][3] <= 0) continue;
                memcpy(r, own[k - 1], sizeof(own[k - 1]));
            } else if (!template_region(t, k, monitors[m].left, monitors[m].top, monitors[m].right - monitors[m].left,
                                        monitors[m].bottom - monitors[m].top, s1, s2, r)) continue;
            if (p.x >= r[0] && p.x < r[0] + r[2] && p.y >= r[1] && p.y < r[1] + r[3]) return k;
        }
        return 0;
    }
    return 0;
}

static HHOOK hook;
static HWND dragged, placed;                        /* window held by its title bar, window to move */
static int shown_m, shown_t, shown_k, shown_r[4], place[4];

static void report(int m, int t, int k)
{
    char text[16];
    if (m == shown_m && t == shown_t && k == shown_k) return;
    shown_m = m; shown_t = t; shown_k = k;
    snprintf(text, sizeof(text), "%d%d%d", m, t, k);
    if (reporting && callback) callback(text);
}

static void end_drag(void)
{
    dragged = NULL;
    report(shown_m, shown_t, 0);
}

/* Runs once the window's own move loop has ended, so the loop does not put the window back. */
static void CALLBACK place_window(HWND unused, UINT msg, UINT_PTR id, DWORD time)
{
    (void)unused; (void)msg; (void)time;
    KillTimer(NULL, id);
    SetWindowPos(placed, NULL, place[0], place[1], place[2], place[3], SWP_NOZORDER | SWP_NOACTIVATE | SWP_ASYNCWINDOWPOS);
}

/* Called on the thread that installed the hook, from its message loop (the program's UI thread).
   GetCursorPos gives the cursor in the program's DPI view, as the working areas are. */
static LRESULT CALLBACK mouse_proc(int code, WPARAM msg, LPARAM data)
{
    POINT p;
    GUITHREADINFO gui;
    DWORD_PTR hit = 0;
    int m, t, k, r[4];
    if (code == HC_ACTION && GetCursorPos(&p)) {
        if (msg == WM_LBUTTONDOWN) {
            dragged = GetAncestor(WindowFromPoint(p), GA_ROOT);
            if (dragged && (!SendMessageTimeoutW(dragged, WM_NCHITTEST, 0, MAKELPARAM(p.x, p.y), SMTO_ABORTIFHUNG, 100, &hit) || hit != HTCAPTION))
                dragged = NULL;
        } else if (msg == WM_MOUSEMOVE && dragged) {
            gui.cbSize = sizeof(gui);
            /* the title bar press became a move once the window's thread is in its move loop */
            if (GetGUIThreadInfo(GetWindowThreadProcessId(dragged, NULL), &gui) && (gui.flags & GUI_INMOVESIZE) && gui.hwndMoveSize == dragged) {
                if ((k = region_at(p, &m, &t, r)) != 0) {
                    memcpy(shown_r, r, sizeof(r));
                    report(m, t, k);
                } else {
                    report(shown_m, shown_t, 0);
                }
            }
        } else if (msg == WM_LBUTTONUP && dragged) {
            if (shown_k) {
                placed = dragged;
                memcpy(place, shown_r, sizeof(place));
                SetTimer(NULL, 0, 100, place_window);
            }
            end_drag();
        }
    }
    return CallNextHookEx(hook, code, msg, data);
}
#endif

static void unhook_mouse(void)
{
#ifdef _WIN32
    if (hook) {
        UnhookWindowsHookEx(hook);
        hook = NULL;
        end_drag();
    }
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
#ifdef _WIN32
    /* one hook serves every monitor; it is called from the message loop of this (the UI) thread */
    if (!hook) hook = SetWindowsHookExW(WH_MOUSE_LL, mouse_proc, GetModuleHandleW(NULL), 0);
    return hook != NULL;
#else
    return 1;
#endif
}

API BOOL32 alririo_hotkey_KB_detection(void) { return 1; }
API BOOL32 alririo_hotkey_Mouse_detection(void) { return 1; }
API void alririo_unhook_windows_event(void) { unhook_mouse(); }
API void alririo_unhook_ScreenSplit_event(void) { unhook_mouse(); }
API void alririo_unhook_Mouse_event(void) { unhook_mouse(); }
API void alririo_unhook_KB_event(void) { }

/* index of the other monitor on the same output, or -1 */
API int alririo_ScreenSplit_detect_if_clone_mode(int m)
{
    if (!valid(m)) return -1;
    for (int i = 0; i < SPLIT_MONITORS; i++)
        if (i != m && monitors[i].used && wcmp(monitors[i].name, monitors[m].name) == 0) return i;
    return -1;
}

API void alririo_screensplit_set_app_location(const WCHAR16 *app, int region) { (void)app; (void)region; }
API void alririo_set_applocation_by_pid(int pid, int m, int region) { (void)pid; (void)m; (void)region; }

API void alririo_set_screensplit(int m, unsigned int template_no)
{
    if (!valid(m)) return;
    monitors[m].template_in_use = template_no;
    monitors[m].customised = (template_no == 14);   /* 14 is Customize: the reference template, shifted */
}

API void alririo_set_screensplit_forCustomize(int m, unsigned int template_no)
{
    if (!valid(m)) return;
    monitors[m].ref_template = (int)template_no;
    monitors[m].customised = 1;
}

API int alririo_get_screensplit_template(int m) { return valid(m) ? (int)monitors[m].template_in_use : -1; }
API int alririo_get_WorkingArea_Left(int m) { return valid(m) ? monitors[m].left : 0; }
API int alririo_get_WorkingArea_Right(int m) { return valid(m) ? monitors[m].right : 0; }
API int alririo_get_WorkingArea_Top(int m) { return valid(m) ? monitors[m].top : 0; }
API int alririo_get_WorkingArea_Bottom(int m) { return valid(m) ? monitors[m].bottom : 0; }
API void alririo_detect_if_Win10(BOOL32 is_win10) { (void)is_win10; }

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
    if (!valid(m) || template_no < 0 || template_no >= MAX_TEMPLATES) return;
    monitors[m].shift1[template_no] = shift;
    if (template_no > 0) monitors[m].ref_template = template_no;   /* the customised layout's reference template */
}

API void alririo_set_Customize_shift_2(int m, int template_no, int shift)
{
    if (!valid(m) || template_no < 0 || template_no >= MAX_TEMPLATES) return;
    monitors[m].shift2[template_no] = shift;
    if (template_no > 0) monitors[m].ref_template = template_no;   /* the customised layout's reference template */
}

API void ScreenSplit_SetCallback(SplitCallback fn) { callback = fn; }
API void ScreenSplit_SetAppNameCallback(void) { reporting = (callback != NULL); }
