/*
 * App sync shared by the Monitor_MCCS_API and Projector_MCCS_API stand-ins. Each includes it once,
 * after Stub.h and after its Set_DisplayMode, which it names as APPSYNC_SET_MODE.
 * It keeps the program's list of executables (exe, display mode) and the default mode.
 * On Windows alririo_init_windows_evenet_hook installs a foreground-window hook (out of context,
 * so the calling UI thread's message loop runs it) and alririo_unhook_windows_event removes it.
 * When a window comes to the front, the exe name of its process, matched without case against the
 * list, sets that entry's mode on the open display (99 leaves the mode as it is); any other exe sets
 * the default mode. Then, once the program has started the app-name callback, the callback gets the
 * exe name (ANSI, as the managed delegate takes it). Elsewhere no window is watched, so app sync
 * changes no mode and never calls the callback.
 */
#define MAX_APPS 64
typedef int (CB_CALL *AppCallback)(const char *app_name);

static struct { WCHAR16 exe[MAX_NAME]; int mode; } apps[MAX_APPS];
static int app_count;
static unsigned int default_mode;   /* mode for windows not in the list */
static int reporting;
static AppCallback callback;

API void init_AppSync(void) { app_count = 0; }

#ifdef _WIN32
static HWINEVENTHOOK hook;

static void CALLBACK on_foreground(HWINEVENTHOOK h, DWORD event, HWND hwnd, LONG object, LONG child,
                                   DWORD thread, DWORD time)
{
    WCHAR path[MAX_PATH] = L"", *exe = path;
    char name[MAX_PATH];
    DWORD size = MAX_PATH, pid = 0;
    int mode = (int)default_mode;
    (void)h; (void)event; (void)object; (void)child; (void)thread; (void)time;

    GetWindowThreadProcessId(hwnd, &pid);
    HANDLE process = OpenProcess(PROCESS_QUERY_LIMITED_INFORMATION, FALSE, pid);
    if (process != NULL) {
        if (!QueryFullProcessImageNameW(process, 0, path, &size)) path[0] = 0;
        CloseHandle(process);
    }
    for (WCHAR *p = path; *p; p++)
        if (*p == L'\\') exe = p + 1;
    for (int i = 0; i < app_count; i++)
        if (lstrcmpiW(apps[i].exe, exe) == 0) { mode = apps[i].mode; break; }
    if (mode != 99) APPSYNC_SET_MODE(mode);
    if (reporting && callback != NULL) {
        WideCharToMultiByte(CP_ACP, 0, exe, -1, name, sizeof(name), NULL, NULL);
        callback(name);
    }
}

API void alririo_unhook_windows_event(void)
{
    if (hook != NULL) UnhookWinEvent(hook);
    hook = NULL;
}

API void alririo_init_windows_evenet_hook(unsigned int mode)
{
    alririo_unhook_windows_event();
    default_mode = mode;
    hook = SetWinEventHook(EVENT_SYSTEM_FOREGROUND, EVENT_SYSTEM_FOREGROUND, NULL, on_foreground, 0, 0,
                           WINEVENT_OUTOFCONTEXT);
}
#else
API void alririo_init_windows_evenet_hook(unsigned int mode) { default_mode = mode; }
API void alririo_unhook_windows_event(void) { }
#endif

/* TRUE when the executable was already listed; flag 1 (add) then keeps its mode, flag 0 sets it. */
API BOOL32 alririo_set_app_string(const WCHAR16 *exe, int mode, int flag)
{
    for (int i = 0; i < app_count; i++) {
        if (wcmp(apps[i].exe, exe) == 0) {
            if (flag == 0) apps[i].mode = mode;
            return 1;
        }
    }
    if (app_count < MAX_APPS) {
        wcopy(apps[app_count].exe, exe);
        apps[app_count++].mode = mode;
    }
    return 0;
}

API void alririo_delete_AppfromList(const WCHAR16 *exe, int index)
{
    int i = 0;
    while (i < app_count && wcmp(apps[i].exe, exe) != 0) i++;
    if (i == app_count) i = index;
    if (i < 0 || i >= app_count) return;
    memmove(&apps[i], &apps[i + 1], (size_t)(app_count - i - 1) * sizeof(apps[0]));
    app_count--;
}
