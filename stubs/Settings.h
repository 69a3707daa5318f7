/*
 * The settings kept per display, shared by the Monitor_MCCS_API and Projector_MCCS_API stand-ins.
 * Each includes it once, after Stub.h and after its own NUM_SETTINGS and range table (smallest,
 * largest and factory value of each setting). init_MCCS picks the display (a new one starts at
 * the factory values), every Set is kept for that display and every Get answers from what was kept.
 */
#define MAX_DISPLAYS 16

static unsigned int settings[MAX_DISPLAYS][NUM_SETTINGS];
static int initialised[MAX_DISPLAYS];
static int current = -1;            /* display opened by init_MCCS, -1 when none */

static void factory_reset(int d)
{
    for (int s = 0; s < NUM_SETTINGS; s++) settings[d][s] = range[s][2];
}

static BOOL32 get2(int s, unsigned int *cur, unsigned int *max)
{
    if (current < 0) return 0;
    *cur = settings[current][s];
    *max = range[s][1];
    return 1;
}

static BOOL32 get3(int s, unsigned int *min, unsigned int *cur, unsigned int *max)
{
    if (current < 0) return 0;
    *min = range[s][0];
    return get2(s, cur, max);
}

static BOOL32 set(int s, unsigned int value)
{
    if (current < 0 || value < range[s][0] || value > range[s][1]) return 0;
    settings[current][s] = value;
    return 1;
}

/* ---- connection ---- */
API BOOL32 init_MCCS(int index, const WCHAR16 *device_name, BOOL32 clone, int clone_index)
{
    (void)clone; (void)clone_index;
    if (index < 0 || index >= MAX_DISPLAYS || device_name == NULL) return 0;
    if (!initialised[index]) { factory_reset(index); initialised[index] = 1; }
    current = index;
    return 1;
}
API void FreePhysicalMonitor(void) { current = -1; }
