/*
 * PerformerDLL.c - a plain stand-in for the desk engine PerformerDLL.dll (NOT the real engine).
 *
 * It exports every entry point that VirtualPerformer imports (CPerformerNativeMethods.cs), all cdecl,
 * and keeps one console instance in static state: console type and strip count, the callbacks, the
 * touch-screen window handle, one value per control id 0..253, LCD names and colours per strip, and
 * a small table of named state-variable values. Hardware events are answered as a desk would: switch
 * LEDs toggle (MENU, CUE LIST, NEXT, STORE and RECALL stay lit: always available), faders report
 * level and glow, encoders report ring masks and centre LEDs. Start-up and a reset report the desk's
 * start state through the registered callbacks. No threads, C library only.
 *
 * Build 64-bit, as VirtualPerformer.exe (AnyCPU) runs 64-bit on 64-bit Windows:
 *   Windows (MSVC, x64 Native Tools prompt): cl /LD /O2 PerformerDLL.c /Fe:PerformerDLL.dll
 *   Windows (64-bit MinGW-w64, x86_64 gcc):  gcc -shared -O2 -o PerformerDLL.dll PerformerDLL.c
 *   Place PerformerDLL.dll beside VirtualPerformer.exe.
 *   Linux check:     gcc -shared -fPIC -Wall -Wextra -Werror -o libPerformerDLL.so PerformerDLL.c
 */
#include <stdio.h>
#include <string.h>

#ifdef _WIN32
#define PDLL_API __declspec(dllexport)
#define CALLCONV __cdecl
#else
#define PDLL_API __attribute__((visibility("default")))
#define CALLCONV
#endif

/* Callback types (src/Models/CPerformerNativeMethods.cs, stubs/VCommonConsoleLib/Interfaces.cs); all return void. */
typedef void (CALLCONV *CallbackFnLong)(int nResponseID, unsigned int ulData);
typedef void (CALLCONV *CallbackFnString)(int nResponseID, const char *strData);
typedef void (CALLCONV *CallbackFnByte)(int nResponseID, unsigned char byData);
typedef void (CALLCONV *CallbackFnWord)(int nResponseID, unsigned short wData);
typedef void (CALLCONV *CallbackFnExByte)(int nResponseID, unsigned char byData, unsigned char byExtended);
typedef void (CALLCONV *CallbackFnBlock)(int nResponseID, const unsigned char *pBlock, int nLength);
typedef void (CALLCONV *CallbackFnStatus)(int nResponseID, int nStatus);
typedef void (CALLCONV *CallbackFnStringEx)(int nResponseID, int nExtended, const char *strData);
typedef void (CALLCONV *CallbackFnUInt16Ex)(int nResponseID, unsigned short wData, unsigned int ulExtended);

/* Control ids and response ids (EPerformerControlID, EPerformerResponseID in stubs/VCommonConsoleLib/PerformerApi.cs). */
#define CONTROL_COUNT      254
#define RESP_CONTROL       1024   /* a control's own answer: 1024 + control id */
#define MAX_STRIPS         30
#define ENC_LAST           62
#define ENC_CENTRE         7
#define ENC_MAX            15
#define FADER_FIRST        63
#define FADER_LR           93
#define FADER_MONO         94
#define SW_FIRST           95
#define SOLO_FIRST         159
#define SOLO_LAST          188
#define SW_FAT_48V         230
#define SW_FAT_EQ          235
#define SW_FAT_LR          236
#define SW_FAT_MONO        237
#define SW_DISPLAY_ENCODER 240
#define ARROW_NAVIGATION   253
#define RESP_ENC_LED       32     /* strip encoder centre LED k = 32 + k */
#define RESP_HF_SHELF      62
#define RESP_LF_SHELF      63
#define RESP_ISO           71
#define RESP_LCR           72
#define RESP_STE           73
#define RESP_PFL           75
#define RESP_LCD_COLOR     291
#define RESP_METER_COLOR   321
#define GLOW_GREEN         6

#define NAME_LEN     64
#define VALUE_COUNT  256
#define HANDLE_VALUE 0x5045524Full  /* any non-zero handle */

