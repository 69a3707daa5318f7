/*
 * Stand-in for Projector_MCCS_API.dll, the maker's native library that talks DDC/CI (MCCS) to
 * its projectors and switches picture modes per application (app sync).
 * It behaves as one projector per display index: init_MCCS picks the display, every Set is kept
 * for that display and every Get answers from what was kept. It answers the projector query with
 * 2766 and reports the modes (User1-3 rather than the single User mode), gammas, 3D functions and
 * ECO settings of AlririoProjector_VCPCode_spec as supported. Nothing reaches real hardware.
 * App sync is in AppSync.h: on Windows a foreground-window hook sets the listed app's mode on the
 * open display and calls the callback; elsewhere the list is only kept.
 * Called through src/BelveZa/Alririo_Class/AlririoMCCS_Projector_API.cs and MainWindow's
 * PJT_SetCallback imports.
 */
#include "Stub.h"

enum { BRIGHTNESS, CONTRAST, RGAIN, GGAIN, BGAIN, SATURATION, SPK_VOLUME, DISPLAYMODE, COLORPROFILE,
       LUMISENSE, BLUELIGHT, GAMMA, ECO, FUNC_3D, FORMAT_3D,
       HUE_R, HUE_G, HUE_B, HUE_C, HUE_Y, HUE_M, SAT_R, SAT_G, SAT_B, SAT_C, SAT_Y, SAT_M,
       NUM_SETTINGS };

/* smallest, largest and factory value of each setting; hue is sent offset by 100 */
static const unsigned int range[NUM_SETTINGS][3] = {
    {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50},
    {0, 100, 50}, {0, 20, 0}, {0, 20, 0}, {0, 3, 0}, {0, 3, 0}, {0, 9, 3}, {0, 2, 0}, {0, 3, 0},
    {0, 6, 0},
    {0, 200, 100}, {0, 200, 100}, {0, 200, 100}, {0, 200, 100}, {0, 200, 100}, {0, 200, 100},
    {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50}, {0, 100, 50} };

#include "Settings.h"

static BOOL32 mask(unsigned int bits, unsigned int count, unsigned int *out, unsigned int *max)
{
    if (current < 0) return 0;
    *out = bits;
    *max = count;
    return 1;
}

/* ---- queries ---- */
API BOOL32 Projector_Query_Is_Projector_model(unsigned int *cur, unsigned int *max) { return mask(2766, 0, cur, max); }
/* modes 0-15 in the first word, modes 16-20 in the second; bit 5, the single User mode, is clear,
 * so the program shows User1-3 with their colour profiles */
API BOOL32 Projector_Query_SupportDisplayMode(unsigned int *modes_0to15, unsigned int *modes_16up)
{
    if (current < 0) return 0;
    *modes_0to15 = 0xFFDF;
    *modes_16up = 0x1F;
    return 1;
}
API BOOL32 Projector_Query_SupportGamma(unsigned int *bits, unsigned int *max) { return mask(0x3FF, 10, bits, max); }
API BOOL32 Projector_Query_Support3D_Function(unsigned int *bits, unsigned int *max) { return mask(0x7, 3, bits, max); }
API BOOL32 Projector_Query_Support_EcoPro(unsigned int *bits, unsigned int *max) { return mask(0x1, 2, bits, max); }

