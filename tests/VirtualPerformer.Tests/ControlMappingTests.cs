/*
 * Exercises the CControlMapping held by the CTestHarnessControlMapping singleton, looking up
 * object-ID paths to get control or response IDs, and control IDs to get paths back. Every test
 * reads the one shared mapping through the readonly field, so no lookup may change it. Unknown,
 * null or wrong-kind IDs are expected to give the INVALID values, or an empty string, instead of
 * throwing.
 */
using nsVirtualApiPerformer;
using VirtualPerformer.Models;
using Xunit;

namespace VirtualPerformer.Tests
{
    /// <summary>
    /// The harness's control mapping, reached the way a harness reaches it.
    /// </summary>
    public class ControlMappingTests
    {
        private readonly CControlMapping m_cMapping = CTestHarnessControlMapping.Instance.ControlMapping;

        [Fact]
        public void ObjectIdMapsToItsControlAndBack()
        {
            const string strObjectID = "Coordinator\\UI\\FatChannel\\Eq\\EqSw";

            EPerformerControlID eControlID = m_cMapping.GetControlID(strObjectID);

            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ, eControlID);
            // Round trip: the control ID found for the path must lead back to exactly the same
            // path.
            Assert.Equal(strObjectID, m_cMapping.GetObjectID(eControlID));
        }

        [Fact]
        public void LampIdMapsToItsResponse()
        {
            Assert.Equal(EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_PFL,
                m_cMapping.GetResponseID("Coordinator\\UI\\Main\\PFL"));
        }

        [Fact]
        public void UnknownAndNullIdsGiveTheInvalidIds()
        {
            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_INVALID, m_cMapping.GetControlID("Coordinator\\UI\\NoSuchSw"));
            Assert.Equal(EPerformerControlID.E_PERFORMER_CONTROL_INVALID, m_cMapping.GetControlID(null));
            // A path that is a valid control ID is still invalid as a response ID, because the
            // control and response lookups are kept apart.
            Assert.Equal(EPerformerResponseID.E_PERFORMER_RESPONSE_INVALID, m_cMapping.GetResponseID("Coordinator\\UI\\FatChannel\\Eq\\EqSw"));
            Assert.Equal(EPerformerResponseID.E_PERFORMER_RESPONSE_INVALID, m_cMapping.GetResponseID(null));
        }

        [Fact]
        public void UnmappedControlGivesAnEmptyObjectId()
        {
            // An unmapped control gives string.Empty, not null, so callers can compare the result
            // without a null check.
            Assert.Equal(string.Empty, m_cMapping.GetObjectID(EPerformerControlID.E_PERFORMER_CONTROL_INVALID));
        }
    }
}