/* A named state-variable value, keyed by object name, inner name and state-variable id. */
typedef struct
{
    char szObject[NAME_LEN];
    char szInner[NAME_LEN];
    int nSv;
    int bIsText;
    char szText[NAME_LEN];
    unsigned long ulValue;
} NamedValue;

static unsigned long long s_hInstance;
static int s_nConsoleType;
static int s_nStrips;
static void *s_hTouchscreen;
static int s_anControl[CONTROL_COUNT];
static unsigned char s_abyLcdColor[MAX_STRIPS];
static char s_aszLcdName[MAX_STRIPS][NAME_LEN];
static NamedValue s_aValues[VALUE_COUNT];
static int s_nValues;

static CallbackFnLong s_pfnLong;
static CallbackFnString s_pfnString;
static CallbackFnByte s_pfnByte;
static CallbackFnWord s_pfnWord, s_pfnLevelWord, s_pfnEncoderWord;
static CallbackFnExByte s_pfnEncoderLed;
static CallbackFnLong s_pfnEncoderSegments;
static CallbackFnBlock s_pfnBlock;
static CallbackFnStatus s_pfnStatus;
static CallbackFnStringEx s_pfnStringEx;
static CallbackFnUInt16Ex s_pfnUInt16Ex;

/* Fat EQ gain encoders and OUT PAN with their centre LED responses. */
static const int s_anFatCentreEnc[5] = { 43, 46, 49, 52, 56 };
static const int s_anFatCentreResp[5] = { 65, 66, 67, 68, 69 };
/* Touch-screen switches lit at start-up: MENU, CUE LIST, NEXT, STORE, RECALL (always available), LEX. */
static const int s_anLitAtStart[6] = { 238, 241, 242, 243, 244, 252 };
#define ALWAYS_LIT_COUNT 5
static const unsigned char s_abyColorCycle[8] = { 1, 3, 5, 6, 7, 8, 9, 14 };

/* ---- helpers ---- */

static void vCopy(char *pszDest, const char *pszSrc)
{
    strncpy(pszDest, pszSrc ? pszSrc : "", NAME_LEN - 1);
    pszDest[NAME_LEN - 1] = '\0';
}

static void vSendByte(int nResp, int nValue)
{
    if (s_pfnByte) s_pfnByte(nResp, (unsigned char)nValue);
}

static void vSendEncoderLed(int nResp, int bOn)
{
    if (s_pfnEncoderLed) s_pfnEncoderLed(nResp, (unsigned char)(bOn ? 1 : 0), 0);
}

/* The encoder ring: the lowest 'value' segments lit. Falls back to the simple long callback. */
static void vSendRing(int nId, int nValue)
{
    unsigned int ulMask = (1u << nValue) - 1u;
    if (s_pfnEncoderSegments) s_pfnEncoderSegments(RESP_CONTROL + nId, ulMask);
    else if (s_pfnLong) s_pfnLong(RESP_CONTROL + nId, ulMask);
}

/* LCD string key of strip k (CFaderSectionViewModel's LCD name map). */
static int nLcdKey(int k)
{
    if (k < 8) return 9 - k;
    if (k < 16) return 17 - (k - 8);
    return 19 + 2 * ((k - 16) / 2) - ((k - 16) % 2);
}

static int nFatCentreIndex(int nEncoder)
{
    int i;
    for (i = 0; i < 5; i++)
        if (s_anFatCentreEnc[i] == nEncoder) return i;
    return -1;
}

/* Finds or adds a named value; NULL when the table is full. */
static NamedValue *pFindValue(const char *pszObject, const char *pszInner, int nSv)
{
    char szObject[NAME_LEN], szInner[NAME_LEN];
    int i;
    vCopy(szObject, pszObject);
    vCopy(szInner, pszInner);
    for (i = 0; i < s_nValues; i++)
        if (s_aValues[i].nSv == nSv && strcmp(s_aValues[i].szObject, szObject) == 0
            && strcmp(s_aValues[i].szInner, szInner) == 0)
            return &s_aValues[i];
    if (s_nValues >= VALUE_COUNT) return NULL;
    memset(&s_aValues[s_nValues], 0, sizeof(NamedValue));
    memcpy(s_aValues[s_nValues].szObject, szObject, NAME_LEN);
    memcpy(s_aValues[s_nValues].szInner, szInner, NAME_LEN);
    s_aValues[s_nValues].nSv = nSv;
    return &s_aValues[s_nValues++];
}