/* ---- get ---- */
API BOOL32 Projector_GET_Brightness(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(BRIGHTNESS, a, b, c); }
API BOOL32 Projector_GET_Contrast(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(CONTRAST, a, b, c); }
API BOOL32 Projector_GET_Rgain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(RGAIN, a, b, c); }
API BOOL32 Projector_GET_Ggain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(GGAIN, a, b, c); }
API BOOL32 Projector_GET_Bgain(unsigned int *a, unsigned int *b, unsigned int *c) { return get3(BGAIN, a, b, c); }
API BOOL32 Projector_GET_Saturation(unsigned int *c, unsigned int *m) { return get2(SATURATION, c, m); }
API BOOL32 Projector_GET_SPK_Volume(unsigned int *c, unsigned int *m) { return get2(SPK_VOLUME, c, m); }
API BOOL32 Projector_GET_DisplayMode(unsigned int *c, unsigned int *m) { return get2(DISPLAYMODE, c, m); }
API BOOL32 Projector_GET_ColorProfile(unsigned int *c, unsigned int *m) { return get2(COLORPROFILE, c, m); }
API BOOL32 Projector_GET_LumiSense(unsigned int *c, unsigned int *m) { return get2(LUMISENSE, c, m); }
API BOOL32 Projector_GET_BlueLightShield(unsigned int *c, unsigned int *m) { return get2(BLUELIGHT, c, m); }
API BOOL32 Projector_GET_Gamma(unsigned int *c, unsigned int *m) { return get2(GAMMA, c, m); }
API BOOL32 Projector_GET_ECO(unsigned int *c, unsigned int *m) { return get2(ECO, c, m); }
API BOOL32 Projector_GET_3D_function(unsigned int *c, unsigned int *m) { return get2(FUNC_3D, c, m); }
API BOOL32 Projector_GET_3D_format(unsigned int *c, unsigned int *m) { return get2(FORMAT_3D, c, m); }
API BOOL32 Projector_GET_Hue_R(unsigned int *c, unsigned int *m) { return get2(HUE_R, c, m); }
API BOOL32 Projector_GET_Hue_G(unsigned int *c, unsigned int *m) { return get2(HUE_G, c, m); }
API BOOL32 Projector_GET_Hue_B(unsigned int *c, unsigned int *m) { return get2(HUE_B, c, m); }
API BOOL32 Projector_GET_Hue_C(unsigned int *c, unsigned int *m) { return get2(HUE_C, c, m); }
API BOOL32 Projector_GET_Hue_Y(unsigned int *c, unsigned int *m) { return get2(HUE_Y, c, m); }
API BOOL32 Projector_GET_Hue_M(unsigned int *c, unsigned int *m) { return get2(HUE_M, c, m); }
API BOOL32 Projector_GET_Sat_R(unsigned int *c, unsigned int *m) { return get2(SAT_R, c, m); }
API BOOL32 Projector_GET_Sat_G(unsigned int *c, unsigned int *m) { return get2(SAT_G, c, m); }
API BOOL32 Projector_GET_Sat_B(unsigned int *c, unsigned int *m) { return get2(SAT_B, c, m); }
API BOOL32 Projector_GET_Sat_C(unsigned int *c, unsigned int *m) { return get2(SAT_C, c, m); }
API BOOL32 Projector_GET_Sat_Y(unsigned int *c, unsigned int *m) { return get2(SAT_Y, c, m); }
API BOOL32 Projector_GET_Sat_M(unsigned int *c, unsigned int *m) { return get2(SAT_M, c, m); }

/* ---- set ---- */
API BOOL32 Projector_SET_Brightness(unsigned int v) { return set(BRIGHTNESS, v); }
API BOOL32 Projector_SET_Contrast(unsigned int v) { return set(CONTRAST, v); }
API BOOL32 Projector_SET_Rgain(unsigned int v) { return set(RGAIN, v); }
API BOOL32 Projector_SET_Ggain(unsigned int v) { return set(GGAIN, v); }
API BOOL32 Projector_SET_Bgain(unsigned int v) { return set(BGAIN, v); }
API BOOL32 Projector_SET_Saturation(unsigned int v) { return set(SATURATION, v); }
API BOOL32 Projector_SET_SPK_Volume(unsigned int v) { return set(SPK_VOLUME, v); }
API BOOL32 Projector_SET_Hue_R(unsigned int v) { return set(HUE_R, v); }
API BOOL32 Projector_SET_Hue_G(unsigned int v) { return set(HUE_G, v); }
API BOOL32 Projector_SET_Hue_B(unsigned int v) { return set(HUE_B, v); }
API BOOL32 Projector_SET_Hue_C(unsigned int v) { return set(HUE_C, v); }
API BOOL32 Projector_SET_Hue_Y(unsigned int v) { return set(HUE_Y, v); }
API BOOL32 Projector_SET_Hue_M(unsigned int v) { return set(HUE_M, v); }
API BOOL32 Projector_SET_Sat_R(unsigned int v) { return set(SAT_R, v); }
API BOOL32 Projector_SET_Sat_G(unsigned int v) { return set(SAT_G, v); }
API BOOL32 Projector_SET_Sat_B(unsigned int v) { return set(SAT_B, v); }
API BOOL32 Projector_SET_Sat_C(unsigned int v) { return set(SAT_C, v); }
API BOOL32 Projector_SET_Sat_Y(unsigned int v) { return set(SAT_Y, v); }
API BOOL32 Projector_SET_Sat_M(unsigned int v) { return set(SAT_M, v); }
API BOOL32 Projector_Set_ColorProfile(unsigned int v) { return set(COLORPROFILE, v); }
API BOOL32 Projector_Set_DisplayMode(int v) { return set(DISPLAYMODE, (unsigned int)v); }
API BOOL32 Projector_Set_3D_Invert(void) { return current >= 0; }
API void Projector_Set_3D_format(unsigned int v) { set(FORMAT_3D, v); }
API void Projector_Set_3D_function(unsigned int v) { set(FUNC_3D, v); }
API void Projector_Set_BlueLightShield(unsigned int v) { set(BLUELIGHT, v); }
API void Projector_Set_LumiSense(unsigned int v) { set(LUMISENSE, v); }
API void Projector_Set_ECO(unsigned int v) { set(ECO, v); }
API void Projector_Set_Gamma(unsigned int v) { set(GAMMA, v); }

/* ---- app sync ---- */
#define APPSYNC_SET_MODE(mode) Projector_Set_DisplayMode(mode)
#include "AppSync.h"

API void PJT_SetCallback(AppCallback fn) { callback = fn; }
API void PJT_SetAppNameCallback(void) { reporting = (callback != NULL); }
