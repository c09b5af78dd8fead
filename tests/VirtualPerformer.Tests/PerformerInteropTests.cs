/*
 * Checks how CPerformerInterop turns an engine response ID into a control ID and a control type.
 * Cases with a control pass 1024 plus a number and expect one particular control and type. Lamp
 * and glow responses expect the INVALID control but still a type, so the caller can route them by
 * the response alone. xUnit builds a new instance of the class for each case, so each case gets
 * its own CPerformerInterop.
 */
using nsVirtualApiPerformer;
using VirtualPerformer.Models;
using Xunit;

namespace VirtualPerformer.Tests
{
    /// <summary>
    /// The engine link tells the desk which control and control type each answer belongs to,
    /// so vUpdatePerformerFormElement routes it to the section that owns the control.
    /// </summary>
    public class PerformerInteropTests
    {
        private readonly CPerformerInterop m_cInterop = new CPerformerInterop();

        /// <summary>
        /// Example: 1024 + 95, that is 1119 cast to EPerformerResponseID, must give SWITCH_ON_FIRST
        /// with type SWITCH. Likewise 1024 + 63 = 1087 must give FADER_FIRST with the fader
        /// switch-slider type.
        /// </summary>
        [Theory]
        [InlineData(1024 + 95, EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_FIRST, EControlType.E_CONTROL_TYPE_SWITCH)]
        [InlineData(1024 + 44, EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HF_FREQ, EControlType.E_CONTROL_TYPE_ENCODER)]
        [InlineData(1024 + 63, EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_FIRST, EControlType.E_CONTROL_TYPE_FADER_SWITCH_SLIDER)]
        [InlineData(1024 + 241, EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CUE_LIST, EControlType.E_CONTROL_TYPE_TOUCHSCREEN_SWITCH)]
        [InlineData(1024 + 206, EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_FILTERS, EControlType.E_CONTROL_TYPE_GLOBAL_SWITCH)]
        [InlineData(1024 + 229, EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_04, EControlType.E_CONTROL_TYPE_FOLLOW_FADER_SWITCH)]
        public void ControlAnswerReachesItsControl(int nResponseID, EPerformerControlID eControlID, EControlType eControlType)
        {
            Assert.Equal(eControlID, m_cInterop.GetControlId((EPerformerResponseID)nResponseID));
            Assert.Equal(eControlType, m_cInterop.GetControlType((EPerformerResponseID)nResponseID));
        }

        [Theory]
        [InlineData(EPerformerResponseID.E_PERFORMER_RESPONSE_FADER_1_GLOW, EControlType.E_CONTROL_TYPE_FADER)]
        [InlineData((EPerformerResponseID)31, EControlType.E_CONTROL_TYPE_FADER)]
        [InlineData(EPerformerResponseID.E_PERFORMER_RESPONSE_LED_ENCODER_SOLO_GROUP_CENTER, EControlType.E_CONTROL_TYPE_FADER_LED_CONTROL)]
        [InlineData(EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_1, EControlType.E_CONTROL_TYPE_FADER_LED_CONTROL)]
        [InlineData(EPerformerResponseID.E_PERFORMER_RESPONSE_LED_FAT_CHANNEL_OUT_ISO, EControlType.E_CONTROL_TYPE_SWITCH)]
        public void LampAnswerHasNoControlAndGoesByResponse(EPerformerResponseID eResponseID, EControlType eControlType)
        {
            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_INVALID, m_cInterop.GetControlId(eResponseID));
            Assert.Equal(eControlType, m_cInterop.GetControlType(eResponseID));
        }

        [Fact]
        public void UnknownResponseGivesTheInvalidControl()
        {
            // 1024 + 254 = 1278 lies above every control case used earlier, the highest being 1024
            // + 241, and must give INVALID, as must the INVALID response itself.
            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_INVALID, m_cInterop.GetControlId((EPerformerResponseID)(1024 + 254)));
            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_INVALID, m_cInterop.GetControlId(EPerformerResponseID.E_PERFORMER_RESPONSE_INVALID));
        }
    }
}
