/*
 * Holds three screen indicator buttons, SIP, AFL and PFL, and updates or reads them by performer
 * response ID rather than by control ID. Each button is created with the invalid control ID as its
 * tag, so they are reached only through the switches on response ID below.
 */
using System.Windows.Media;
using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using nsVirtualApiPerformer;
namespace VirtualPerformer.ViewModels
{
    internal class CSOLOIndicatorsViewModel
    {
        private CButtonViewModel m_cSIPIndicator;
        private CButtonViewModel m_cPFLIndicator;
        private CButtonViewModel m_cAFLIndicator;

        public CSOLOIndicatorsViewModel()
        {
            // SIP is given dark orange, AFL orange and PFL red, each paired with OFF and no
            // caption.
            m_cSIPIndicator = new CButtonViewModel(eButtonColor.Color_DarkOrange, eButtonColor.Color_OFF, string.Empty, (int)EPerformerControlID.E_PERFORMER_CONTROL_INVALID);
            m_cAFLIndicator = new CButtonViewModel(eButtonColor.Color_Orange, eButtonColor.Color_OFF,string.Empty, (int)EPerformerControlID.E_PERFORMER_CONTROL_INVALID);
            m_cPFLIndicator = new CButtonViewModel(eButtonColor.Color_Red, eButtonColor.Color_OFF, string.Empty, (int)EPerformerControlID.E_PERFORMER_CONTROL_INVALID);
        }

        public void vUpdateScreenIndicators(EPerformerResponseID eResponseID, int nColorIndex)
        {
            // Response IDs other than the three indicator ones fall through the switch and leave
            // every indicator unchanged; no exception handling surrounds the update here.
            switch (eResponseID)
            {
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_AFL:
                    m_cAFLIndicator.vUpdateElement(nColorIndex);
                    break;

                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_PFL:
                    m_cPFLIndicator.vUpdateElement(nColorIndex);
                    break;

                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_SIP:
                    m_cSIPIndicator.vUpdateElement(nColorIndex);
                    break;
            }
        }
        /// <summary>
        /// Gets the Screen Indicator LED Status
        /// </summary>
        public SolidColorBrush GetLedStatus(int nResponseID)
        {
            // The int is cast to EPerformerResponseID without a range check. Any value that is not
            // one of the three indicator IDs returns the OFF brush.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;

            switch ((EPerformerResponseID)nResponseID)
            {
                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_SIP:
                    scbColor = m_cSIPIndicator.ButtonBackGround;
                    break;

                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_PFL:
                    scbColor = m_cPFLIndicator.ButtonBackGround;
                    break;

                case EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_AFL:
                    scbColor = m_cAFLIndicator.ButtonBackGround;
                    break;
            }
            return scbColor;
        }
      
        /// <summary>
        /// These properties return the same button instances that vUpdateScreenIndicators changes
        /// and GetLedStatus reads.
        /// </summary>
        public CButtonViewModel SIPIndicator
        {
            get
            {
                return m_cSIPIndicator;
            }
        }
      
        public CButtonViewModel PFLIndicator
        {
            get
            {
                return m_cPFLIndicator;
            }
        }
      
        public CButtonViewModel AFLIndicator
        {
            get
            {
                return m_cAFLIndicator;
            }
        }
    }
}
