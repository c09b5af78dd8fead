/*
 * Holds the view models for the ten switches of the mute group section and keeps their colours in
 * step with control updates. The constructor builds a fixed array: MUTE at slot 0, the numbered
 * switches 1 to 8 at slots 1 to 8, and VCA at slot 9. The update, LED lookup and capture methods
 * each scan that array and match a control ID against every button's ButtonTag. The named
 * properties hand out fixed slots, so the binding for each switch depends on that slot layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VirtualPerformer.Common;
using VirtualPerformer.Event_Handlers;
using VirtualPerformer.Models;
using VirtualPerformer.TestHarness;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;

namespace VirtualPerformer.ViewModels
{
    //
    // Mute Group View Model Class : View Model class for Mute Group Section
    // All the Mute Groups Switches(Buttons) will be initialized and up dated in this class.
    //
    class CMuteGroupViewModel
    {
        //
        //----------------------<Data Members>-------------------------
        private const int m_nMUTE_BTN_COUNT = 8;
        /// <summary>
        /// Ten entries, each filled once in the constructor. Every property, as well as
        /// vSetSwitchFontSize, reads a hard-coded index, so moving a button to another slot changes
        /// which switch each binding shows.
        /// </summary>
        private CButtonViewModel[] m_cSetUpBtnGrp;   //Array of the members for carrying the mute group switches
        private CCommonEventHandlers m_MuteGroupEvent;  //Object declaration for propagating events occured on switches
        //
        //----------------<Constructors & Destructor>--------------------
        //

        public CMuteGroupViewModel()
        {
            // The mute button count of 8 plus 2 gives 10 slots, which leaves room for MUTE and VCA
            // next to the eight numbered switches.
            m_cSetUpBtnGrp = new CButtonViewModel[m_nMUTE_BTN_COUNT + 2];

            m_cSetUpBtnGrp[0] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "MUTE", (int)eMuteGroupSwitchID.MuteButton);
            m_cSetUpBtnGrp[9] = new CButtonViewModel(eButtonColor.Khaki, eButtonColor.Black, "VCA", (int)eMuteGroupSwitchID.VCAButton);
            m_cSetUpBtnGrp[1] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "1", (int)eMuteGroupSwitchID.Mute1Button);
            m_cSetUpBtnGrp[2] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "2", (int)eMuteGroupSwitchID.Mute2Button);
            m_cSetUpBtnGrp[3] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "3", (int)eMuteGroupSwitchID.Mute3Button);
            m_cSetUpBtnGrp[4] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "4", (int)eMuteGroupSwitchID.Mute4Button);
            m_cSetUpBtnGrp[5] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "5", (int)eMuteGroupSwitchID.Mute5Button);
            m_cSetUpBtnGrp[6] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "6", (int)eMuteGroupSwitchID.Mute6Button);
            m_cSetUpBtnGrp[7] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "7", (int)eMuteGroupSwitchID.Mute7Button);
            m_cSetUpBtnGrp[8] = new CButtonViewModel(eButtonColor.DarkRed, eButtonColor.Black, "8", (int)eMuteGroupSwitchID.Mute8Button);

            // This call has to come after every slot is filled, because it writes to all ten
            // entries and an empty slot would throw.
            vSetSwitchFontSize();
            // Uses the shared CtrlEventHandler instance rather than creating a new handler. Handle
            // later exposes this same instance.
            m_MuteGroupEvent = CCommonEventHandlers.CtrlEventHandler;
        }

        //
        //---------------<private methods>--------------------  
        // 
        private void vSetSwitchFontSize()
        {
            // The word labels MUTE and VCA get size 14, and the single-digit labels get 16.
            m_cSetUpBtnGrp[0].SetFontSize =14;
            m_cSetUpBtnGrp[9].SetFontSize = 14;
            m_cSetUpBtnGrp[1].SetFontSize = 16;
            m_cSetUpBtnGrp[2].SetFontSize = 16;
            m_cSetUpBtnGrp[3].SetFontSize = 16;
            m_cSetUpBtnGrp[4].SetFontSize = 16;
            m_cSetUpBtnGrp[5].SetFontSize = 16;
            m_cSetUpBtnGrp[6].SetFontSize = 16;
            m_cSetUpBtnGrp[7].SetFontSize = 16;
            m_cSetUpBtnGrp[8].SetFontSize = 16;
        } 
         //
        // --------------<public Methods>-------------------------------
        //

        public void vUpdateMuteGroupSwitch(int nControlID, int nColorIndex)
        {
            // A failure during the lookup or the colour update goes to the main window's error
            // reporter instead of reaching the caller.
            try
            {
                // A linear scan where the first button whose tag equals nControlID gets the new
                // colour index. For example, Mute3Button's ID matches at slot 3 and the loop stops
                // there. An ID that matches no tag leaves every button unchanged.
                for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
                {
                    if (nControlID == m_cSetUpBtnGrp[nCount].ButtonTag)
                    {
                        m_cSetUpBtnGrp[nCount].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        public SolidColorBrush GetMuteGroupSwitchesLed(int nControlID)
        {
            // This off colour is what the method returns when no button's tag matches nControlID.
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;

            // This scan matches the one in vUpdateMuteGroupSwitch but has no try/catch, so any
            // exception reaches the caller.
            for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
            {
                if (nControlID == m_cSetUpBtnGrp[nCount].ButtonTag)
                {
                    scbLedStatus = m_cSetUpBtnGrp[nCount].ButtonBackGround;
                    break;
                }
            }
            return scbLedStatus;
        }

        /// <summary>
        /// Makes one vCaptureState call per button, ten in all. Each call passes the button's tag
        /// together with its current background colour.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
            for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
            {
                // StringColorData turns the background brush into a colour string before it is
                // stored against the tag.
                cCaptureState.vCaptureState(DictLEDStatus, m_cSetUpBtnGrp[nCount].ButtonTag, StringColorData.GetColorString (m_cSetUpBtnGrp[nCount].ButtonBackGround));
            }
        }

        //
        //---------------<Public Property>-------------------------
        //

        public CCommonEventHandlers Handle
        {
            // Returns the handler taken in the constructor.
            get { return m_MuteGroupEvent; }
        }

        //View Model Property to update the button state in the Mute Section
        public CButtonViewModel MuteSetupButton
        {
            get { return m_cSetUpBtnGrp[0]; }
        }

        /// <summary>
        /// VCA sits in the last slot, 9, even though it is the second property declared.
        /// </summary>
        public CButtonViewModel VCASetupButton
        {
            get { return m_cSetUpBtnGrp[9]; }
        }

        public CButtonViewModel Mute1Button
        {
            get { return m_cSetUpBtnGrp[1]; }
        }

        public CButtonViewModel Mute2Button
        {
            get { return m_cSetUpBtnGrp[2]; }
        }
        public CButtonViewModel Mute3Button
        {
            get { return m_cSetUpBtnGrp[3]; }
        }
        public CButtonViewModel Mute4Button
        {
            get { return m_cSetUpBtnGrp[4]; }
        }

        public CButtonViewModel Mute5Button
        {
            get { return m_cSetUpBtnGrp[5]; }
        }
        public CButtonViewModel Mute6Button
        {
            get { return m_cSetUpBtnGrp[6]; }
        }
        public CButtonViewModel Mute7Button
        {
            get { return m_cSetUpBtnGrp[7]; }
        }

        public CButtonViewModel Mute8Button
        {
            get { return m_cSetUpBtnGrp[8]; }
        }
    }
} 