static int bStoreNumber(const char *pszObject, const char *pszInner, int nSv, unsigned long ulValue)
{
    NamedValue *pValue = pFindValue(pszObject, pszInner, nSv);
    if (!pValue) return 0;
    pValue->bIsText = 0;
    pValue->ulValue = ulValue;
    return 1;
}

/* The desk's start state: strip and fat centre encoders at 7, touch-screen switches lit. */
static void vResetState(void)
{
    int k;
    memset(s_anControl, 0, sizeof(s_anControl));
    memset(s_aValues, 0, sizeof(s_aValues));
    s_nValues = 0;
    for (k = 0; k < MAX_STRIPS; k++)
    {
        s_abyLcdColor[k] = s_abyColorCycle[k % 8];
        snprintf(s_aszLcdName[k], NAME_LEN, "CH %d", k + 1);
    }
    for (k = 0; k < s_nStrips; k++) s_anControl[k] = ENC_CENTRE;
    for (k = 0; k < 5; k++) s_anControl[s_anFatCentreEnc[k]] = ENC_CENTRE;
    for (k = 0; k < 6; k++) s_anControl[s_anLitAtStart[k]] = 1;
}

/* ---- hardware events ---- */

/* A fader's level and glow. */
static void vSendFader(int nId)
{
    int nGlowResp = (nId == FADER_LR) ? 30 : (nId == FADER_MONO) ? 31 : nId - FADER_FIRST;
    if (s_pfnLevelWord) s_pfnLevelWord(RESP_CONTROL + nId, (unsigned short)s_anControl[nId]);
    vSendByte(nGlowResp, s_anControl[nId] > 0 ? GLOW_GREEN : 0);
}

/* Reports the whole desk state, as at start-up. */
static void vReportState(void)
{
    int k;
    for (k = 0; k < s_nStrips; k++)
    {
        if (s_pfnString) s_pfnString(nLcdKey(k), s_aszLcdName[k]);
        vSendByte(RESP_LCD_COLOR + k, s_abyLcdColor[k]);
        vSendByte(RESP_METER_COLOR + k, 15);
        vSendFader(FADER_FIRST + k);
        vSendEncoderLed(RESP_ENC_LED + k, s_anControl[k] == ENC_CENTRE);
        vSendRing(k, s_anControl[k]);
    }
    vSendFader(FADER_LR);
    vSendFader(FADER_MONO);
    for (k = MAX_STRIPS; k <= s_anFatCentreEnc[4]; k++) vSendRing(k, s_anControl[k]);   /* fat encoders */
    for (k = 0; k < 5; k++)
        vSendEncoderLed(s_anFatCentreResp[k], s_anControl[s_anFatCentreEnc[k]] == ENC_CENTRE);
    vSendByte(RESP_HF_SHELF, s_anControl[SW_FAT_EQ]);
    vSendByte(RESP_LF_SHELF, s_anControl[SW_FAT_EQ]);
    vSendByte(RESP_ISO, s_anControl[SW_FAT_MONO]);
    vSendByte(RESP_LCR, s_anControl[SW_FAT_LR]);
    vSendByte(RESP_STE, s_anControl[SW_FAT_48V]);
    for (k = 74; k <= 76; k++) vSendByte(k, 0);             /* SIP, PFL, AFL */
    for (k = SW_FIRST; k < ARROW_NAVIGATION; k++)
        if (k != SW_DISPLAY_ENCODER) vSendByte(RESP_CONTROL + k, s_anControl[k]);
}

static void vFaderEvent(int nId, int nData)
{
    int nLevel = nData - 1024;
    if (nLevel < 0) nLevel = 0;
    if (nLevel > 1024) nLevel = 1024;
    s_anControl[nId] = nLevel;
    vSendFader(nId);
}

static void vEncoderEvent(int nId, int nDelta)
{
    int nValue = s_anControl[nId] + nDelta;
    int nFat;
    if (nValue < 0) nValue = 0;
    if (nValue > ENC_MAX) nValue = ENC_MAX;
    s_anControl[nId] = nValue;
    vSendRing(nId, nValue);
    if (nId < MAX_STRIPS) vSendEncoderLed(RESP_ENC_LED + nId, nValue == ENC_CENTRE);
    nFat = nFatCentreIndex(nId);
    if (nFat >= 0) vSendEncoderLed(s_anFatCentreResp[nFat], nValue == ENC_CENTRE);
}

