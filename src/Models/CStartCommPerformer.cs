using System;
using VirtualPerformer.Common;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using System.Windows;

namespace VirtualPerformer.Models
{
    /// <summary>
    /// Forwards console calls to CPerformerNativeMethods. Native exceptions are reported through
    /// the main window. Only SendStringInner and SendUWordInner rethrow them.
    /// </summary>
    public class CStartCommPerformer : IStartComm
    {
        public CStartCommPerformer()
        {
        }

        /// <summary>
        /// This function is used to create the performer instance.
        /// </summary>
        /// <param name="hInstance">Instance Handle</param>
        /// <param name="nConsoleType">Console Type</param>
        public ushort CreateVirtualConsoleInstance(ref ulong hInstance, int nConsoleType, IntPtr nptrPopup)
        {
            ushort nErrcode = 0;
            try
            {
                // A non-zero handle counts as an existing instance, so nothing is started and 0 is
                // returned.
                if (hInstance == 0)
                {
                    nErrcode = CPerformerNativeMethods.CreateVirtualConsoleInstance(ref hInstance, nConsoleType);
                    if (nErrcode == 0)
                    {
                        // The new instance is set as current before any callbacks or setup calls
                        // use it. Each later step runs only while the steps before it returned 0,
                        // so the first error code is the one returned.
                        nErrcode = CPerformerNativeMethods.vSetConsoleInstance(hInstance);
                        if (nErrcode != 0)
                        {
                            return nErrcode;
                        }
                        // The objects passed as callbacks must stay referenced for as long as the
                        // native engine may call them. If they are delegates, the garbage
                        // collector must not reclaim them.
                        CPerformerNativeMethods.vSetupVirtualCallbacksSimple(hInstance,
                            CVirtualConsoleInterface.PerformerInterop.callbackLong,
                             CVirtualConsoleInterface.PerformerInterop.callbackString);
                        // callbackWord fills three separate parameter slots.
                        CPerformerNativeMethods.vSetupCallbacksHCA2KToVirtualMHxD(hInstance,
                            CVirtualConsoleInterface.PerformerInterop.callbackByte,
                            CVirtualConsoleInterface.PerformerInterop.callbackWord,
                            CVirtualConsoleInterface.PerformerInterop.callbackWord,
                            CVirtualConsoleInterface.PerformerInterop.callbackWord,
                            CVirtualConsoleInterface.PerformerInterop.callbackString,
                            CVirtualConsoleInterface.PerformerInterop.callbackExByte,
                            CVirtualConsoleInterface.PerformerInterop.callbackLong,
                            CVirtualConsoleInterface.PerformerInterop.callbackBlock,
                            CVirtualConsoleInterface.PerformerInterop.callbackStatus,
                            CVirtualConsoleInterface.PerformerInterop.callbackStringEx,
                            CVirtualConsoleInterface.PerformerInterop.callbackUint16Ex);
                        // The steps run in this order: touch-screen host, setup, wait, resume,
                        // then a second wait until the resumed objects are ready.
                        nErrcode = CPerformerNativeMethods.SetupTouchscreen(nptrPopup);
                        if (nErrcode == 0) nErrcode = CPerformerNativeMethods.SetupVirtualConsoleInstance(hInstance);
                        if (nErrcode == 0) nErrcode = CPerformerNativeMethods.errWaitForObjectsReady(hInstance);
                        if (nErrcode == 0) nErrcode = CPerformerNativeMethods.errResumeConsoleInstanceStartup(hInstance);
                        if (nErrcode == 0) nErrcode = CPerformerNativeMethods.errWaitForObjectsReady(hInstance);
                    }
                }
            }
            catch (Exception exceptionObj)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exceptionObj);
            }
            return nErrcode;
        }

        /// <summary>
        /// This function is used to send the hardware event.
        /// </summary>
        /// <param name="nHardwareid"></param>
        /// <param name="nData"></param>
        /// <returns></returns>
        public bool SendHardwareEvent(int nHardwareid, int nData)
        {
            // Returns false both when the native call reports failure and when it throws.
            bool IsSuccess = false;
            try
            {
                IsSuccess = CPerformerNativeMethods.bSendHardwareEvent(nHardwareid, nData);
            }
            catch (Exception exceptionObj)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exceptionObj);
            }
            return IsSuccess;
        }

        /// <summary>
        /// This function is used for keypress message.
        /// </summary>
        /// <param name="strControlID"></param>
        /// <param name="chVal"></param>
        public void SendKeypressMessage(String strControlID, Char chVal)
        {
            try
            {
                CPerformerNativeMethods.SendKeypressMessage(strControlID, chVal);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// This function is used for exporting the performer instance.
        /// </summary>
        /// <param name="strShowFilename"></param>
        /// <returns></returns>
        public DBErrcode ExportShow(String strShowFilename)
        {
            // If the export throws, the enum value 0 is returned.
            DBErrcode eErrcode = 0;
            try
            {
                eErrcode = CPerformerNativeMethods.Export(strShowFilename);
            }
            catch (Exception exceptionObj)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exceptionObj);
            }
            return eErrcode;
        }

        /// <summary>
        /// Sends the new value for a specified State Variable.
        /// </summary>
        /// <param name="strObjectName">The virtual console who's state variable is changing.</param>
        /// <param name="strInnerObjectName">The name of the inner object within the outer object, e.g., "CUELIST1".</param>
        /// <param name="nDestSV">The state variable ID on which to change.</param>
        /// <param name="strNewValue">The new value for the state variable.</param>
        public void SendStringInner(String strObjectName, String strInnerObjectName, int nDestSV, String strNewValue)
        {
            try
            {
                CPerformerNativeMethods.SendStringInner(strObjectName, strInnerObjectName, nDestSV, strNewValue);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
                // Unlike the other methods here, the exception is passed on to the caller after it
                // is reported.
                throw;
            }
        }

        /// <summary>
        /// Sends the new value for a specified State Variable.
        /// </summary>
        /// <param name="strObjectName">The virtual console who's state variable is changing.</param>
        /// <param name="strInnerObjectName">The name of the inner object within the outer object, e.g., "CUELIST1".</param>
        /// <param name="nDestSV">The state variable ID on which to change.</param>
        /// <param name="nNewValue">The new value for the state variable.</param>
        /// <param name="nExtendedValue">The extended value for the state variable.</param>
        public void SendUWordInner(String strObjectName, String strInnerObjectName, int nDestSV, UInt16 nNewValue, UInt32 nExtendedValue)
        {
            try
            {
                CPerformerNativeMethods.SendUWordInner(strObjectName, strInnerObjectName, nDestSV, nNewValue, nExtendedValue);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
                // This method also rethrows after reporting, so callers must handle the failure.
                throw;
            }
        }

        /// <summary>
        /// Sets the value of a control.
        /// </summary>
        /// <param name="strObjectName">The control object name.</param>
        /// <param name="nStateVariableId">The unique State Variable ID for this State Variable.</param>
        /// <param name="nNewValue">The new value for this State Variable</param>
        public void SetValue(String strObjectName, ushort nStateVariableId, byte nNewValue)
        {
            // The overload is chosen by the static type of the value. For example, constant 5
            // picks this byte overload, 300 picks ushort, and 70000 picks UInt32. A non-constant
            // int matches none of them and will not compile.
            try
            {
                CPerformerNativeMethods.SetValueUByte(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// Sets the value of a control.
        /// </summary>
        /// <param name="strObjectName">The control object name.</param>
        /// <param name="nStateVariableId">The unique State Variable ID for this State Variable.</param>
        /// <param name="nNewValue">The new value for this State Variable</param>
        public void SetValue(String strObjectName, ushort nStateVariableId, ushort nNewValue)
        {
            try
            {
                CPerformerNativeMethods.SetValueUWord(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// Sets the value of a control.
        /// </summary>
        /// <param name="strObjectName">The control object name.</param>
        /// <param name="nStateVariableId">The unique State Variable ID for this State Variable.</param>
        /// <param name="nNewValue">The new value for this State Variable</param>
        public void SetValue(String strObjectName, ushort nStateVariableId, UInt32 nNewValue)
        {
            try
            {
                CPerformerNativeMethods.SetValueULong(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// Resets the console.
        /// </summary>
        /// <param name="nResetScope">Scope to reset</param>
        public void ResetConsole(Int32 nResetScope)
        {
            // Errors are reported and swallowed, so callers cannot tell that a reset failed.
            try
            {
                CPerformerNativeMethods.ResetConsole(nResetScope);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }
    }
}
