/*
 * Declares Cdecl P/Invoke entry points into one native library. They create and set up a virtual
 * console instance, send hardware, key, switch and value messages, export, reset, and register
 * managed callbacks. The 64-bit instance handle filled in through a ref parameter is the same type
 * that the setup, wait, resume and callback methods take. Strings use the default ANSI
 * marshalling. Results come back as ushort, bool or a library error enum for callers to check.
 */
using System;
using System.Runtime.InteropServices;
using VCommonConsoleLib.Interfaces;

namespace VirtualPerformer.Models
{
    internal static class CPerformerNativeMethods
    {
        /// <summary>
        /// The library is resolved by the normal DLL search order on the first call, not when this
        /// class loads, so a missing file surfaces as DllNotFoundException at that first call.
        /// </summary>
        const string strDllLocation = "PerformerDLL.dll";

        /// <summary>
        /// The handle is passed by reference so native code can write the new instance handle into
        /// the caller's variable.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort CreateVirtualConsoleInstance(ref UInt64 hInstance, int consoleType);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort vSetConsoleInstance(UInt64 hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort SetupVirtualConsoleInstance(UInt64 hInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort errWaitForObjectsReady(UInt64 hConsoleInstance);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ushort errResumeConsoleInstanceStartup(UInt64 hConsoleInstance);


        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 SetupTouchscreen(IntPtr hMainWindow);







        /// <summary>
        /// The bool returns here use default marshalling, a 4-byte Win32 BOOL where any non-zero
        /// value reads as true.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool bSendHardwareEvent(int HardwareId, int ulData);

        /// <summary>
        /// Native code keeps only a function pointer to each delegate. The caller must hold
        /// references to the delegates for as long as they may be called, or the garbage collector
        /// can reclaim them.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void vSetupVirtualCallbacksSimple(UInt64 hConsoleInstance, [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnLong pfnUlong, [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnString pfnString);

        /// <summary>
        /// With the default ANSI character set, the char is marshalled as a single byte.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendKeypressMessage(string name, char data);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendSwitchMessage(string name,  bool data);


        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern VCommonConsoleLib.Common.DBErrcode Export(string sExportFilename);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Boolean ResetConsole(int nResetScope);

        /// <summary>
        /// Unlike the other entries this one is public, though the class stays internal. The same
        /// delegate lifetime rule applies to all eleven callbacks.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        public static extern void vSetupCallbacksHCA2KToVirtualMHxD(
             UInt64 hConsoleInstance,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnByte pfnByte,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnWord,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnLevelWord,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnWord pfnEncoderWord,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnString pfnString,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnExByte pfnEncoderLed,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnLong pfnEncoderSegmentLeds,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnBlock pfnBlock,
             [MarshalAs(UnmanagedType.FunctionPtr)] CallbackFnStatus pfnStatus,
             [MarshalAs(UnmanagedType.FunctionPtr)] VCommonConsoleLib.Interfaces.CallbackFnStringEx pfnStringEx,
             [MarshalAs(UnmanagedType.FunctionPtr)] VCommonConsoleLib.Interfaces.CallbackFnUInt16Ex pfnUInt16Ex);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendStringInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, string sValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendUWordInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, UInt16 nValue, UInt32 extendedValue);

        /// <summary>
        /// These setters return void, so callers get no status from them.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUByte( string objectName,  UInt16 svId, byte newValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueULong(string objectName, UInt16 svId, uint newValue);

        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUWord(string objectName, UInt16 svId, UInt16 newValue);

    }
}
