// Stand-in for the maker's common console library: the engine-call interface, console markers and the engine callback delegates.
namespace VCommonConsoleLib.Interfaces
{
    #region Using

    using System;
    using System.Runtime.InteropServices;

    using VCommonConsoleLib.Common;
    #endregion

    #region Engine calls

    /// <summary>
    /// Calls the program makes into the console engine (implemented by the program's engine wrapper).
    /// </summary>
    public interface IStartComm
    {
        /// <summary>
        /// Creates the engine instance for a console type; returns the engine's result code.
        /// </summary>
        ushort CreateVirtualConsoleInstance(ref ulong hInstance, int nConsoleType, IntPtr nptrPopup);

        /// <summary>
        /// Sends a hardware event (control id, data) to the engine; true when it was accepted.
        /// </summary>
        bool SendHardwareEvent(int nHardwareid, int nData);

        /// <summary>
        /// Sends a typed key to the control with the given id.
        /// </summary>
        void SendKeypressMessage(string strControlID, char chVal);

        /// <summary>
        /// Exports the current show to a file.
        /// </summary>
        DBErrcode ExportShow(string strShowFilename);

        /// <summary>
        /// Sets a string state variable of an inner object.
        /// </summary>
        void SendStringInner(string strObjectName, string strInnerObjectName, int nDestSV, string strNewValue);

        /// <summary>
        /// Sets a word state variable (with extended value) of an inner object.
        /// </summary>
        void SendUWordInner(string strObjectName, string strInnerObjectName, int nDestSV, ushort nNewValue, uint nExtendedValue);

        /// <summary>
        /// Sets a byte state variable of an object.
        /// </summary>
        void SetValue(string strObjectName, ushort nStateVariableId, byte nNewValue);

        /// <summary>
        /// Sets a word state variable of an object.
        /// </summary>
        void SetValue(string strObjectName, ushort nStateVariableId, ushort nNewValue);

        /// <summary>
        /// Sets a double-word state variable of an object.
        /// </summary>
        void SetValue(string strObjectName, ushort nStateVariableId, uint nNewValue);

        /// <summary>
        /// Resets the console with the given scope.
        /// </summary>
        void ResetConsole(int nResetScope);
    }

    #endregion

    #region Console markers

    /// <summary>
    /// Marker for a console the program can show (a desk, or the console chooser).
    /// </summary>
    public interface ISiConsole
    {
    }

    /// <summary>
    /// A view model that lets the user pick a console variant.
    /// </summary>
    public interface ISiConsoleVariant
    {
        /// <summary>
        /// Called when the user clicks the button of a console variant.
        /// </summary>
        void vOnConsoleBtnClick(EConsoleVariant eConsoleVariant);
    }

    #endregion

    #region Engine callbacks

    /// <summary>Engine answer carrying a 32-bit value.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnLong(int nResponseID, uint ulData);

    /// <summary>Engine answer carrying a text.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnString(int nResponseID, [MarshalAs(UnmanagedType.LPStr)] string strData);

    /// <summary>Engine answer carrying a byte.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnByte(int nResponseID, byte byData);

    /// <summary>Engine answer carrying a 16-bit value.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnWord(int nResponseID, ushort wData);

    /// <summary>Engine answer carrying a byte and an extended byte.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnExByte(int nResponseID, byte byData, byte byExtended);

    /// <summary>Engine answer carrying nLength bytes; byte i answers response nResponseID + i.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnBlock(int nResponseID, IntPtr pBlock, int nLength);

    /// <summary>Engine answer carrying a status code.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnStatus(int nResponseID, int nStatus);

    /// <summary>Engine answer carrying an extended value and a text.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnStringEx(int nResponseID, int nExtended, [MarshalAs(UnmanagedType.LPStr)] string strData);

    /// <summary>Engine answer carrying a 16-bit value and a 32-bit extended value.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackFnUInt16Ex(int nResponseID, ushort wData, uint ulExtended);

    #endregion
} // VCommonConsoleLib.Interfaces
