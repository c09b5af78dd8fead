/*
 * View model for one fat-channel strip. It builds fixed sets of rotary-encoder, centre-LED and
 * switch view models keyed by enum, plus paired off/on bitmaps, and exposes them all as bindable
 * properties. Incoming responses reach the vUpdate methods, which find the target in one of two
 * ways: by response ID (centre LEDs, ISO/LCR, shelf images) or by matching a control ID against
 * each child's tag (switches, encoders). They then push the new value into that child or swap an
 * image through a setter that raises PropertyChanged. The Automation and CaptureState regions read
 * the same dictionaries back for queries and snapshots. Every lookup depends on the entries the
 * constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;

using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;

using VirtualPerformer.Models;
using VirtualPerformer.Event_Handlers;

using nsVirtualApiPerformer;
using VirtualPerformer.Common;
using VirtualPerformer.TestHarness;
using VCommonConsoleLib.Common;

namespace VirtualPerformer.ViewModels
{
    class CFatSectionViewModel : INotifyPropertyChanged
    {

        /// <summary>
        /// The tag-search loops cast each integer from 0 through (int)OUTPAN_ENCODER to the enum
        /// and index this dictionary. Each such value therefore needs an entry here, or those loops
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<EFatSectEncoder, CRotaryEncoderViewModel> m_RotaryEncoder;
        /// <summary>
        /// Holds centre LEDs for five encoders only: the four EQ gain encoders and the pan encoder.
        /// Indexing this dictionary with any other encoder key throws.
        /// </summary>
        private Dictionary<EFatSectEncoder, CEncoderCenterLEDViewModel> m_dicEncoderCenterLED;

        //SwitchControls
        private Dictionary<EFatSectSwitchIndex, CButtonViewModel> m_FatChannelSwitch;

        //images and override values
        private BitmapImage m_imgHFShelf;
        /// <summary>
        /// This field and m_imgHFShelf hold the shelf images currently shown. Each always refers to
        /// one element of its two-element collection below, and only the property setters change
        /// it.
        /// </summary>
        private BitmapImage m_imgLFShelf;
        /// <summary>
        /// Every collection is built with exactly two bitmaps: index 0 is the Off image and index 1
        /// the On image. An update value of 0 or 1 therefore picks the state directly.
        /// </summary>
        private BitmapImage[] m_HFShelfImageCollection;
        private BitmapImage[] m_LFShelfImageCollection;
        private BitmapImage[] m_IsoImageCollection;
        private BitmapImage[] m_LCRImageCollection;
        private BitmapImage[] m_SteImageCollection;
        /// <summary>
        /// These three fields are the ISO, LCR and STE images currently bound, swapped only through
        /// their properties.
        /// </summary>
        private BitmapImage m_imgIsoImage;
        private BitmapImage m_imgLCRImage;
        private BitmapImage m_imgSteImageSource;
        /// <summary>
        /// Shared handler instance taken from CCommonEventHandlers.CtrlEventHandler and returned
        /// unchanged by Handle.
        /// </summary>
        private CCommonEventHandlers m_FatControlEvents;

         // CAV-5148 - Capturing LED state of Fat Channel controls as string 
        private CCaptureState m_cCaptureState;
        // End CAV-5148

        public CFatSectionViewModel()
        {
            // Encoders and switches are created first so every dictionary entry exists before any
            // property or update method can read it. The images start on their Off bitmaps.
            vInitializeEncoder();
            vInitializeSwitches();
            vInitializeImageCollection();
            // Both singleton references are assigned after initialisation; none of the three init
            // methods uses them.
            m_FatControlEvents = CCommonEventHandlers.CtrlEventHandler;
            m_cCaptureState = CCaptureState.CaptureStateInstance;
        }


        /// <summary>
        /// Each bitmap is configured between BeginInit and EndInit because BitmapImage takes
        /// property changes such as UriSource only inside that window. The relative pack URIs name
        /// resources compiled into the VirtualPerformer assembly.
        /// </summary>
        private void vInitializeImageCollection()
        {
            m_HFShelfImageCollection = new BitmapImage[2];
            m_LFShelfImageCollection = new BitmapImage[2];
            m_SteImageCollection = new BitmapImage[2];

            m_HFShelfImageCollection[0] = new BitmapImage();
            m_HFShelfImageCollection[0].BeginInit();
            m_HFShelfImageCollection[0].UriSource = new Uri("/VirtualPerformer;component/Images/EQOff.png", UriKind.Relative);
            m_HFShelfImageCollection[0].EndInit();

            m_HFShelfImageCollection[1] = new BitmapImage();
            m_HFShelfImageCollection[1].BeginInit();
            m_HFShelfImageCollection[1].UriSource = new Uri("/VirtualPerformer;component/Images/EQOn.png", UriKind.Relative);
            m_HFShelfImageCollection[1].EndInit();

            m_LFShelfImageCollection[0] = new BitmapImage();
            m_LFShelfImageCollection[0].BeginInit();
            m_LFShelfImageCollection[0].UriSource = new Uri("/VirtualPerformer;component/Images/EQOffInv.png", UriKind.Relative);
            m_LFShelfImageCollection[0].EndInit();

            m_LFShelfImageCollection[1] = new BitmapImage();
            m_LFShelfImageCollection[1].BeginInit();
            m_LFShelfImageCollection[1].UriSource = new Uri("/VirtualPerformer;component/Images/EQOnInv.png", UriKind.Relative);
            m_LFShelfImageCollection[1].EndInit();

            // Shelf indicators start on their Off images (index 0) until a shelf response arrives.
            m_imgHFShelf = m_HFShelfImageCollection[0];
            m_imgLFShelf = m_LFShelfImageCollection[0];

            m_IsoImageCollection = new BitmapImage[2];
            m_LCRImageCollection = new BitmapImage[2];

            m_IsoImageCollection[0] = new BitmapImage();
            m_IsoImageCollection[0].BeginInit();
            m_IsoImageCollection[0].UriSource = new Uri("/VirtualPerformer;component/Images/IsoOff.png", UriKind.Relative);
            m_IsoImageCollection[0].EndInit();

            m_IsoImageCollection[1] = new BitmapImage();
            m_IsoImageCollection[1].BeginInit();
            m_IsoImageCollection[1].UriSource = new Uri("/VirtualPerformer;component/Images/IsoOn.PNG", UriKind.Relative);
            m_IsoImageCollection[1].EndInit();

            m_LCRImageCollection[0] = new BitmapImage();
            m_LCRImageCollection[0].BeginInit();
            m_LCRImageCollection[0].UriSource = new Uri("/VirtualPerformer;component/Images/LCROff.png", UriKind.Relative);
            m_LCRImageCollection[0].EndInit();

            m_LCRImageCollection[1] = new BitmapImage();
            m_LCRImageCollection[1].BeginInit();
            m_LCRImageCollection[1].UriSource = new Uri("/VirtualPerformer;component/Images/LCROn.PNG", UriKind.Relative);
            m_LCRImageCollection[1].EndInit();

            // ISO and LCR likewise start on index 0, their Off bitmaps.
            m_imgIsoImage = m_IsoImageCollection[0];
            m_imgLCRImage = m_LCRImageCollection[0];

            m_SteImageCollection[0] = new BitmapImage();
            m_SteImageCollection[0].BeginInit();
            m_SteImageCollection[0].UriSource = new Uri("/VirtualPerformer;component/Images/STEOff.png", UriKind.Relative);
            m_SteImageCollection[0].EndInit();


            m_SteImageCollection[1] = new BitmapImage();
            m_SteImageCollection[1].BeginInit();
            m_SteImageCollection[1].UriSource = new Uri("/VirtualPerformer;component/Images/STEOn.png", UriKind.Relative);
            m_SteImageCollection[1].EndInit();

            // STE also starts on its Off bitmap; vUpdateSTEIndicator is the only caller that
            // changes it afterwards.
            m_imgSteImageSource = m_SteImageCollection[0];

        }

        /// <summary>
        /// Creates 27 encoder view models, one per key. Each gets a distinct integer, 30 through 56
        /// in insertion order, and the same fill and background colours. After the encoders it
        /// creates the five centre-LED view models.
        /// </summary>
        private void vInitializeEncoder()
        {
            m_RotaryEncoder = new Dictionary<EFatSectEncoder, CRotaryEncoderViewModel>();
            //Encoder LED for Net
            Color EncoderBgColor = Color.FromRgb(229, 228, 226);
            // Every encoder receives these two colours, so changing one RGB value here restyles
            // all of them at once.
            Color EncoderFillColor = Color.FromRgb(115, 111, 110);


            // The first argument rises by one per encoder, from 30 here to 56 for the pan encoder;
            // each value must stay distinct, or a tag search would stop at the first matching
            // encoder.
            m_RotaryEncoder[EFatSectEncoder.IN_GAIN_ENCODER] = new CRotaryEncoderViewModel(30, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.IN_HPF_ENCODER] = new CRotaryEncoderViewModel(31, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_ATT_ENCODER] = new CRotaryEncoderViewModel(32, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_REL_ENCODER] = new CRotaryEncoderViewModel(33, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_DEPTH_ENCODER] = new CRotaryEncoderViewModel(34, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_THR_ENCODER] = new CRotaryEncoderViewModel(35, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_SC_LPF_ENCODER] = new CRotaryEncoderViewModel(36, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.GATE_SC_HPF_ENCODER] = new CRotaryEncoderViewModel(37, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.COMP_ATT_ENCODER] = new CRotaryEncoderViewModel(38, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.COMP_REL_ENCODER] = new CRotaryEncoderViewModel(39, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.COMP_GAIN_ENCODER] = new CRotaryEncoderViewModel(40, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.COMP_THR_ENCODER] = new CRotaryEncoderViewModel(41, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.COMP_RATIO_ENCODER] = new CRotaryEncoderViewModel(42, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_HF_GAIN_ENCODER] = new CRotaryEncoderViewModel(43, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_HF_FREQ_ENCODER] = new CRotaryEncoderViewModel(44, EncoderFillColor, EncoderBgColor);
            
            m_RotaryEncoder[EFatSectEncoder.EQUALIZER_HF_Q_ENCODER] = new CRotaryEncoderViewModel(45, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_GAIN_ENCODER] = new CRotaryEncoderViewModel(46, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_FREQ_ENCODER] = new CRotaryEncoderViewModel(47, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_Q_ENCODER] = new CRotaryEncoderViewModel(48, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_GAIN_ENCODER] = new CRotaryEncoderViewModel(49, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_FREQ_ENCODER] = new CRotaryEncoderViewModel(50, EncoderFillColor, EncoderBgColor);

             m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_Q_ENCODER] = new CRotaryEncoderViewModel(51, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_LF_GAIN_ENCODER] = new CRotaryEncoderViewModel(52, EncoderFillColor, EncoderBgColor);

            m_RotaryEncoder[EFatSectEncoder.EQ_LF_FREQ_ENCODER] = new CRotaryEncoderViewModel(53, EncoderFillColor, EncoderBgColor);

             m_RotaryEncoder[EFatSectEncoder.EQ_LFSHELFTI_Q_ENCODER] = new CRotaryEncoderViewModel(54, EncoderFillColor, EncoderBgColor);

             m_RotaryEncoder[EFatSectEncoder.OUT_DELAY_ENCODER] = new CRotaryEncoderViewModel(55, EncoderFillColor, EncoderBgColor);

             m_RotaryEncoder[EFatSectEncoder.OUTPAN_ENCODER] = new CRotaryEncoderViewModel(56, EncoderFillColor, EncoderBgColor);

            // Centre LEDs are keyed by the gain encoder they sit beside, plus the pan encoder. The
            // getters and setters in the EncoderCenterLedControl region read and replace exactly
            // these five keys.
            m_dicEncoderCenterLED = new Dictionary<EFatSectEncoder, CEncoderCenterLEDViewModel>();

             m_dicEncoderCenterLED[EFatSectEncoder.EQ_HF_GAIN_ENCODER] = new CEncoderCenterLEDViewModel();
             m_dicEncoderCenterLED[EFatSectEncoder.EQ_HIMID_GAIN_ENCODER] = new CEncoderCenterLEDViewModel();
             m_dicEncoderCenterLED[EFatSectEncoder.EQ_LOMID_GAIN_ENCODER] = new CEncoderCenterLEDViewModel();
             m_dicEncoderCenterLED[EFatSectEncoder.EQ_LF_GAIN_ENCODER] = new CEncoderCenterLEDViewModel();
             m_dicEncoderCenterLED[EFatSectEncoder.OUTPAN_ENCODER] = new CEncoderCenterLEDViewModel();

        }

        /// <summary>
        /// Creates the eight switch buttons. Each gets an on colour, Grey as its second colour, a
        /// label and a distinct integer from 230 through 237.
        /// </summary>
        private void vInitializeSwitches()
        {
            m_FatChannelSwitch = new Dictionary<EFatSectSwitchIndex, CButtonViewModel>();

            // The 48V button's colours differ from GATE and COMP, which use Gray; each entry
            // passes its own first colour.
            m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE48V_SWITCH] = new CButtonViewModel( eButtonColor.Green, eButtonColor.Grey, "48V", 230);

            m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE_SWITCH] = new CButtonViewModel( eButtonColor.Orange, eButtonColor.Grey, "Ø", 231);

            m_FatChannelSwitch[EFatSectSwitchIndex.INHPFILTER_SWITCH] = new CButtonViewModel( eButtonColor.SteelBlue, eButtonColor.Grey, "HPF", 232);

            m_FatChannelSwitch[EFatSectSwitchIndex.GATE_SWITCH] = new CButtonViewModel( eButtonColor.Gray, eButtonColor.Grey, "GATE", 233);

            m_FatChannelSwitch[EFatSectSwitchIndex.COMPRESSOR_SWITCH] = new CButtonViewModel( eButtonColor.Gray, eButtonColor.Grey, "COMP", 234);

            m_FatChannelSwitch[EFatSectSwitchIndex.EQUALIZER_SWITCH] = new CButtonViewModel( eButtonColor.Green, eButtonColor.Grey, "EQ", 235);

            m_FatChannelSwitch[EFatSectSwitchIndex.OUTL_R_SWITCH] = new CButtonViewModel( eButtonColor.Orange, eButtonColor.Grey, "LR", 236);

            m_FatChannelSwitch[EFatSectSwitchIndex.OUTMONO_SWITCH] = new CButtonViewModel( eButtonColor.Orange, eButtonColor.Grey, "MONO", 237);

            // Font sizes are applied only after all eight buttons exist, because
            // vSetSwitchFontSize indexes every key and would throw on a missing one.
            vSetSwitchFontSize();
        }

        /// <summary>
        /// Sets per-label sizes from 13 to 16 so each label fits its button; every key must already
        /// be present.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE48V_SWITCH].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE_SWITCH].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.INHPFILTER_SWITCH].SetFontSize = 14;
            m_FatChannelSwitch[EFatSectSwitchIndex.GATE_SWITCH].SetFontSize = 13;
            m_FatChannelSwitch[EFatSectSwitchIndex.COMPRESSOR_SWITCH].SetFontSize = 13;
            m_FatChannelSwitch[EFatSectSwitchIndex.EQUALIZER_SWITCH].SetFontSize = 14;
            m_FatChannelSwitch[EFatSectSwitchIndex.OUTL_R_SWITCH].SetFontSize = 16;
            m_FatChannelSwitch[EFatSectSwitchIndex.OUTMONO_SWITCH].SetFontSize = 14;
        }

        /// <summary>
        /// Thin wrapper so vUpdateEncoderCentreLED passes the colour index unchanged to the LED's
        /// own vUpdateCenterLED.
        /// </summary>
        private void vUpdateEncoderLED(CEncoderCenterLEDViewModel cRotaryEncoderLED, int nColorIndex)
        {
            cRotaryEncoderLED.vUpdateCenterLED(nColorIndex);
        }

        #region images implementation
        /// <summary>
        /// Each image setter raises PropertyChanged with the property name as a literal string.
        /// Renaming a property without changing its string leaves bindings unrefreshed.
        /// </summary>
        public BitmapImage ISOImageSource
        {
            get
            {
                return m_imgIsoImage;
            }
            set
            {
                m_imgIsoImage = value;
                OnPropertyChanged("ISOImageSource");
            }
        }
        public BitmapImage LCRImageSource
        {
            get
            {
                return m_imgLCRImage;
            }
            set
            {
                m_imgLCRImage = value;
                OnPropertyChanged("LCRImageSource");
            }
        }
        public BitmapImage HFShelfImageSource
        {
            get
            {
                return m_imgHFShelf;
            }
            set
            {
                m_imgHFShelf = value ;
                OnPropertyChanged("HFShelfImageSource");
            }
        }

        public BitmapImage LFShelfImageSource
        {
            get
            {
                return m_imgLFShelf;
            }
            set
            {
                m_imgLFShelf = value;
                OnPropertyChanged("LFShelfImageSource");
            }
        }

        /// <summary>
        /// Read-only access to the shared event handler captured in the constructor.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                return m_FatControlEvents;
            }
        }


        /// <summary>
        /// The setter is private, so only code in this class, namely vUpdateSTEIndicator, swaps the
        /// STE image.
        /// </summary>
        public BitmapImage STEImageSource
        {
            get
            {
                return m_imgSteImageSource;
            }
            private set
            {
                m_imgSteImageSource = value;
                OnPropertyChanged("STEImageSource");
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The delegate is copied to a local before the null check. A subscriber removed between
        /// the check and the call then cannot cause an invocation on null.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }

        }

        /// <summary>
        /// Maps each of the five centre-LED response IDs to its LED and forwards nColorIndex. Any
        /// other response ID falls through the switch and changes nothing. The LED is read through
        /// its property, so an instance set through a setter is the one updated.
        /// </summary>
        public void vUpdateEncoderCentreLED(EPerformerResponseID eResponseID, int nColorIndex)
        {
            switch (eResponseID)
            {
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_PAN_CENTRE:
                        vUpdateEncoderLED(OutPANCenterLED, nColorIndex);
                    break;
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_HF_CENTRE:
                    vUpdateEncoderLED(EQHFCentreLED, nColorIndex);
                    break;
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_CENTRE:
                    vUpdateEncoderLED(EQHiMidCentreLED, nColorIndex);
                    break;
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_CENTRE:
                        vUpdateEncoderLED(EQLoMidCentreLED, nColorIndex);
                    break;
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_LF_CENTRE:
                    vUpdateEncoderLED(EQLFCentreLED, nColorIndex);
                    break;
            }
        }

        /// <summary>
        /// nIndex must be 0 or 1, the length of the two-element collections; other values do
        /// nothing. For example, OUT_LCR with 1 sets LCRImageSource to the LCROn bitmap and raises
        /// a change for LCRImageSource. Response IDs other than ISO and LCR are ignored.
        /// </summary>
        public void vUpdateLCR_ISO(EPerformerResponseID eResponseID, int nIndex)
        {
            if ((nIndex >= 0) && (nIndex < m_IsoImageCollection.Length))
            {
                switch (eResponseID)
                {
                    case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_ISO:
                        ISOImageSource = m_IsoImageCollection[nIndex];
                        break;
                    case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_LCR:
                        LCRImageSource = m_LCRImageCollection[nIndex];
                        break;
                }
            }
        }

        /// <summary>
        /// Same two-element bound as vUpdateLCR_ISO, using the length that all image collections
        /// share. The HF shelf uses the EQOff/EQOn bitmaps and the LF shelf uses the Inv variants.
        /// For example, EQ_LF_SHELF with 1 shows EQOnInv.
        /// </summary>
        public void vUpdateShelfImage(EPerformerResponseID eResponseID, byte nData)
        {
            if ((nData >= 0) && (nData < m_IsoImageCollection.Length))
            {
                switch (eResponseID)
                {
                    case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_HF_SHELF:
                        HFShelfImageSource = m_HFShelfImageCollection[nData];
                        break;
                    case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_EQ_LF_SHELF:
                        LFShelfImageSource = m_LFShelfImageCollection[nData];
                        break;

                }
            }
        }
        /// <summary>
        /// There is only one STE indicator, so no response ID is checked: nData indexes the
        /// collection directly, 0 showing STEOff and 1 STEOn.
        /// </summary>
        public void vUpdateSTEIndicator(byte nData)
        {
            STEImageSource = m_SteImageCollection[nData];
        }

        /// <summary>
        /// Walks switch keys 0 through OUTMONO_SWITCH, comparing nControlID with each ButtonTag.
        /// The first match gets vUpdateElement(nColorIndex) and the loop stops; no match changes
        /// nothing. Any exception, including a missing key, goes to the main window's error
        /// reporter instead of reaching the caller.
        /// </summary>
        public void vUpdateSwitchControls(int nControlID, int nColorIndex)
        {
            try
            {
                for (int nSwitchID = 0; nSwitchID <= (int)EFatSectSwitchIndex.OUTMONO_SWITCH; nSwitchID++)
                {
                    if (nControlID == m_FatChannelSwitch[(EFatSectSwitchIndex)nSwitchID].ButtonTag)
                    {
                        m_FatChannelSwitch[(EFatSectSwitchIndex)nSwitchID].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }

        }

        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                // Encoders are searched by EncoderTag over the enum values 0 to OUTPAN_ENCODER,
                // like GetEncoderSegment and the capture. A control ID with no match changes
                // nothing and reports nothing.
                for (int EncodervalueID = 0; EncodervalueID <= (int)EFatSectEncoder.OUTPAN_ENCODER; EncodervalueID++)
                {
                    // Only the first encoder whose EncoderTag equals nControlID receives nData;
                    // the break skips the rest.
                    if (nControlID == m_RotaryEncoder[(EFatSectEncoder)EncodervalueID].EncoderTag)
                    {
                        m_RotaryEncoder[(EFatSectEncoder)EncodervalueID].vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and swallowed, so the caller continues as if the update
                // had finished.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        #region Automation

        /// <summary>
        ///To get the Rotary Encoder status
        /// </summary>
         public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            // Segment numbers are 1-based: segment 1 reads RotaryLED[0] and segment 3 reads
            // RotaryLED[2]. If no encoder tag matches nControlID, the method returns false, the
            // same as an unlit segment. It has no try/catch, so exceptions reach the caller.
            bool bSegmentLit = false;
            for (int EncodervalueID = 0; EncodervalueID <= (int)EFatSectEncoder.OUTPAN_ENCODER; EncodervalueID++)
            {
                if (nControlID == m_RotaryEncoder[(EFatSectEncoder)EncodervalueID].EncoderTag)
                {
                    // A segment whose fill equals the encoder's DefaultLEDFill counts as unlit;
                    // any other fill counts as lit.
                    if (m_RotaryEncoder[(EFatSectEncoder)EncodervalueID].DefaultLEDFill == m_RotaryEncoder[(EFatSectEncoder)EncodervalueID].RotaryLED[nEncoderSegment -1].LEDFillColor)
                    {
                        bSegmentLit = false;
                    }
                    else
                    {
                        bSegmentLit = true;
                    }
                    break;
                }
            }
            return bSegmentLit;
        }


         /// <summary>
        /// To return Led Color of Switch Control
        /// </summary>
         public SolidColorBrush GetFatSwitchLed(int nControlID)
        {
            // Defaults to ControlColorProperty.m_scbColor_OFF, which is returned when no ButtonTag
            // matches. Otherwise the method returns the matching button's current ButtonBackGround
            // brush. Exceptions are not caught here.
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            for (int nSwitchId = 0; nSwitchId <= (int)EFatSectSwitchIndex.OUTMONO_SWITCH; nSwitchId++)
            {
                // Holds the same key as the cast used in the comparison, so the brush comes from
                // the button whose tag matched.
                EFatSectSwitchIndex eSwitchIndex = (EFatSectSwitchIndex)nSwitchId ;
                if (nControlID == m_FatChannelSwitch[(EFatSectSwitchIndex)nSwitchId].ButtonTag)
                {
                    scbLedStatus = m_FatChannelSwitch[eSwitchIndex].ButtonBackGround;
                    break;
                }
            }
            return scbLedStatus;
        }
       #endregion

        #region CaptureState
        /// <summary>
        /// For every switch from key 0 through OUTMONO_SWITCH, passes the caller's dictionary, the
        /// ButtonTag and the background brush, turned into a string by
        /// StringColorData.GetColorString, to the shared CCaptureState. How entries are stored is
        /// up to vCaptureState.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            for (int nSwitchButtonID = 0; nSwitchButtonID <= (int)EFatSectSwitchIndex.OUTMONO_SWITCH; nSwitchButtonID++)
            {
                m_cCaptureState.vCaptureState(DictLEDStatus, m_FatChannelSwitch[(EFatSectSwitchIndex)nSwitchButtonID].ButtonTag, StringColorData.GetColorString(m_FatChannelSwitch[(EFatSectSwitchIndex)nSwitchButtonID].ButtonBackGround));
            }
        }

        /// <summary>
        /// Captures the current segment state of the Fat Channel encoders
        /// </summary>
        /// <param name="DictEncoderSegmentStatus"></param>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            // For every encoder key from 0 through OUTPAN_ENCODER, passes the caller's dictionary,
            // the EncoderTag, DefaultLEDFill and the whole RotaryLED collection to the shared
            // CCaptureState. Filling each int[] entry is left to that overload of vCaptureState.
            for (int nEncoderID = 0; nEncoderID <= (int)EFatSectEncoder.OUTPAN_ENCODER; nEncoderID++)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus, m_RotaryEncoder[(EFatSectEncoder)nEncoderID].EncoderTag, m_RotaryEncoder[(EFatSectEncoder)nEncoderID].DefaultLEDFill, m_RotaryEncoder[(EFatSectEncoder)nEncoderID].RotaryLED);
            }
        }
        #endregion

        #region Switch Controls
// Properties which can be binded to UI
        public CButtonViewModel FAT48VSwitch
        {
            // Switch properties have only getters and return the buttons created in the
            // constructor. Bindings keep the same objects, and state changes happen inside each
            // CButtonViewModel.
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE48V_SWITCH];
            }
        }
        public CButtonViewModel FATPhaseSwitch
        {
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.INPHASE_SWITCH];
            }
        }
        public CButtonViewModel INHPFSwitch
        {
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.INHPFILTER_SWITCH];
            }
        }
        #endregion


        #region EncoderControl
// Properties which can be binded to UI
        public CRotaryEncoderViewModel INGainEncoder
        {
            // Encoder properties are read-only views of m_RotaryEncoder, so data pushed through
            // vUpdateEncoder appears on the bound control without a PropertyChanged from this
            // class.
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.IN_GAIN_ENCODER];
            }
        }
        public CRotaryEncoderViewModel INHPFEncoder
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.IN_HPF_ENCODER];

            }
        }

        public CRotaryEncoderViewModel GateAttack
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_ATT_ENCODER];
            }

        }
        public CRotaryEncoderViewModel GateRelease
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_REL_ENCODER];

            }
        }
        public CRotaryEncoderViewModel GateDepth
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_DEPTH_ENCODER];
            }

        }
        public CRotaryEncoderViewModel GateThreshHold
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_THR_ENCODER];

            }
        }
        public CRotaryEncoderViewModel GateScLowPassFilter
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_SC_LPF_ENCODER];
            }

        }
        public CRotaryEncoderViewModel GateScHighPassFilter
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.GATE_SC_HPF_ENCODER];

            }
        }
        /// <summary>
        /// GATE sits among the encoder properties but returns the GATE_SWITCH button, not an
        /// encoder.
        /// </summary>
        public CButtonViewModel GATE
        {
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.GATE_SWITCH];
            }

        }
        public CRotaryEncoderViewModel CompAttack
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.COMP_ATT_ENCODER];
            }

        }
        public CRotaryEncoderViewModel CompRelease
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.COMP_REL_ENCODER];

            }
        }
        public CRotaryEncoderViewModel CompGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.COMP_GAIN_ENCODER];
            }

        }
        public CRotaryEncoderViewModel CompThreshold
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.COMP_THR_ENCODER];

            }
        }
        public CRotaryEncoderViewModel CompRatio
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.COMP_RATIO_ENCODER];
            }

        }
        /// <summary>
        /// COMP returns the COMPRESSOR_SWITCH button created in vInitializeSwitches.
        /// </summary>
        public CButtonViewModel COMP
        {
            get
            {

                return m_FatChannelSwitch[EFatSectSwitchIndex.COMPRESSOR_SWITCH];
            }

        }
        public CRotaryEncoderViewModel EQHFGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_HF_GAIN_ENCODER];
            }

        }
        public CRotaryEncoderViewModel EQHiMidGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_GAIN_ENCODER];

            }
        }
        public CRotaryEncoderViewModel EQLoMidGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_GAIN_ENCODER];
            }

        }
        public CRotaryEncoderViewModel EQLFGain
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LF_GAIN_ENCODER];

            }
        }
        public CRotaryEncoderViewModel EQHFFreq
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_HF_FREQ_ENCODER];
            }

        }
        public CRotaryEncoderViewModel EQHiMidFreq
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_FREQ_ENCODER];

            }
        }
        public CRotaryEncoderViewModel EQLoMidFreq
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_FREQ_ENCODER];
            }
        }
        public CRotaryEncoderViewModel EQLFFreq
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LF_FREQ_ENCODER];
            }

        }
        public CRotaryEncoderViewModel EQHiMidQ
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_HIMID_Q_ENCODER];

            }
        }
        public CRotaryEncoderViewModel EQLoMidQ
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LOMID_Q_ENCODER];
            }

        }
        public CRotaryEncoderViewModel EqualiserHFQ
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQUALIZER_HF_Q_ENCODER];

            }
        }
        /// <summary>
        /// EqualiserLFQ reads the EQ_LFSHELFTI_Q_ENCODER entry; the dictionary has no other LF Q
        /// key.
        /// </summary>
        public CRotaryEncoderViewModel EqualiserLFQ
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.EQ_LFSHELFTI_Q_ENCODER];
            }

        }
        public CButtonViewModel Equalizer
        {
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.EQUALIZER_SWITCH];

            }

        }
        public CRotaryEncoderViewModel OutDelay
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.OUT_DELAY_ENCODER];
            }

        }
        /// <summary>
        /// The same OUTPAN_ENCODER key also indexes m_dicEncoderCenterLED, which OutPANCenterLED
        /// exposes.
        /// </summary>
        public CRotaryEncoderViewModel OutPAN
        {
            get
            {
                return m_RotaryEncoder[EFatSectEncoder.OUTPAN_ENCODER];

            }
        }
        /// <summary>
        /// OutLR and OutMONO return the buttons whose update calls come through
        /// vUpdateSwitchControls by tag.
        /// </summary>
        public CButtonViewModel OutLR
        {

            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.OUTL_R_SWITCH];

            }  

        }
        public CButtonViewModel OutMONO
        {
            get
            {
                return m_FatChannelSwitch[EFatSectSwitchIndex.OUTMONO_SWITCH];
            }
        }
        #endregion

        #region EncoderCenterLedControl
        /// <summary>
        /// Unlike the other child properties, centre-LED properties have setters. A setter replaces
        /// the dictionary entry and raises PropertyChanged so the view rebinds, and later
        /// vUpdateEncoderCentreLED calls update the new instance.
        /// </summary>
        public CEncoderCenterLEDViewModel OutPANCenterLED
        {
            get
            {
                return m_dicEncoderCenterLED[EFatSectEncoder.OUTPAN_ENCODER];
            }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.OUTPAN_ENCODER] = value;
                OnPropertyChanged("OutPANCenterLED");
            }

        }

        /// <summary>
        /// Centre LEDs are keyed by their gain encoder: EQLFCentreLED reads the EQ_LF_GAIN_ENCODER
        /// entry.
        /// </summary>
        public CEncoderCenterLEDViewModel EQLFCentreLED
        {
             get
             {
                return m_dicEncoderCenterLED[EFatSectEncoder.EQ_LF_GAIN_ENCODER];
            }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.EQ_LF_GAIN_ENCODER] = value;
                OnPropertyChanged("EQLFCentreLED");
            }
        }

        public CEncoderCenterLEDViewModel EQLoMidCentreLED
        {
            get
            {
                return m_dicEncoderCenterLED[EFatSectEncoder.EQ_LOMID_GAIN_ENCODER];
            }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.EQ_LOMID_GAIN_ENCODER] = value;
                OnPropertyChanged("EQLoMidCentreLED");
            }
        }


         /// <summary>
         /// EQHiMidCentreLED reads and replaces the EQ_HIMID_GAIN_ENCODER entry; the name raised on
         /// change must match the property name for bindings to refresh.
         /// </summary>
         public CEncoderCenterLEDViewModel EQHiMidCentreLED
        {
            get
            {
                   return m_dicEncoderCenterLED[EFatSectEncoder.EQ_HIMID_GAIN_ENCODER];

            }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.EQ_HIMID_GAIN_ENCODER] = value;
                OnPropertyChanged("EQHiMidCentreLED");
            }
        }

        /// <summary>
        /// EQHFCentreLED reads and replaces the EQ_HF_GAIN_ENCODER entry, which is the one the
        /// EQ_HF_CENTRE response updates.
        /// </summary>
        public CEncoderCenterLEDViewModel EQHFCentreLED
        {
            get
            {
                    return m_dicEncoderCenterLED[EFatSectEncoder.EQ_HF_GAIN_ENCODER];  
            }

             set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.EQ_HF_GAIN_ENCODER] = value;
                OnPropertyChanged("EQHFCentreLED");
            }
        }
        #endregion
    }
}