static void vSwitchEvent(int nId, int nData)
{
    int nOn, i, bAnySolo = 0;
    if (nData != 1) return;                 /* release changes nothing */
    nOn = s_anControl[nId] ? 0 : 1;
    for (i = 0; i < ALWAYS_LIT_COUNT; i++)
        if (s_anLitAtStart[i] == nId) nOn = 1;
    s_anControl[nId] = nOn;
    vSendByte(RESP_CONTROL + nId, nOn);
    switch (nId)
    {
    case SW_FAT_EQ:   vSendByte(RESP_HF_SHELF, nOn); vSendByte(RESP_LF_SHELF, nOn); break;
    case SW_FAT_LR:   vSendByte(RESP_LCR, nOn); break;
    case SW_FAT_MONO: vSendByte(RESP_ISO, nOn); break;
    case SW_FAT_48V:  vSendByte(RESP_STE, nOn); break;
    default:
        if (nId >= SOLO_FIRST && nId <= SOLO_LAST)
        {
            for (i = SOLO_FIRST; i <= SOLO_LAST; i++) bAnySolo |= (s_anControl[i] != 0);
            vSendByte(RESP_PFL, bAnySolo);
        }
        break;
    }
}

/* ---- exports ---- */

PDLL_API unsigned short CALLCONV CreateVirtualConsoleInstance(unsigned long long *phInstance, int nConsoleType)
{
    int nStrips = (nConsoleType == 0x50) ? 16 : (nConsoleType == 0x51) ? 24 : (nConsoleType == 0x52) ? 30 : 0;
    if (!phInstance || nStrips == 0) return 1;
    s_nConsoleType = nConsoleType;
    s_nStrips = nStrips;
    s_hInstance = HANDLE_VALUE;
    *phInstance = s_hInstance;
    vResetState();
    return 0;
}

PDLL_API unsigned short CALLCONV vSetConsoleInstance(unsigned long long hConsoleInstance)
{
    return (s_hInstance != 0 && hConsoleInstance == s_hInstance) ? 0 : 1;
}

PDLL_API unsigned short CALLCONV SetupVirtualConsoleInstance(unsigned long long hInstance)
{
    if (s_hInstance == 0 || hInstance != s_hInstance) return 1;
    vResetState();
    return 0;
}

PDLL_API unsigned short CALLCONV errWaitForObjectsReady(unsigned long long hConsoleInstance)
{
    return vSetConsoleInstance(hConsoleInstance);   /* no threads: objects are always ready */
}

PDLL_API unsigned short CALLCONV errResumeConsoleInstanceStartup(unsigned long long hConsoleInstance)
{
    if (s_hInstance == 0 || hConsoleInstance != s_hInstance) return 1;
    vReportState();
    return 0;
}

PDLL_API unsigned short CALLCONV SetupTouchscreen(void *hMainWindow)
{
    s_hTouchscreen = hMainWindow;
    return 0;
}

PDLL_API int CALLCONV bSendHardwareEvent(int nHardwareId, int nData)
{
    if (nHardwareId < 0 || nHardwareId >= CONTROL_COUNT) return 0;
    if (nHardwareId <= ENC_LAST) vEncoderEvent(nHardwareId, nData);
    else if (nHardwareId < SW_FIRST) vFaderEvent(nHardwareId, nData);
    else if (nHardwareId == SW_DISPLAY_ENCODER || nHardwareId == ARROW_NAVIGATION)
        s_anControl[nHardwareId] = nData;                   /* accepted, nothing reported */
    else vSwitchEvent(nHardwareId, nData);
    return 1;
}

PDLL_API void CALLCONV vSetupVirtualCallbacksSimple(unsigned long long hConsoleInstance,
    CallbackFnLong pfnUlong, CallbackFnString pfnString)
{
    if (hConsoleInstance != s_hInstance) return;
    s_pfnLong = pfnUlong;
    s_pfnString = pfnString;
}

