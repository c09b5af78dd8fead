using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using nsVirtualApiPerformer;

using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;

using VirtualUserControlLib.Common;
using VirtualUserControlLib.Views;
using VirtualUserControlLib.ViewModels;

using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VirtualPerformer.Views;

using VirtualPerformer.TestHarness;
using TestHarnessLib.Common;
using IOModuleLib.Common;


namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// This is the performer desk's main view model. It builds one child view model per desk
    /// section, exposes their controls as pass-through properties for binding, wires control events
    /// to the children's handlers, and routes engine responses to the right child. As ISiConsole it
    /// is also what the test harness reads and verifies.
    /// </summary>
    public class CMainFormPerfViewModel : ISiConsole, INotifyPropertyChanged
    {
        #region Member Data
 
        /// <summary>
        /// This name is passed to the documentation view model when it is built.
        /// </summary>
        private const string m_strDEVELOPER_SETUP_NAME = "VirtualPerformerSetup"; /* MUST match the name published to IIS!! */

        /// <summary>
        /// This holds the return code of CreateVirtualConsoleInstance.
        /// </summary>
        private UInt16     m_uResult;                       // Store Virtual Api Function call return result
        /// <summary>
        /// This is filled by reference when the console instance is created.
        /// </summary>
        private UInt64     m_hConsoleInstance;              // Store Virtual Console instance

        /// <summary>
        /// This is false only on Performer 1, as set in the constructor.
        /// </summary>
        private Boolean    m_bScrollEnabled;
        
        private CFatSectionViewModel        m_cFatSectControls;
        private CPerfTouchScreenViewModel   m_cTouchScreen;
        private CFaderPgSelViewModel        m_cFaderControls;
        private CFaderFollowViewModel       m_cFaderFollowControls;
        private CMuteGroupViewModel         m_cMuteGroupBtns;
        private CClearGroupViewModel        m_cClrGrpBtns;
        private CGlobalSwitchViewModel      m_cGlobalGroupBtns;
        private CAltSwitchViewModel         m_cAltSwitch;
        private CFaderSectionViewModel      m_cFaderSection;
        private CMasterGroupViewModel       m_cMasterGrpCntrl;
        private CControlFaderViewModel      m_cControlSection;
        private CAboutWindowViewModel       m_cAboutWindowViewModel;
        private CDocumentationViewModel     m_cDocumentationViewModel;
        private CSOLOIndicatorsViewModel    m_cSOLOIndicator;

        /// <summary>
        /// This stays null until vOnLoaded runs.
        /// </summary>
        private ScrollViewer                m_scrollviewer;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Data Properties

        /// <summary>
        /// The setter is private; the value is fixed by console type when the view model is built
        /// and raises a change notification when set.
        /// </summary>
        public Boolean ScrollEnabled
        {
            get
            {
                return m_bScrollEnabled;
            }
            private set
            {
                m_bScrollEnabled = value;
                OnPropertyChanged("ScrollEnabled");
            }
        }

        /// <summary>
        /// Provides access to the Fader list used by the Backup Restore dialog.
        /// </summary>
        public List<CFaderStripViewModel> FaderList
        {
            // The list is read from the fader section on every call.
            get { return m_cFaderSection.FaderLists; }
        }
      
        #region Performer Touch Screen/Surface Buttons

        /// <summary>
        /// Styles to use for the four Dynamic Control buttons at the bottom left of the surface
        /// </summary>
        public CButtonViewModel SurfaceMENUButton
        {
            get
            {
                // This and the other pass-through getters read the child on every call, so they
                // only work after the constructor has created the children.
                return m_cTouchScreen.SurfaceMENUButton;
            }
        }

        /// <summary>
        /// Styles to use for the four Dynamic Control buttons at the bottom left of the surface
        /// </summary>
        public CButtonViewModel SurfaceAPPLYButton
        {
            get
            {
                return m_cTouchScreen.ApplyButton;
            }
        }

        /// <summary>
        /// Style to use for the Fader Control ('D CONF') button at the top of the Input Channel Section
        /// </summary>
        public CButtonViewModel SurfaceLexButton
        {
            get
            {
                return m_cTouchScreen.LexButton;
            }
        }

        /// <summary>
        /// Style to use for the ShowControl CUE LIST (F2) button
        /// </summary>
        public CButtonViewModel SurfaceCueList
        {
            get
            {
                return m_cTouchScreen.CueListBtn;
            }
        }

        /// <summary>
        /// Style to use for the ShowControl STORE LIST (F3) button
        /// </summary>
        public CButtonViewModel SurfaceStoreList
        {
            get
            {
                return m_cTouchScreen.StoreList;
            }
        }

        /// <summary>
        /// Style to use for the ShowControl NEXT (F6) button
        /// </summary>
        public CButtonViewModel SurfaceNextButton
        {
            get
            {
                return m_cTouchScreen.NextButton;
            }
        }

        /// <summary>
        /// Style to use for the ShowControl RECALL (F7) button
        /// </summary>
        public CButtonViewModel SurfaceRecallButton
        {
            get
            {
                return m_cTouchScreen.RecallBtn;
            }
        }

         #endregion

        #region Data Properties for Fat Channel

        /// <summary>
        /// Property to bind the IN48V Button Viewmodel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel IN48VBtn
        {
            get { return m_cFatSectControls.FAT48VSwitch; }
        }

        /// <summary>
        /// Property to bind the INPhase Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel INPhaseBtn
        {
            get { return m_cFatSectControls.FATPhaseSwitch; }
        }

        /// <summary>
        /// Property to bind the INHPFSwitch Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel HPFSwitch
        {
            get { return m_cFatSectControls.INHPFSwitch; }
        }

        /// <summary>
        /// Property to bind the GAIN RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GAINEncoder
        {
            get { return m_cFatSectControls.INGainEncoder; }
        }

        /// <summary>
        /// Property to bind the HPF RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel HPFRotaryEncoder
        {
            get { return m_cFatSectControls.INHPFEncoder; }
        }

        /// <summary>
        /// Property to access the STE Image source.
        /// </summary>
        public BitmapImage STEImageSource
        {
            get { return m_cFatSectControls.STEImageSource; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateAttack
        {
            get { return m_cFatSectControls.GateAttack; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateRelease
        {
            get { return m_cFatSectControls.GateRelease; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateDepth
        {
            get { return m_cFatSectControls.GateDepth; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateThreshHold
        {
            get { return m_cFatSectControls.GateThreshHold; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateSCLPF
        {
            get { return m_cFatSectControls.GateScLowPassFilter; }
        }

        /// <summary>
        /// Property to bind the Gate RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel GateSCHPF
        {
            get { return m_cFatSectControls.GateScHighPassFilter; }
        }

        /// <summary>
        /// Property to bind the Gate ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel GATE
        {
            get { return m_cFatSectControls.GATE; }
        }

        /// <summary>
        /// Property to bind the Compressor RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel CompAttack
        {
            get { return m_cFatSectControls.CompAttack; }
        }

        /// <summary>
        /// Property to bind the Compressor RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel CompRelease
        {
            get { return m_cFatSectControls.CompRelease; }
        }

        /// <summary>
        /// Property to bind the Compressor RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel CompGain
        {
            get { return m_cFatSectControls.CompGain; }
        }

        /// <summary>
        /// Property to bind the Compressor RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel CompThreshold
        {
            get { return m_cFatSectControls.CompThreshold; }
        }

        /// <summary>
        /// Property to bind the Compressor RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel CompRatio
        {
            get { return m_cFatSectControls.CompRatio; }
        }

        /// <summary>
        /// Property to bind the Compressor ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel COMP
        {
            get { return m_cFatSectControls.COMP; }
        }

        /// <summary>
        /// Property to bind the OUT RotaryEncoder CenterLED ViewModel.
        /// </summary>
        public CEncoderCenterLEDViewModel OutPANCenterLED
        {
            get { return m_cFatSectControls.OutPANCenterLED; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder CenterLED ViewModel.
        /// </summary>
        public CEncoderCenterLEDViewModel EQLFCentreLED
        {
            get { return m_cFatSectControls.EQLFCentreLED; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder CenterLED ViewModel.
        /// </summary>
        public CEncoderCenterLEDViewModel EQLoMidCentreLED
        {
            get { return m_cFatSectControls.EQLoMidCentreLED; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder CenterLED ViewModel.
        /// </summary>
        public CEncoderCenterLEDViewModel EQHiMidCentreLED
        {
            get { return m_cFatSectControls.EQHiMidCentreLED; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder CenterLED ViewModel.
        /// </summary>
        public CEncoderCenterLEDViewModel EQHFCentreLED
        {
            get { return m_cFatSectControls.EQHFCentreLED; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQHFGain
        {
            get { return m_cFatSectControls.EQHFGain; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQHiMidGain
        {
            get { return m_cFatSectControls.EQHiMidGain; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQLoMidGain
        {
            get { return m_cFatSectControls.EQLoMidGain; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQLFGain
        {
            get { return m_cFatSectControls.EQLFGain; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQHFFreq
        {
            get { return m_cFatSectControls.EQHFFreq; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQHiMidFreq
        {
            get { return m_cFatSectControls.EQHiMidFreq; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQLoMidFreq
        {
            get { return m_cFatSectControls.EQLoMidFreq; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQLFFreq
        {
            get { return m_cFatSectControls.EQLFFreq; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQHiMidQ
        {
            get { return m_cFatSectControls.EQHiMidQ; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EQLoMidQ
        {
            get { return m_cFatSectControls.EQLoMidQ; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EqualiserHFQ
        {
            get { return m_cFatSectControls.EqualiserHFQ; }
        }

        /// <summary>
        /// Property to bind the Equalizer RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel EqualiserLFQ
        {
            get { return m_cFatSectControls.EqualiserLFQ; }
        }

        /// <summary>
        /// Property to bind the Equalizer ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Equalizer
        {
            get { return m_cFatSectControls.Equalizer; }
        }

        /// <summary>
        /// Property to access the HFShelf Image source.
        /// </summary>
        public BitmapImage HFShelfImageSource
        {
            get { return m_cFatSectControls.HFShelfImageSource; }
        }

        /// <summary>
        /// Property to access the LFShelf Image source.
        /// </summary>
        public BitmapImage LFShelfImageSource
        {
            get { return m_cFatSectControls.LFShelfImageSource; }
        }

        /// <summary>
        /// Property to access the ISO Image source.
        /// </summary>
        public BitmapImage ISOImageSource
        {
            get { return m_cFatSectControls.ISOImageSource; }
        }

        /// <summary>
        /// Property to access the LCR Image source.
        /// </summary>
        public BitmapImage LCRImageSource
        {
            get { return m_cFatSectControls.LCRImageSource; }
        }
        
        /// <summary>
        /// Property to bind the OUT RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel OutDelay
        {
            get { return m_cFatSectControls.OutDelay; }
        }

        /// <summary>
        /// Property to bind the OUT RotaryEncoder ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CRotaryEncoderViewModel OutPAN
        {
            get { return m_cFatSectControls.OutPAN; }
        }

        /// <summary>
        /// Property to bind the OUT-LR Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel OutLR
        {
            get { return m_cFatSectControls.OutLR; }
        }

        /// <summary>
        /// Property to bind the OUT-MONO Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel OutMONO
        {
            get { return m_cFatSectControls.OutMONO; }
        }

        #endregion

        #region Data Properties for Fader Control

        /// <summary>
        /// Property to bind the FaderInA Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersInAButton
        {
            get { return m_cFaderControls.FadersInAButton; }
        }

        /// <summary>
        /// Property to bind the FaderInB Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersInBButton
        {
            get { return m_cFaderControls.FadersInBButton; }
        }

        /// <summary>
        /// Property to bind the FadersBus Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersBusButton
        {
            get { return m_cFaderControls.FadersBusButton; }
        }

        /// <summary>
        /// Property to bind the FadersMatrix Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersMtxButton
        {
            get { return m_cFaderControls.FadersMtxButton; }
        }

        /// <summary>
        /// Property to bind the GeqLo Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersGeqLoButton
        {
            get { return m_cFaderControls.FadersGeqLoButton; }
        }

        /// <summary>
        /// Property to bind the GeqHi Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FadersGeqHiButton
        {
            get { return m_cFaderControls.FadersGeqHiButton; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus1
        {
            get { return m_cFaderFollowControls.FollowButtonBus1; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus2
        {
            get { return m_cFaderFollowControls.FollowButtonBus2; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus3
        {
            get { return m_cFaderFollowControls.FollowButtonBus3; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus4
        {
            get { return m_cFaderFollowControls.FollowButtonBus4; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus5
        {
            get { return m_cFaderFollowControls.FollowButtonBus5; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus6
        {
            get { return m_cFaderFollowControls.FollowButtonBus6; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus7
        {
            get { return m_cFaderFollowControls.FollowButtonBus7; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus8
        {
            get { return m_cFaderFollowControls.FollowButtonBus8; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus9
        {
            get { return m_cFaderFollowControls.FollowButtonBus9; }
        }

        /// <summary>
        /// Property to bind the Switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus10
        {
            get { return m_cFaderFollowControls.FollowButtonBus10; }
        }

        /// <summary>
        /// Property to bind the Follow11 switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus11
        {
            get { return m_cFaderFollowControls.FollowButtonBus11; }
        }

        /// <summary>
        /// Property to bind the Follow12 switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus12
        {
            get { return m_cFaderFollowControls.FollowButtonBus12; }
        }

        /// <summary>
        /// Property to bind the Follow13 switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus13
        {
            get { return m_cFaderFollowControls.FollowButtonBus13; }
        }

        /// <summary>
        /// Property to bind the Follow14 switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonBus14
        {
            get { return m_cFaderFollowControls.FollowButtonBus14; }
        }

        /// <summary>
        /// Property to bind the Follow Mtx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonMtx1
        {
            get { return m_cFaderFollowControls.FollowButtonMtx1; }
        }

        /// <summary>
        /// Property to bind the Follow Mtx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonMtx2
        {
            get { return m_cFaderFollowControls.FollowButtonMtx2; }
        }

        /// <summary>
        /// Property to bind the Follow Mtx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonMtx3
        {
            get { return m_cFaderFollowControls.FollowButtonMtx3; }
        }

        /// <summary>
        /// Property to bind the Follow Mtx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonMtx4
        {
            get { return m_cFaderFollowControls.FollowButtonMtx4; }
        }

        /// <summary>
        /// Property to bind the Follow Fx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonFx1
        {
            get { return m_cFaderFollowControls.FollowButtonFx1; }
        }

        /// <summary>
        /// Property to bind the Follow Fx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonFx2
        {
            get { return m_cFaderFollowControls.FollowButtonFx2; }
        }

        /// <summary>
        /// Property to bind the Follow Fx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonFx3
        {
            get { return m_cFaderFollowControls.FollowButtonFx3; }
        }

        /// <summary>
        /// Property to bind the Follow Fx switch ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FollowButtonFx4
        {
            get { return m_cFaderFollowControls.FollowButtonFx4; }
        }

        #endregion

        #region Data Properties for Mute Group

        /// <summary>
        /// Property to bind the Mute Setup ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel MuteSetupButton
        {
            get { return m_cMuteGroupBtns.MuteSetupButton; }
        }

        /// <summary>
        /// Property to bind the VCA Setup ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel VCASetupButton
        {
            get { return m_cMuteGroupBtns.VCASetupButton; }
        }

        /// <summary>
        /// Property to bind the Mute1 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute1Button
        {
            get { return m_cMuteGroupBtns.Mute1Button; }
        }

        /// <summary>
        /// Property to bind the Mute2 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute2Button
        {
            get { return m_cMuteGroupBtns.Mute2Button; }
        }

        /// <summary>
        /// Property to bind the Mute3 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute3Button
        {
            get { return m_cMuteGroupBtns.Mute3Button; }
        }

        /// <summary>
        /// Property to bind the Mute4 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute4Button
        {
            get { return m_cMuteGroupBtns.Mute4Button; }
        }

        /// <summary>
        /// Property to bind the Mute5 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute5Button
        {
            get { return m_cMuteGroupBtns.Mute5Button; }
        }

        /// <summary>
        /// Property to bind the Mute6 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute6Button
        {
            get { return m_cMuteGroupBtns.Mute6Button; }
        }

        /// <summary>
        /// Property to bind the Mute7 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute7Button
        {
            get { return m_cMuteGroupBtns.Mute7Button; }
        }

        /// <summary>
        /// Property to bind the Mute8 Group ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel Mute8Button
        {
            get { return m_cMuteGroupBtns.Mute8Button; }
        }
        #endregion

        #region Data Properties for Clear Group
        /// <summary>
        /// Property to bind the Clear Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ClearButton
        {
            get { return m_cClrGrpBtns.ClearButton; }
        }

        /// <summary>
        /// Property to bind the Clear Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel SoloClrButton
        {
            get { return m_cClrGrpBtns.SoloClrButton; }
        }

        #endregion

        #region Data Properties for Global Switches

        /// <summary>
        /// Property to bind the Global Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel GainSwitch
        {
            get { return m_cGlobalGroupBtns.GainSwitch; }
        }

        /// <summary>
        /// Property to bind the Global Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel FiltSwitch
        {
            get { return m_cGlobalGroupBtns.FiltSwitch; }
        }

        /// <summary>
        /// Property to bind the Global Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel PanSwitch
        {
            get { return m_cGlobalGroupBtns.PanSwitch; }
        }

        #endregion

        #region Data Properties for Alt Switch

        /// <summary>
        /// Property to bind the Alt Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel AltSwitch
        {
            get { return m_cAltSwitch.AltSwitch; }
        }

        #endregion

        #region Data Properties for Master Group Control

        /// <summary>
        /// Property to bind the Fader LR ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CVirtualFaderViewModel FaderChannelLR
        {
            get { return m_cMasterGrpCntrl.FaderChannelLR; }
        }

        /// <summary>
        /// Property to bind the Fader MONO ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CVirtualFaderViewModel FaderMONOSEL
        {
            get { return m_cMasterGrpCntrl.FaderMONOSEL; }
        }

        /// <summary>
        /// Property to bind the LR Channel On Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel LRChannelONSwitch
        {
            get { return m_cMasterGrpCntrl.LRChannelONSwitch; }
        }

        /// <summary>
        /// Property to bind the LR Channel SEL Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel LRChannelSELSwitch
        {
            get { return m_cMasterGrpCntrl.LRChannelSELSwitch; }
        }

        /// <summary>
        /// Property to bind the MONO Channel ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel MONOChannelONSwitch
        {
            get { return m_cMasterGrpCntrl.MONOChannelONSwitch; }
        }

        /// <summary>
        /// Property to bind the MONO SEL ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel MONOChannelSELSwitch
        {
            get { return m_cMasterGrpCntrl.MONOChannelSELSwitch; }
        }
        #endregion

        #region Data Properties for Controls Section

        /// <summary>
        /// Property to bind the Control Fader Move Left ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlFaderMoveLeft
        {
            get { return m_cControlSection.ControlFaderMoveLeft; }
        }

        /// <summary>
        /// Property to bind the Control Fader Move Right ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlFaderMoveRight
        {
            get { return m_cControlSection.ControlFaderMoveRight; }
        }        
        
        /// <summary>
        /// Property to bind the Control On ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlON
        {
            get { return m_cControlSection.ControlON; }
        }

        /// <summary>
        /// Property to bind the Control Solo ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlSOLO
        {
            get { return m_cControlSection.ControlSOLO; }
        }

        /// <summary>
        /// Property to bind the Control Fader ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CVirtualFaderViewModel ControlFader
        {
            get { return m_cControlSection.ControlFader; }
        }

        #endregion

        #region PFL and AFL Indicator

        /// <summary>
        /// Property to bind the SIP_DISP Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel SIPIndicator
        {
            get { return m_cSOLOIndicator.SIPIndicator; }
        }

        /// <summary>
        /// Property to bind the PFL_INDI Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel PFLIndicator
        {
            get { return m_cSOLOIndicator.PFLIndicator; }
        }

        /// <summary>
        /// Property to bind the AFL_INDI Button ViewModel.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel AFLIndicator
        {
            get { return m_cSOLOIndicator.AFLIndicator; }
        }
        #endregion
        #endregion
                    
        /// <summary>
        /// A LinkDemand checks only the immediate caller, at the time the call is linked, for
        /// unrestricted EnvironmentPermission.
        /// </summary>
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        public CMainFormPerfViewModel()
        {
            // This instance registers itself as the performer form before anything else in the
            // constructor runs.
            CVirtualConsoleInterface.PerformerForm = this;
            
            // The shared colour tables are filled before any child view model is constructed, so
            // they are already set when the children below are built.
            vConfigureColorProperty();
            vConfigureLCDDispColorProperty();

            //Initialise scrolling functionality to false for Performer 1
            ScrollEnabled = (CVirtualConsoleInterface.eConsoleType != EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_1);

            /* Create viewmodel instance for the Touchscreen display */
            m_cTouchScreen = new CPerfTouchScreenViewModel();     
            m_cFatSectControls = new CFatSectionViewModel();
            m_cFaderControls = new CFaderPgSelViewModel();
            m_cFaderFollowControls = new CFaderFollowViewModel();
            m_cMuteGroupBtns = new CMuteGroupViewModel();
            m_cClrGrpBtns = new CClearGroupViewModel();
            m_cGlobalGroupBtns = new CGlobalSwitchViewModel();
            m_cAltSwitch = new CAltSwitchViewModel();
            m_cMasterGrpCntrl = new CMasterGroupViewModel();
            m_cSOLOIndicator = new CSOLOIndicatorsViewModel();
            m_cFaderSection = new CFaderSectionViewModel();
            m_cControlSection = new CControlFaderViewModel();
            m_cAboutWindowViewModel = new CAboutWindowViewModel(EventLogger.AssemblyTitle, EventLogger.AssemblyCopyrightHolder, EventLogger.AssemblyVersion, EventLogger.DllVersion);
            m_cDocumentationViewModel = new CDocumentationViewModel(EventLogger.AssemblyTitle, m_strDEVELOPER_SETUP_NAME);

            // The interface receives the touch screen window and its panel; the panel's handle is
            // what console creation uses.
            CVirtualConsoleInterface.Touchscreen = m_cTouchScreen.TouchScreenWnd.TouchScreen;
            CVirtualConsoleInterface.TouchPanel = m_cTouchScreen.TouchScreenWnd.panel;
            // The flag is cleared here so that vCreateVirtualConsole below goes ahead with
            // creation.
            CVirtualConsoleInterface.IsConsoleInvoked = false;

            // The touch screen window must exist before this line runs; it is created with
            // m_cTouchScreen above.
            m_cTouchScreen.TouchScreenWnd.TouchScreen.Owner = CVirtualConsoleInterface.TouchScreenOwner;
            
            // The handler wiring must come after every child view model is created. The properties
            // it reads pass straight through to those children and would throw
            // NullReferenceException while a child is still null.
            vSetFatChannelSwitchHandler();
            vSetFatChannelEncoderControlHandler();
            vSetFaderPageHandler();
            vSetFaderFollowSwitchCtrlhandler();
            vSetMuteGroupSwitchHandler();
            vSetGlobalSwitchHandler();
            vSetFaderSectionControlHandler();
            vSetControlSectionHandler();
            vSetAltSwitchHandler();
            vSetClearGroupSwitchHandler();
            vSetMasterGroupSwitchhandler();   
            // This runs last because the create call reads
            // CVirtualConsoleInterface.TouchPanel.Handle, which is assigned above. It also relies
            // on IsConsoleInvoked having just been set to false.
            vCreateVirtualConsole(CVirtualConsoleInterface.IStartComms);
        }
    
    #region Data Property Handlers
        /// <summary>
        /// Subscriptions use +=, so calling this again would subscribe the handlers a second time
        /// and each event would run them twice. The same holds for every vSet...Handler method.
        /// </summary>
        private void vSetMasterGroupSwitchhandler()
        {
            /* Register for the slider drag event and single click event for Master Channel Mic and Monitor Sel slider */
            FaderChannelLR.RaiseSliderEvent += new EventHandler(m_cMasterGrpCntrl.Handle.OnFaderSliderPressEvent);
            FaderChannelLR.RaiseSliderDragEvent += new EventHandler(m_cMasterGrpCntrl.Handle.OnFaderSliderDragEvent);
            FaderMONOSEL.RaiseSliderEvent += new EventHandler(m_cMasterGrpCntrl.Handle.OnFaderSliderPressEvent);
            FaderMONOSEL.RaiseSliderDragEvent += new EventHandler(m_cMasterGrpCntrl.Handle.OnFaderSliderDragEvent);

            /* Register for the Switch LR and Switch MONO Sel sections Button change Event*/
            LRChannelONSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cMasterGrpCntrl.Handle.OnMouseBtnEvent);
            LRChannelSELSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cMasterGrpCntrl.Handle.OnMouseBtnEvent);
            MONOChannelONSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cMasterGrpCntrl.Handle.OnMouseBtnEvent);
            MONOChannelSELSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cMasterGrpCntrl.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// Each fader strip gets its encoder, ON, SEL, SOLO and slider handlers from the fader
        /// section.
        /// </summary>
        private void vSetFaderSectionControlHandler()
        {
            // Only the strips already in FaderList when this runs are wired; a strip added later
            // gets no handlers.
            foreach (CFaderStripViewModel faderStrip in FaderList)
            {
                /* Enable encoder switches */
                faderStrip.ChannelFaderRotary.RaiseRotaryEncoderEvent += new EventHandler(m_cFaderSection.Handle.OnEncoderMoveEvent);

                /* Register for the ON, SEL, PFL and fader slider drag event */
                faderStrip.ChannelFaderON.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderSection.Handle.OnMouseBtnEvent);
                faderStrip.ChannelFaderSEL.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderSection.Handle.OnMouseBtnEvent);
                faderStrip.ChannelFaderSOLO.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderSection.Handle.OnMouseBtnEvent);
                faderStrip.ChannelFader.RaiseSliderEvent += new EventHandler(m_cFaderSection.Handle.OnFaderSliderPressEvent);
                faderStrip.ChannelFader.RaiseSliderDragEvent += new EventHandler(m_cFaderSection.Handle.OnFaderSliderDragEvent);
            }
        }  

        /// <summary>
        /// Every fat channel switch shares the fat section's single mouse-button handler.
        /// </summary>
        private void vSetFatChannelSwitchHandler()
        {
            /* Register for "ON" button click Event */
            IN48VBtn.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            INPhaseBtn.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            HPFSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            GATE.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            COMP.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            Equalizer.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            OutLR.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);
            OutMONO.RaiseOnMouseButtonEvnt += new EventHandler(m_cFatSectControls.Handle.OnMouseBtnEvent);

            // Fat section property changes are forwarded so bindings to the pass-through image
            // properties here pick them up.
            m_cFatSectControls.PropertyChanged += Child_OnPropertyChanged;
        }

        /// <summary>
        /// One handler on the fat section serves every encoder listed here.
        /// </summary>
        private void vSetFatChannelEncoderControlHandler()
        {
            /* Register for the corresponding "ROTARY ENCODER" Events */
            GAINEncoder.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            HPFRotaryEncoder.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            
            GateAttack.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            GateRelease.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            GateDepth.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            GateThreshHold.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            GateSCLPF.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            GateSCHPF.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            
            CompAttack.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            CompRelease.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            CompGain.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            CompThreshold.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            CompRatio.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);

            EQHFGain.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQHiMidGain.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQLoMidGain.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQLFGain.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQHFFreq.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQHiMidFreq.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQLoMidFreq.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQLFFreq.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQHiMidQ.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EQLoMidQ.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);

            OutDelay.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            OutPAN.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EqualiserHFQ.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
            EqualiserLFQ.RaiseRotaryEncoderEvent += new EventHandler(m_cFatSectControls.Handle.OnEncoderMoveEvent);
        }
        
        /// <summary>
        /// This covers the six fader layer switches, all sent to the fader page view model.
        /// </summary>
        private void vSetFaderPageHandler()
        {
            FadersInAButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
            FadersInBButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
            FadersBusButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
            FadersMtxButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
            FadersGeqLoButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
            FadersGeqHiButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderControls.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// This covers 22 follow switches in total: 14 bus, 4 matrix and 4 FX, all sharing one
        /// handler.
        /// </summary>
        private void vSetFaderFollowSwitchCtrlhandler()
        {
            FollowButtonBus1.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus2.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus3.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus4.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus5.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus6.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus7.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus8.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus9.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus10.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus11.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus12.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus13.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonBus14.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonMtx1.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonMtx2.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);      
          
            FollowButtonMtx3.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);
            
            FollowButtonMtx4.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonFx1.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonFx2.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);
            
            FollowButtonFx3.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);

            FollowButtonFx4.RaiseOnMouseButtonEvnt += new EventHandler(m_cFaderFollowControls.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// This covers the mute and VCA setup switches plus mute groups 1 to 8, all sharing one
        /// handler.
        /// </summary>
        private void vSetMuteGroupSwitchHandler()
        {
            MuteSetupButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);
            VCASetupButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute1Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute2Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute3Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute4Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute5Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute6Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute7Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);

            Mute8Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cMuteGroupBtns.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// Both clear switches share the clear group's handler.
        /// </summary>
        private void vSetClearGroupSwitchHandler()
        {
            ClearButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cClrGrpBtns.Handle.OnMouseBtnEvent);
            SoloClrButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cClrGrpBtns.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// The three global switches share one handler.
        /// </summary>
        private void vSetGlobalSwitchHandler()
        {
            GainSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cGlobalGroupBtns.Handle.OnMouseBtnEvent);

            FiltSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cGlobalGroupBtns.Handle.OnMouseBtnEvent);

            PanSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cGlobalGroupBtns.Handle.OnMouseBtnEvent);
        }

        /// <summary>
        /// The alt switch is the only control here; it uses the alt switch view model's handler.
        /// </summary>
        private void vSetAltSwitchHandler()
        {
            AltSwitch.RaiseOnMouseButtonEvnt += new EventHandler(m_cAltSwitch.Handle.OnMouseBtnEvent);
        }

        private void vSetControlSectionHandler()
        {
        }
        #endregion Data Property Handlers

        #region Member Functions
       
        /// <summary>
        /// Create Virtual msr console instance
        /// </summary>
        /// <param name="iStartComm"></param>
        private void vCreateVirtualConsole(IStartComm iStartComm)
        {
            try
            {
                // The flag makes creation happen at most once. Only a CStartCommPerformer creates
                // the instance; any other IStartComm leaves the flag false and the ribbon
                // unchanged.
                if (false == CVirtualConsoleInterface.IsConsoleInvoked)
                {
                    // If the communication interface is the Performer comm object
                    if(iStartComm is CStartCommPerformer)
                    {
                        //Create Performer console instance
                        m_uResult = iStartComm.CreateVirtualConsoleInstance(ref m_hConsoleInstance, (int)CVirtualConsoleInterface.eConsoleType,
                                                                                    CVirtualConsoleInterface.TouchPanel.Handle);
                        // The flag is set only after the create call returns without throwing. If
                        // the call throws, the flag stays false and the ribbon is not enabled.
                        CVirtualConsoleInterface.IsConsoleInvoked = true;
                        // Enable "Preference" menu
                        CVirtualConsoleInterface.MainWindow.IsRibbonWindowEnabled = CVirtualConsoleInterface.IsConsoleInvoked;
                    }
                }
               
            }
            catch (Exception exMain)
            {
                // Exceptions are reported, not rethrown, so the constructor carries on even when
                // console creation fails.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }

        /// <summary>
        /// Load the button, glow and fader colours and images from the application resources
        /// </summary>
        private void vConfigureColorProperty()
        {
            try
            {
                // FindResource throws when a key is missing, and a cast throws when the resource
                // has another type. Either way, the assignments after the failing line are skipped
                // and the error is only reported.
                ControlColorProperty.m_dseGlo_GREEN = (DropShadowEffect)Application.Current.FindResource("glo_GREEN");
                ControlColorProperty.m_dseGlo_BLUE = (DropShadowEffect)Application.Current.FindResource("glo_BLUE");
                ControlColorProperty.m_dseGlo_OFF = (DropShadowEffect)Application.Current.FindResource("glo_OFF");
                ControlColorProperty.m_dseGlo_ORANGE = (DropShadowEffect)Application.Current.FindResource("glo_ORANGE");
                ControlColorProperty.m_dseGlo_PURPLE = (DropShadowEffect)Application.Current.FindResource("glo_PURPLE");
                ControlColorProperty.m_dseGlo_RED = (DropShadowEffect)Application.Current.FindResource("glo_RED");
                ControlColorProperty.m_dseGlo_WHITE = (DropShadowEffect)Application.Current.FindResource("glo_WHITE");
                ControlColorProperty.m_dseGlo_YELLOW = (DropShadowEffect)Application.Current.FindResource("glo_YELLOW");

                ControlColorProperty.m_scbColor_BLUE = (SolidColorBrush)Application.Current.FindResource("btn_BLUE");
                ControlColorProperty.m_scbColor_GREEN = (SolidColorBrush)Application.Current.FindResource("btn_GREEN");
                ControlColorProperty.m_scbColor_OFF = (SolidColorBrush)Application.Current.FindResource("btn_OFF");
                ControlColorProperty.m_scbColor_ORANGE = (SolidColorBrush)Application.Current.FindResource("btn_ORANGE");
                ControlColorProperty.m_scbColor_PURPLE = (SolidColorBrush)Application.Current.FindResource("btn_PURPLE");
                ControlColorProperty.m_scbColor_RED = (SolidColorBrush)Application.Current.FindResource("btn_RED");
                ControlColorProperty.m_scbColor_WHITE = (SolidColorBrush)Application.Current.FindResource("btn_WHITE");
                ControlColorProperty.m_scbColor_YELLOW = (SolidColorBrush)Application.Current.FindResource("btn_YELLOW");

                ControlColorProperty.m_scColor_litOFF = (SolidColorBrush)Application.Current.FindResource("lit_OFF");
                ControlColorProperty.m_scColor_litORANGE = (SolidColorBrush)Application.Current.FindResource("lit_ORANGE");

                ControlColorProperty.m_dbfad_OFF = (DrawingBrush)Application.Current.FindResource("fad_OFF");
                ControlColorProperty.m_dbfad_BLUE = (DrawingBrush)Application.Current.FindResource("fad_BLUE");
                ControlColorProperty.m_dbfad_RED = (DrawingBrush)Application.Current.FindResource("fad_RED");
                ControlColorProperty.m_dbfad_GREEN = (DrawingBrush)Application.Current.FindResource("fad_GREEN");
                ControlColorProperty.m_dbfad_YELLOW = (DrawingBrush)Application.Current.FindResource("fad_YELLOW");
                ControlColorProperty.m_dbfad_ORANGE = (DrawingBrush)Application.Current.FindResource("fad_ORANGE");
                ControlColorProperty.m_dbfad_PURPLE = (DrawingBrush)Application.Current.FindResource("fad_PURPLE");
                ControlColorProperty.m_dbfad_CYAN = (DrawingBrush)Application.Current.FindResource("fad_CYAN");
                ControlColorProperty.m_dbfad_WHITE = (DrawingBrush)Application.Current.FindResource("fad_WHITE");

                ControlColorProperty.m_stfad_style = (Style)Application.Current.FindResource("FaderSlider");

                // These are pack URIs relative to the VirtualPerformer assembly, so the images
                // must be built into that assembly as resources.
                ControlColorProperty.m_uriLight = new Uri("/VirtualPerformer;component/Images/SiCx_fader_meters_light.png", UriKind.Relative);
                ControlColorProperty.m_uriDark = new Uri("/VirtualPerformer;component/Images/SiCx_fader_meters_dark.png", UriKind.Relative);

                // UriSource may only be set between BeginInit and EndInit, and EndInit needs a
                // source already set.
                ControlColorProperty.m_imgFaderCap = new BitmapImage();
                ControlColorProperty.m_imgFaderCap.BeginInit();
                ControlColorProperty.m_imgFaderCap.UriSource = new Uri("/VirtualPerformer;component/Images/FaderCap.png", UriKind.Relative);
                ControlColorProperty.m_imgFaderCap.EndInit();

                // This fills a style kept in the IO module's shared data, not in
                // ControlColorProperty.
                CIOModuleCommonData.m_StageBoxBtnStyle = (Style)Application.Current.FindResource("SiButtonRect");
            }
            catch (Exception exMain)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }

        /// <summary>
        /// Load the LCD display channel colours
        /// </summary>
        private void vConfigureLCDDispColorProperty()
        {
            try
            {
                CLCDColorProperty.m_scbCol_LCD_BLACK = (SolidColorBrush)Application.Current.FindResource("col_BLACK");
                CLCDColorProperty.m_scbCol_LCD_RED = (SolidColorBrush)Application.Current.FindResource("col_RED");
                CLCDColorProperty.m_scbCol_LCD_ORANGE = (SolidColorBrush)Application.Current.FindResource("col_ORANGE");
                // Some LCD colours are built in code rather than taken from the application
                // resources; only the ones read through FindResource depend on resource keys.
                CLCDColorProperty.m_scbCol_LCD_YELLOW = new SolidColorBrush(Color.FromRgb(205, 173, 0));
                CLCDColorProperty.m_scbCol_LCD_GREEN = (SolidColorBrush)Application.Current.FindResource("col_GREEN");
                CLCDColorProperty.m_scbCol_LCD_WHITE = new SolidColorBrush(Colors.Silver);
                CLCDColorProperty.m_scbCol_LCD_BLUE = (SolidColorBrush)Application.Current.FindResource("col_BLUE");
                CLCDColorProperty.m_scbCol_LCD_MAGENTA = (SolidColorBrush)Application.Current.FindResource("col_PURPLE");
                CLCDColorProperty.m_scbCol_LCD_CYAN = (SolidColorBrush)Application.Current.FindResource("col_CYAN");
                CLCDColorProperty.m_scbCol_LCD_OFF = (SolidColorBrush)Application.Current.FindResource("col_OFF");

                // These STR brushes are all created in code, so no resource key is needed for
                // them.
                CLCDColorProperty.m_scbSTR_LCD_RED = new SolidColorBrush(Colors.DarkRed);
                CLCDColorProperty.m_scbSTR_LCD_ORANGE = new SolidColorBrush(Colors.Gold);
                CLCDColorProperty.m_scbSTR_LCD_YELLOW = new SolidColorBrush(Colors.LightYellow);
                CLCDColorProperty.m_scbSTR_LCD_GREEN = new SolidColorBrush(Color.FromRgb(127, 255, 0));
                CLCDColorProperty.m_scbSTR_LCD_WHITE = new SolidColorBrush(Color.FromRgb(51, 51, 51));
                CLCDColorProperty.m_scbSTR_LCD_CYAN = new SolidColorBrush(Color.FromRgb(0, 191, 255));
                CLCDColorProperty.m_scbSTR_LCD_BLUE = new SolidColorBrush(Color.FromRgb(99, 184, 255));
                CLCDColorProperty.m_scbSTR_LCD_MAGENTA = new SolidColorBrush(Color.FromRgb(247, 129, 243));
            }
            catch (Exception exMain)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }
        #endregion Member Functions

        #region Event Handlers

        /// <summary>
        /// Provide Keydown event handler
        /// </summary>
        /// <param name="sender"></param>
        public void vOnKeyDown(object sender)
        {
            // Only LeftShift sets the flag, and sender is not read.
            if(Keyboard.IsKeyDown(Key.LeftShift))
            {
                // set IsShiftKeyPressed property to true
                CButtonViewModel.IsShiftKeyPressed = true;
            }
        }

        /// <summary>
        /// Provide Get property changed information for a two shift button combination
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void vOnKeyUp(Object sender, KeyEventArgs e)
        {
            // Only the release of LeftShift acts here. The shift flag is cleared before the held
            // button is sent, so the value passed to SendHardwareEvent is 0. A ButtonHeldID of -1
            // means no button is held. sender is cast to FrameworkElement, and a failed cast lands
            // in the catch below.
            try
            {
                // If Shift key is released
                if (Key.LeftShift == e.Key)
                {
                    // Set the property
                    CButtonViewModel.IsShiftKeyPressed = false;
                    // If the button that is held is NOT a shift button
                    if ((-1 != CButtonViewModel.ButtonHeldID))
                    {
                        // Send the data to the DLL
                        CVirtualConsoleInterface.IStartComms.SendHardwareEvent(CButtonViewModel.ButtonHeldID, (CButtonViewModel.IsShiftKeyPressed) ? 1 : 0);
                        // The held id is reset so the same button is sent only once per shift
                        // release.
                        CButtonViewModel.ButtonHeldID = -1;
                    }


                    // If the element has lost focus on key up event, make the element sink/disable
                    if (((FrameworkElement)sender).IsMouseCaptured)
                    {
                        ((FrameworkElement)sender).ReleaseMouseCapture();
                    }
                }
            }
            catch (Exception exMain)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }

        public void vOnLoaded(Object view)
        {
            // The view passed in must be a CMainFormPerfView; any other type throws
            // InvalidCastException here.
            CMainFormPerfView form = (CMainFormPerfView)view;
            // m_scrollviewer stays null until this runs. A scroll call made before the view has
            // loaded throws NullReferenceException, which the scroll methods catch and report.
            m_scrollviewer = form.faderscrollviewer;
        }

        /// <summary>
        /// Scroll right based on the console type.
        /// </summary>
        public void ScrollFaderSectionRight()
        {
            try
            {
                // Only Performer 2 and Performer 3 scroll. Every other console type, including
                // Performer 1, ignores the call.
                switch (CVirtualConsoleInterface.eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_2: 
                        // Performer 2 jumps straight to the end of the bank.
                        m_scrollviewer.ScrollToRightEnd();
                        break;
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_3: 
                        // Performer 3 moves by a fixed 50 LineRight steps per call, so the
                        // distance depends on the ScrollViewer's line size and not on the content
                        // width.
                        for (Int32 i = 0; i < 50; i++ )
                        { m_scrollviewer.LineRight(); }
                        break;
                    default: break;
                }
            }
            catch (Exception exMain)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }

        /// <summary>
        /// Scroll left based on the console type.
        /// </summary>
        public void ScrollFaderSectionLeft()
        {
            try
            {
                switch (CVirtualConsoleInterface.eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_2: 
                        m_scrollviewer.ScrollToLeftEnd(); 
                        break;
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_3:
                        // This mirrors the right scroll: 50 LineLeft steps per call on Performer
                        // 3.
                        for (Int32 i = 0; i < 50; i++ )
                        { m_scrollviewer.LineLeft(); }
                        break;
                    default: break;
                }
            }
            catch (Exception exMain)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exMain);
            }
        }

        /// <summary>
        /// Provide about window handler
        /// </summary>
        public void vShowAboutWindow()
        {
           // The null checks only matter if construction stopped before these view models were
           // assigned.
           if(null != m_cAboutWindowViewModel)
           {
               m_cAboutWindowViewModel.vOpenAboutTab();
           }
        }

        /// <summary>
        /// Provide documentation window handler
        /// </summary>
        public void vShowDocumentationWindow()
        {
           if(null != m_cDocumentationViewModel)
           {
               m_cDocumentationViewModel.vShowDocumentationTab();
           }
        }

        #endregion
        #region ISiConsole Methods

        /// <summary>
        /// Update performer form elements
        /// </summary>
        /// <param name="nData">Data to update</param>
        /// <param name="nIndex">Element to update</param>
        public void vUpdatePerformerFormElement(Int32 nData, Int32 nIndex)
        {
            // Text updates use the string overload below instead of this routing.
            EPerformerResponseID eResponsesId;    

            // (nIndex == nResponseId)
            eResponsesId = (EPerformerResponseID)nIndex;

            // nIndex is treated directly as a response id. Both the control id and the control
            // type come from the interop tables for that same response, so the two lookups must
            // agree for a response to reach the right child.
            EPerformerControlID eControlId = CVirtualConsoleInterface.PerformerInterop.GetControlId(eResponsesId);
            EControlType        eControlType = CVirtualConsoleInterface.PerformerInterop.GetControlType(eResponsesId); 

            // User has pressed a switch
            switch (eControlType)
            {
                // Each case hands the update to the child view model that owns that control.
                // Control types not listed fall to default and are dropped without effect.
                case EControlType.E_CONTROL_TYPE_TOUCHSCREEN_SWITCH:
                    m_cTouchScreen.vUpdateTouchScreenControls((Int32)eControlId, nData);
                    break;               
                
                case EControlType.E_CONTROL_TYPE_SWITCH:
                    // A switch-type response with no control id behind it is an LED, not a
                    // pressable switch, so it goes to the LED routing instead of vUpdateSwitch.
                    if (EPerformerControlID.E_PERFORMER_CONTROL_INVALID == eControlId)
                    {
                        // Convert.ToByte throws OverflowException when nData is below 0 or above
                        // 255. Nothing in this method catches it, so it reaches the caller of
                        // vUpdatePerformerFormElement.
                        vUpdateLEDControls(Convert.ToByte(nData), eResponsesId);
                    }
                    else
                    {
                        /* Take action based on the Control Id = KNOB or SWITCH ON tbl*/
                        vUpdateSwitch(eControlId, nData); 
                    }
                    break;
                
                case EControlType.E_CONTROL_TYPE_ENCODER:
                    vUpdateEncoder(eControlId, nData);
                    break;

                case EControlType.E_CONTROL_TYPE_FOLLOW_FADER_SWITCH:
                    m_cFaderFollowControls.vUpdateFollowFaderSwitch((Int32)eControlId, nData);
                    break;

                case EControlType.E_CONTROL_TYPE_GLOBAL_SWITCH:
                    m_cGlobalGroupBtns.vUpdateGlobalSwitch((Int32)eControlId, nData);
                    break;

                case EControlType.E_CONTROL_TYPE_FADER_SWITCH_SLIDER:
                    // The master group gets the first chance at the slider update.
                    // bUpdateFaderSlider returning false is what sends the value on to the fader
                    // section, so both must agree on which ids belong to the master.
                    if (!m_cMasterGrpCntrl.bUpdateFaderSlider((Int32)eControlId, nData))
                    {
                        m_cFaderSection.vUpdateFaderSlider((Int32)eControlId, nData);
                    }
                    break;
           
                case EControlType.E_CONTROL_TYPE_FADER:
                    vUpdateFaderElement((Int32)eResponsesId, nData);
                    break;

                case EControlType.E_CONTROL_TYPE_FADER_LED_CONTROL:
                    vUpdateFaderLEDControl(eResponsesId, nData);
                    break;

                 default:
                    break;
            }
        }

        /// <summary>
        /// Method to handle the logic of different values being recived when updating  control.
        /// </summary>
        /// <param name="eControlId"></param>
        /// <param name="nData"></param>
        private void vUpdateSwitch(EPerformerControlID eControlId, Int32 nData)
        {
            // Routing relies on the order of EPerformerControlID. Each block is a contiguous range
            // of ids, and the first range that matches wins. Adding an id inside a range sends it
            // to that range's child, and an id outside every range is ignored. Like SEL and SOLO,
            // the ON range starts at the first strip.
            if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_FIRST <= eControlId) &&
                (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_SOLO_GROUP >= eControlId))
            {
                /* Master Channel Gup On Response */
                if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_LR == eControlId) ||
                        (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_MONO == eControlId))
                {
                    // Inside the ON range, LR and MONO belong to the master group and every other
                    // ON id goes to the fader section. The control section is passed along so the
                    // callee can update it as well.
                    m_cMasterGrpCntrl.vUpdateMasterChannelSwitch((Int32)eControlId, nData, m_cControlSection);
                }
                else
                {
                    m_cFaderSection.vUpdateSwitchOnControls((Int32)eControlId, nData, m_cControlSection);
                }
            }
            /* Control responses from the Input Fader Sections NOT FAT channel */
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_1 <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_SOLO_GROUP >= eControlId))
            {

                /* Master Channel Gup On Response */
                if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_LR == eControlId) ||
                        (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_MONO == eControlId))
                {
                    // The SEL range is split the same way: LR and MONO go to the master group, and
                    // the rest go to the fader section.
                    m_cMasterGrpCntrl.vUpdateMasterChannelSwitch((Int32)eControlId, nData, m_cControlSection);
                }
                else
                {
                    m_cFaderSection.vUpdateSwitchSelControls((Int32)eControlId, nData, m_cControlSection);
                }
            }
            /* Control responses from the Input Fader Sections NOT FAT channel */
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_1 <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_SOLO_GROUP >= eControlId))
            {
                m_cFaderSection.vUpdateSwitchSoloControls((Int32)eControlId, nData, m_cControlSection);
            }
            /* control responses from the FAT Section Only */
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_48V <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_OUT_MONO >= eControlId))
            {
                m_cFatSectControls.vUpdateSwitchControls((Int32)eControlId, nData);
            }
            /* Control responses from the fader layer switches */
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FADERS_1_4 <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FADERS_MIX_MATRIX >= eControlId))
            {
                m_cFaderControls.vUpdateFaderLayerSwitch((Int32)eControlId, nData);
            }
            else if (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ALT_FUNCTION == eControlId)
            {
                m_cAltSwitch.vUpdateAltSwitch((Int32)eControlId, nData);
            }
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR_SOLO == eControlId) ||
                    (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR == eControlId))
            {
                m_cClrGrpBtns.vUpdateClearGrpSwitch((Int32)eControlId, nData);
            }
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_MASTER <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_GROUP_8 >= eControlId))
            {
                m_cMuteGroupBtns.vUpdateMuteGroupSwitch((Int32)eControlId, nData);
            }
        }
        
        /// <summary>
        /// Method to handle the logic of different values being recived when updating encoder
        /// </summary>
        /// <param name="eControlId"></param>
        /// <param name="nData"></param>
        private void vUpdateEncoder(EPerformerControlID eControlId, Int32 nData)
        {
            // Encoder ids outside both ranges are dropped without any update.
            if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_FAT_IN_GAIN <= eControlId) && 
                (EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_FAT_OUT_X1 >= eControlId))
            {
                m_cFatSectControls.vUpdateEncoder((Int32)eControlId, nData);
            }
            else if ((EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_1 <= eControlId) &&
                     (EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_SOLO_GROUP >= eControlId))
            {
                m_cFaderSection.vUpdateEncoder((Int32)eControlId, nData);
            }

        }

        private void vUpdateFaderElement(Int32 nResponseID, Int32 nData)
        {
            // The index starts at 63 for E_PERFORMER_RESPONSE_FADER_1_GLOW and goes up by one per
            // response id. FADER_1_GLOW gives 63, and the id three past it gives 66. This only
            // holds while the fader glow responses stay contiguous in EPerformerResponseID, with
            // FADER_1_GLOW first.
            Int32 nIndex = (Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_FIRST + 
                                (nResponseID - 
                                (Int32)EPerformerResponseID.E_PERFORMER_RESPONSE_FADER_1_GLOW);

            // The master group is tried first. The fader section only sees the index when
            // bUpdateMasterChannelFader returns false, so any index the master claims never
            // reaches the fader strips.
            if (!(m_cMasterGrpCntrl.bUpdateMasterChannelFader(nIndex, nData)))
            {
                m_cFaderSection.vUpdateFaderGlow(nIndex, nData); 
            }
        }

        private void vUpdateFaderLEDControl(EPerformerResponseID eResponseId, Int32 nData)
        {
            if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_1_CENTER <= eResponseId) && 
               (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_SOLO_GROUP_CENTER >= eResponseId))
            {
                // This uses the same base of 63 as vUpdateFaderElement.
                // E_PERFORMER_RESPONSE_LED_ENCODER_1_CENTER gives 63, and the next centre LED id
                // gives 64.
                Int32 nIndex = (Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_FIRST + ((Int32)eResponseId - (Int32)EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_1_CENTER);
                m_cFaderSection.vUpdateEncoderCentreLED(nIndex, nData);
            }
            else if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_1 <= eResponseId) &&
                                     (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_60 >= eResponseId))
            {
                // This branch passes the response id through unchanged, not offset like the
                // centre-LED branch above. vUpdateLCDDispChannelColor therefore receives ids from
                // LED_CHANNEL_COLOR_BAR_LCD_1 to LED_CHANNEL_COLOR_BAR_LCD_60.
                m_cFaderSection.vUpdateLCDDispChannelColor((Int32)eResponseId, nData);
            }
        }

        /// <summary>
        /// Updates LED circuitry for Fat Channel Encoders and Shelf LED's
        /// </summary>
        /// <param name="nData"></param>
        /// <param name="eResponseId"></param>
        private void vUpdateLEDControls(byte nData, EPerformerResponseID eResponseId)
        {
            // The checks run in order, and an id matching none of them changes nothing. The EQ
            // centre-LED and SIP..AFL tests are ranges, so they depend on the order of
            // EPerformerResponseID.
            if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_HF_SHELF == eResponseId) ||
                (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_LF_SHELF == eResponseId))
            {
                m_cFatSectControls.vUpdateShelfImage(eResponseId, nData); 
            }
            else if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_EQ_HF_FREQ_ON <= eResponseId) &&
                (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_EQ_LF_FREQ_ON >= eResponseId))
            {
                m_cFatSectControls.vUpdateEncoderCentreLED(eResponseId, nData);
            }
            else if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_ISO == eResponseId) ||
                    (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_LCR == eResponseId))
            {
                m_cFatSectControls.vUpdateLCR_ISO(eResponseId, nData);
            }
            else if (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_IN_STE == eResponseId)
            {
                m_cFatSectControls.vUpdateSTEIndicator(nData);
            }
            else if ((EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SIP <= eResponseId) &&
                    (EPerformerResponseID.E_PERFORMER_RESPONSE_LED_AFL >= eResponseId))
            {
                m_cSOLOIndicator.vUpdateScreenIndicators(eResponseId, nData);
            }
        }

        public void vUpdatePerformerFormElement(String strData, Int32 nIndex)
        {
            // nIndex is passed straight through as the channel index, with no offset applied,
            // unlike the numeric responses.
            m_cFaderSection.vUpdateLCDInputChannelName(nIndex, strData);
        }

        #endregion

        #region CaptureState
        /// <summary>
        /// Method to capture the state of ON switches
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        private SolidColorBrush GetONSwitchLed(Int32 nControlID)
        {
            // OFF is used only until one of the two branches below sets the brush.
            SolidColorBrush scbColorOnSwitch = ControlColorProperty.m_scbColor_OFF;
            // LR and MONO switches are read from the master group and all others from the fader
            // section. GetSELSwitchLed below splits the same way.
            if (CVerifyVTHResultData.Instance.CheckControlIsLRMono(nControlID))
            {
                scbColorOnSwitch = m_cMasterGrpCntrl.GetSwitchLed(nControlID);
            }
            else
            {
                scbColorOnSwitch = m_cFaderSection.GetONSwitchLed(nControlID);
            }
            return scbColorOnSwitch;
        }
        /// <summary>
        /// Method to capture the state of SEL switches
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        private SolidColorBrush GetSELSwitchLed(Int32 nControlID)
        {
            SolidColorBrush scbColorOnSwitch = ControlColorProperty.m_scbColor_OFF;
            if (CVerifyVTHResultData.Instance.CheckControlIsLRMono(nControlID))
            {
                scbColorOnSwitch = m_cMasterGrpCntrl.GetSwitchLed(nControlID);
            }
            else
            {
                scbColorOnSwitch = m_cFaderSection.GetSELSwitchLed(nControlID);
            }
            return scbColorOnSwitch;
        }

        /// <summary>
        /// Method to capture the state of FaderSwitches
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        private SolidColorBrush GetSwitchLed(Int32 nControlID)
        {
            SolidColorBrush scbColorOnSwitch = ControlColorProperty.m_scbColor_OFF;
            // Sections not listed leave the OFF brush, so the caller sees them as off.
            switch (CVerifyVTHResultData.Instance.GetSwitchSection(nControlID))
            {
                case EControlSection.E_CONTROL_ON_SWITCH:
                    scbColorOnSwitch =  GetONSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_SEL_SWITCH:
                    scbColorOnSwitch =  GetSELSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_SOLO_SWITCH:
                    scbColorOnSwitch =  m_cFaderSection.GetSOLOSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_FAT_SWITCH:
                    scbColorOnSwitch = m_cFatSectControls.GetFatSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_LAYER_SWITCH:
                    scbColorOnSwitch = m_cFaderControls.GetFaderLayerSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_ALT_SWITCH:
                    scbColorOnSwitch = m_cAltSwitch.GetAltSwitchLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_CLEAR_SWITCH:
                    scbColorOnSwitch = m_cClrGrpBtns.GetClearGrpSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_MUTE_SWITCH:
                    scbColorOnSwitch = m_cMuteGroupBtns.GetMuteGroupSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_FOLLOW_SWITCH:
                    scbColorOnSwitch = m_cFaderFollowControls.GetFaderFollowSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_GLOBAL_SWITCH:
                    scbColorOnSwitch = m_cGlobalGroupBtns.GetGlobalSwitchesLed(nControlID);
                    break;
                case EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH:
                    scbColorOnSwitch = m_cTouchScreen.GetTouchScreenSwitchesLed(nControlID);     
                    break;
            }
            return scbColorOnSwitch;
        }
        
        /// <summary>
        /// Method to capture the state of Display
        /// </summary>
        /// <param name="nResponseID"></param>
        /// <returns></returns>
        private SolidColorBrush GetDisplayLed(Int32 nResponseID)
        {
            // Display LEDs are read only from the SOLO indicator view model.
            return m_cSOLOIndicator.GetLedStatus(nResponseID);
        }

        /// <summary>
        /// Method to capture the state of LED from VirtualViewModel
        /// </summary>
        /// <param name="DictLEDStatus"></param>
        private void vCaptureLEDStatus(Dictionary<Int32, String> DictLEDStatus)
        {
            // Every child writes into the same dictionary supplied by the caller.
            m_cMasterGrpCntrl.vCaptureLedStatus(DictLEDStatus);
            m_cFaderSection.vCaptureLedStatus(DictLEDStatus);
            m_cFatSectControls.vCaptureLedStatus(DictLEDStatus);
            m_cFaderControls.vCaptureLedStatus(DictLEDStatus);
            m_cAltSwitch.vCaptureLedStatus(DictLEDStatus);
            m_cClrGrpBtns.vCaptureLedStatus(DictLEDStatus);
            m_cMuteGroupBtns.vCaptureLedStatus(DictLEDStatus);
            m_cFaderFollowControls.vCaptureLedStatus(DictLEDStatus);
            m_cGlobalGroupBtns.vCaptureLedStatus(DictLEDStatus);
            m_cTouchScreen.vCaptureLedStatus(DictLEDStatus);
        }

        /// <summary>
        /// Method to capture the state of all faders
        /// </summary>
        /// <param name="DictFaderStatus"></param>
        private void vCaptureFaderStatus(Dictionary<Int32, Int32> DictFaderStatus)
        {
            // Only the master group and the fader section have faders, so only they are asked.
            m_cMasterGrpCntrl.vCaptureFaderStatus(DictFaderStatus);
            m_cFaderSection.vCaptureFaderStatus(DictFaderStatus);
        }

        /// <summary>
        /// Method to capture the status of all faders glow
        /// </summary>
        /// <param name="DictFaderGlowStatus"></param>
        private void vCaptureFaderGlowStatus(Dictionary<Int32, String> DictFaderGlowStatus)
        {
            m_cMasterGrpCntrl.vCaptureFaderGlowStatus(DictFaderGlowStatus);
            m_cFaderSection.vCaptureFaderGlowStatus(DictFaderGlowStatus);
        }

        /// <summary>
        /// Method to capture the status of all encoder segments
        /// </summary>
        /// <param name="DictEncoderStatus"></param>
        private void vCaptureEncoderSegmentStatus(Dictionary<Int32, Int32[]> DictEncoderStatus)
        {
            // Encoder segments exist only in the fader section and the fat channel.
            m_cFaderSection.vCaptureEncoderSegmentStatus(DictEncoderStatus);
            m_cFatSectControls.vCaptureEncoderSegmentStatus(DictEncoderStatus);
        }
        #endregion

        #region VerifyState
        /// <summary>
        ///  Method to verify the fader glow color
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="strExpectedFaderColor"></param>
        /// <param name="strActualFaderColor"></param>
        /// <returns></returns>
        public bool VerifyFaderGlow(Int32 nControlID, String strExpectedFaderColor, String strActualFaderColor)
        {
            // The OFF brush is used until the switch below picks the brush to read.
            Boolean bStatus = false;
            DrawingBrush dbColorFader = ControlColorProperty.m_dbfad_OFF;
            switch ((EPerformerControlID)nControlID)
            {
                case EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_LR:
                case EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_MONO:
                    dbColorFader = m_cMasterGrpCntrl.GetFaderGlow(nControlID);
                    break;
                default:
                    dbColorFader = m_cFaderSection.GetFaderGlow(nControlID);
                    break;
            }
            // Only LR and MONO read their glow from the master group. Every other id, valid or
            // not, goes to the fader section.
            bStatus = CVerifyVTHResultData.Instance.VerifyColorData(strExpectedFaderColor, dbColorFader);
            strActualFaderColor = StringColorData.GetColorString(dbColorFader);
            return bStatus;
        }

        /// <summary>
        ///  Method to verify the fader Value
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nExpectedFaderValue"></param>
        /// <param name="strActualFaderSlideVal"></param>
        /// <returns></returns>
        public bool VerifyFaderValue(Int32 nControlID, Int32 nExpectedFaderValue, String strActualFaderSlideVal)
        {
            // The fader value starts at zero until the switch below reads the real one.
            bool bStatus = false;
            Int32 nFaderValue = 0;
            switch((EPerformerControlID)nControlID)
            {
                case EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_LR:
                case EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_MONO:
                    nFaderValue = m_cMasterGrpCntrl.GetFaderValue(nControlID);
                    break;
                default:
                    nFaderValue = m_cFaderSection.GetFaderValue(nControlID);
                    break;
            }
            // This is an exact integer match; there is no tolerance between the expected and
            // actual fader positions.
            bStatus = (nExpectedFaderValue == nFaderValue);
            strActualFaderSlideVal = nFaderValue.ToString();
            return bStatus;
        }

        /// <summary>
        /// Method to verify the state of Encoder Segment.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="bLEDStatus"></param>
        /// <param name="nEncoderSegment"></param>
        /// <returns></returns>
        public bool GetEncoderSegment(Int32 nControlID, Boolean bLEDStatus, Int32 nEncoderSegment)
        {
            // Both flags start false, so an id in neither encoder range returns false.
            Boolean bStatus = false;
            Boolean bEncoderLedStatus = false;
            // The result is false both on a segment mismatch and when nControlID lies outside both
            // encoder ranges, so false alone does not tell the two apart.
            if (((Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_FAT_IN_GAIN <= nControlID) &&
               ((Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_FAT_OUT_X1 >= nControlID))
            {
                bEncoderLedStatus = m_cFatSectControls.GetEncoderSegment(nControlID, nEncoderSegment);
                bStatus = (bEncoderLedStatus == bLEDStatus);
            }
            else if (((Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_1 <= nControlID) &&
                  ((Int32)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_SOLO_GROUP >= nControlID))
            {
                bEncoderLedStatus = m_cFaderSection.GetEncoderSegment(nControlID, nEncoderSegment);
                bStatus = (bEncoderLedStatus == bLEDStatus);
            }
            return bStatus;
        }

        /// <summary>
        /// Method to verify LEDs of buttons EITHER Switch OR Indicator 
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="eLedControlType"></param>
        /// <param name="strExpectedValue"></param>
        /// <param name="strActualValue"></param>
        /// <returns></returns>
        public bool VerifyLed(Int32 nControlID, ELedControlType eLedControlType, String strExpectedValue, String strActualValue)
        {
            // The OFF brush is used unless the control type is a switch or a display.
            Boolean bStatus = false;
            SolidColorBrush scbLedSwitch = ControlColorProperty.m_scbColor_OFF;
            // An eLedControlType other than switch or display is compared against the OFF brush.
            switch (eLedControlType)
            {
                case ELedControlType.E_LED_SWITCH:                           
                    scbLedSwitch = GetSwitchLed(nControlID);
                    break;
                case ELedControlType.E_LED_DISPLAY:
                    scbLedSwitch = GetDisplayLed(nControlID);
                    break;
            }
            // Colours are compared through the harness's own string-to-brush check, not by brush
            // reference.
            bStatus = CVerifyVTHResultData.Instance.VerifyColorData(strExpectedValue, scbLedSwitch);
            strActualValue = StringColorData.GetColorString(scbLedSwitch);
            return bStatus;
        }

        /// <summary>
        /// Method to capture the state of all Control ids in Performer
        /// </summary>
        /// <param name="stCaptureSnapshot"></param>
        public void vCaptureState(stSnapShot stCaptureSnapshot)
        {
            // This fills the four dictionaries held by the snapshot. Each capture method adds only
            // the entries its children provide.
            vCaptureLEDStatus(stCaptureSnapshot.m_dictLEDStatus);
            vCaptureFaderStatus(stCaptureSnapshot.m_dictFaderStatus);
            vCaptureFaderGlowStatus(stCaptureSnapshot.m_dictFaderGlowStatus);
            vCaptureEncoderSegmentStatus(stCaptureSnapshot.m_dictEncoderStatus);
        }
#endregion

        /// <summary>
        /// Change notifications are raised by name, so the string must match the property exactly
        /// or the binding will not update.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// This is subscribed to the fat section only.
        /// </summary>
        protected void Child_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The child's property name is re-raised unchanged. A change refreshes a binding here
            // only when this class has a property of the same name, such as STEImageSource.
            OnPropertyChanged(e.PropertyName);
        }
    }    
}
