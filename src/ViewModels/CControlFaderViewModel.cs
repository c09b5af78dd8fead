using nsVirtualApiPerformer;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// The control section: move left and right switches, ON, SOLO and the control fader. The engine
    /// gives these no control ids, so, like the screen indicators, they carry the tag 65535.
    /// </summary>
    internal class CControlFaderViewModel
    {
        private const int m_nNO_CONTROL_ID = (int)EPerformerControlID.E_PERFORMER_CONTROL_INVALID;

        public CControlFaderViewModel()
        {
            ControlFaderMoveLeft = new CButtonViewModel(eButtonColor.White, eButtonColor.Color_OFF, "<", m_nNO_CONTROL_ID);
            ControlFaderMoveRight = new CButtonViewModel(eButtonColor.White, eButtonColor.Color_OFF, ">", m_nNO_CONTROL_ID);
            ControlON = new CButtonViewModel(eButtonColor.Color_Green, eButtonColor.Color_OFF, "ON", m_nNO_CONTROL_ID);
            ControlSOLO = new CButtonViewModel(eButtonColor.Color_Yellow, eButtonColor.Color_OFF, "SOLO", m_nNO_CONTROL_ID);
            ControlFader = new CVirtualFaderViewModel(m_nNO_CONTROL_ID, ControlColorProperty.m_stfad_style, ControlColorProperty.m_dbfad_OFF,
                ControlColorProperty.m_dseGlo_OFF, ControlColorProperty.m_imgFaderCap);
        }

        public CButtonViewModel ControlFaderMoveLeft { get; private set; }
        public CButtonViewModel ControlFaderMoveRight { get; private set; }
        public CButtonViewModel ControlON { get; private set; }
        public CButtonViewModel ControlSOLO { get; private set; }
        public CVirtualFaderViewModel ControlFader { get; private set; }
    }
}