PDLL_API void CALLCONV vSetupCallbacksHCA2KToVirtualMHxD(unsigned long long hConsoleInstance,
    CallbackFnByte pfnByte, CallbackFnWord pfnWord, CallbackFnWord pfnLevelWord,
    CallbackFnWord pfnEncoderWord, CallbackFnString pfnString, CallbackFnExByte pfnEncoderLed,
    CallbackFnLong pfnEncoderSegmentLeds, CallbackFnBlock pfnBlock, CallbackFnStatus pfnStatus,
    CallbackFnStringEx pfnStringEx, CallbackFnUInt16Ex pfnUInt16Ex)
{
    if (hConsoleInstance != s_hInstance) return;
    s_pfnByte = pfnByte;
    s_pfnWord = pfnWord;
    s_pfnLevelWord = pfnLevelWord;
    s_pfnEncoderWord = pfnEncoderWord;
    s_pfnString = pfnString;
    s_pfnEncoderLed = pfnEncoderLed;
    s_pfnEncoderSegments = pfnEncoderSegmentLeds;
    s_pfnBlock = pfnBlock;
    s_pfnStatus = pfnStatus;
    s_pfnStringEx = pfnStringEx;
    s_pfnUInt16Ex = pfnUInt16Ex;
}

PDLL_API int CALLCONV SendKeypressMessage(const char *pszName, char chData)
{
    return bStoreNumber(pszName, "", 0, (unsigned char)chData);
}

PDLL_API int CALLCONV SendSwitchMessage(const char *pszName, int bData)
{
    return bStoreNumber(pszName, "", 0, bData ? 1ul : 0ul);
}

PDLL_API int CALLCONV Export(const char *pszExportFilename)
{
    FILE *pFile;
    int i;
    if (!pszExportFilename || !(pFile = fopen(pszExportFilename, "w"))) return 1;
    fprintf(pFile, "CONSOLE %d %d\n", s_nConsoleType, s_nStrips);
    for (i = 0; i < CONTROL_COUNT; i++)
        if (s_anControl[i] != 0) fprintf(pFile, "CONTROL %d %d\n", i, s_anControl[i]);
    for (i = 0; i < s_nValues; i++)
    {
        const NamedValue *p = &s_aValues[i];
        const char *pszInner = p->szInner[0] ? p->szInner : "-";   /* keep the fields countable */
        if (p->bIsText) fprintf(pFile, "VALUE %s %s %d %s\n", p->szObject, pszInner, p->nSv, p->szText);
        else fprintf(pFile, "VALUE %s %s %d %lu\n", p->szObject, pszInner, p->nSv, p->ulValue);
    }
    fclose(pFile);
    return 0;
}

PDLL_API int CALLCONV ResetConsole(int nResetScope)
{
    (void)nResetScope;                      /* one scope: the whole desk */
    vResetState();
    vReportState();
    return 1;
}

PDLL_API int CALLCONV SendStringInner(const char *pszObjectName, const char *pszInnerObjectName,
    int nDestSv, const char *pszValue)
{
    NamedValue *pValue = pFindValue(pszObjectName, pszInnerObjectName, nDestSv);
    if (!pValue) return 0;
    pValue->bIsText = 1;
    vCopy(pValue->szText, pszValue);
    return 1;
}

PDLL_API int CALLCONV SendUWordInner(const char *pszObjectName, const char *pszInnerObjectName,
    int nDestSv, unsigned short wValue, unsigned int ulExtendedValue)
{
    (void)ulExtendedValue;                  /* the stand-in keeps the word value only */
    return bStoreNumber(pszObjectName, pszInnerObjectName, nDestSv, wValue);
}

PDLL_API void CALLCONV SetValueUByte(const char *pszObjectName, unsigned short wSvId, unsigned char byValue)
{
    bStoreNumber(pszObjectName, "", wSvId, byValue);
}

PDLL_API void CALLCONV SetValueULong(const char *pszObjectName, unsigned short wSvId, unsigned int ulValue)
{
    bStoreNumber(pszObjectName, "", wSvId, ulValue);
}

PDLL_API void CALLCONV SetValueUWord(const char *pszObjectName, unsigned short wSvId, unsigned short wValue)
{
    bStoreNumber(pszObjectName, "", wSvId, wValue);
}
