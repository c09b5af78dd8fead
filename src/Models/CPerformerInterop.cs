using System;
using System.Runtime.InteropServices;
using System.Windows;
using nsVirtualApiPerformer;
using VCommonConsoleLib.Interfaces;

namespace VirtualPerformer.Models
{
    /// <summary>
    /// Engine link. Holds one instance of each callback for the life of the program, so the garbage
    /// collector never reclaims a function pointer the engine keeps. Each callback passes the engine's
    /// answer to the desk on the UI thread, and the two lookups tell the desk which control and control
    /// type a response belongs to.
    /// </summary>
    public class CPerformerInterop
    {
        #region Constants

        /// <summary>
        /// A control's own answer (switch LED, fader level, encoder ring) comes as this base plus its
        /// control id; lower response ids are the named lamp responses of EPerformerResponseID.
        /// </summary>
        private const int m_nCONTROL_RESPONSE_BASE = 1024;

        /// <summary>
        /// Highest control id: the touch-screen arrow navigation.
        /// </summary>
        private const int m_nLAST_CONTROL_ID = 253;

        #endregion Constants

        #region Callbacks

        public readonly CallbackFnLong callbackLong;
        public readonly CallbackFnString callbackString;
        public readonly CallbackFnByte callbackByte;
        public readonly CallbackFnWord callbackWord;
        public readonly CallbackFnExByte callbackExByte;
        public readonly CallbackFnBlock callbackBlock;
        public readonly CallbackFnStatus callbackStatus;
        public readonly CallbackFnStringEx callbackStringEx;
        public readonly CallbackFnUInt16Ex callbackUint16Ex;

        #endregion Callbacks

        /// <summary>
        /// Creates the callbacks handed to the engine.
        /// </summary>
        public CPerformerInterop()
        {
            callbackLong = new CallbackFnLong((nResponseID, ulData) => vPassAnswer((int)ulData, nResponseID));
            callbackString = new CallbackFnString(vPassAnswer);
            callbackByte = new CallbackFnByte((nResponseID, byData) => vPassAnswer(byData, nResponseID));
            callbackWord = new CallbackFnWord((nResponseID, wData) => vPassAnswer(wData, nResponseID));
            callbackExByte = new CallbackFnExByte((nResponseID, byData, byExtended) => vPassAnswer(byData, nResponseID));
            callbackBlock = new CallbackFnBlock(vPassBlock);
            callbackStatus = new CallbackFnStatus((nResponseID, nStatus) => vPassAnswer(nStatus, nResponseID));
            callbackStringEx = new CallbackFnStringEx((nResponseID, nExtended, strData) => vPassAnswer(nResponseID, strData));
            callbackUint16Ex = new CallbackFnUInt16Ex((nResponseID, wData, ulExtended) => vPassAnswer(wData, nResponseID));
        }

        #region Response Mapping

        /// <summary>
        /// Returns the control a response answers for, or E_PERFORMER_CONTROL_INVALID for a lamp
        /// response that belongs to no control.
        /// </summary>
        public EPerformerControlID GetControlId(EPerformerResponseID eResponseID)
        {
            int nControlID = (int)eResponseID - m_nCONTROL_RESPONSE_BASE;
            if ((0 <= nControlID) && (m_nLAST_CONTROL_ID >= nControlID))
            {
                return (EPerformerControlID)nControlID;
            }
            return EPerformerControlID.E_PERFORMER_CONTROL_INVALID;
        }

        /// <summary>
        /// Returns the control type that decides which desk section a response goes to. Lamp
        /// responses without a control come as switches, which the desk routes by response id.
        /// </summary>
        public EControlType GetControlType(EPerformerResponseID eResponseID)
        {
            EPerformerControlID eControlID = GetControlId(eResponseID);
            if (EPerformerControlID.E_PERFORMER_CONTROL_INVALID != eControlID)
            {
                return GetControlType(eControlID);
            }
            // Fader glows: 30 strips, LR and MONO.
            if ((EPerformerResponseID.E_PERFORMER_RESPONSE_FADER_1_GLOW <= eResponseID) &&
                ((int)EPerformerResponseID.E_PERFORMER_RESPONSE_FADER_1_GLOW + 31 >= (int)eResponseID))
            {
                return EControlType.E_CONTROL_TYPE_FADER;
            }
            if (((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_1_CENTER <= eResponseID) &&
                 (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_SOLO_GROUP_CENTER >= eResponseID)) ||
                ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_1 <= eResponseID) &&
                 (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_60 >= eResponseID)))
            {
                return EControlType.E_CONTROL_TYPE_FADER_LED_CONTROL;
            }
            return EControlType.E_CONTROL_TYPE_SWITCH;
        }

        /// <summary>
        /// Control type of a control id, by the ranges of the control layout.
        /// </summary>
        private static EControlType GetControlType(EPerformerControlID eControlID)
        {
            if (EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DISPLAY >= eControlID)
            {
                return EControlType.E_CONTROL_TYPE_ENCODER;
            }
            if (EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_MONO >= eControlID)
            {
                return EControlType.E_CONTROL_TYPE_FADER_SWITCH_SLIDER;
            }
            if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_GAINS <= eControlID) &&
                (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_PANS >= eControlID))
            {
                return EControlType.E_CONTROL_TYPE_GLOBAL_SWITCH;
            }
            if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_01 <= eControlID) &&
                (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_04 >= eControlID))
            {
                return EControlType.E_CONTROL_TYPE_FOLLOW_FADER_SWITCH;
            }
            if (((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_MENU <= eControlID) &&
                 (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_RECALL >= eControlID)) ||
                ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_TAP_01 <= eControlID) &&
                 (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_ON >= eControlID)))
            {
                return EControlType.E_CONTROL_TYPE_TOUCHSCREEN_SWITCH;
            }
            // The touch-screen arrow navigation is a relative control like an encoder.
            if (m_nLAST_CONTROL_ID == (int)eControlID)
            {
                return EControlType.E_CONTROL_TYPE_ENCODER;
            }
            return EControlType.E_CONTROL_TYPE_SWITCH;
        }

        #endregion Response Mapping

        #region Answers

        /// <summary>
        /// Passes a number answer to the desk on the UI thread.
        /// </summary>
        private void vPassAnswer(int nData, int nResponseID)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
                CVirtualConsoleInterface.PerformerForm.vUpdatePerformerFormElement(nData, nResponseID)));
        }

        /// <summary>
        /// Passes a text answer (a channel name) to the desk on the UI thread.
        /// </summary>
        private void vPassAnswer(int nResponseID, string strData)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
                CVirtualConsoleInterface.PerformerForm.vUpdatePerformerFormElement(strData, nResponseID)));
        }

        /// <summary>
        /// A block answers consecutive responses, one byte each.
        /// </summary>
        private void vPassBlock(int nResponseID, IntPtr pBlock, int nLength)
        {
            for (int nOffset = 0; nOffset < nLength; ++nOffset)
            {
                vPassAnswer(Marshal.ReadByte(pBlock, nOffset), nResponseID + nOffset);
            }
        }

        #endregion Answers
    }
}
