/*
 * Checks two harness singletons. CVerifyVTHResultData sorts switch numbers into control sections
 * and flags the LRMono switches; CCaptureState records control states in a caller's dictionary.
 * The section cases hit both ends of each range and numbers just outside them, so moving any bound
 * breaks a case. The capture test shows that storing the same key twice leaves one entry holding
 * the later value.
 */
using System.Collections.Generic;
using VirtualPerformer.TestHarness;
using Xunit;

namespace VirtualPerformer.Tests
{
    /// <summary>
    /// The harness's switch sections and its state captures.
    /// </summary>
    public class TestHarnessTests
    {
        /// <summary>
        /// Ranges as the cases bound them: ON 95–126, SEL 127–158, SOLO 159–188, LAYER 189–194,
        /// MUTE 196–200, GLOBAL 205–207, FOLLOW 208–225, FAT 230–237, TOUCH_SCREEN 238–244 plus 252
        /// alone, ALT 245, CLEAR 246–247. The numbers 94, 195, 201, 226, 248 and 253 fall in gaps
        /// and must give INVALID.
        /// </summary>
        [Theory]
        [InlineData(95, EControlSection.E_CONTROL_ON_SWITCH)]
        [InlineData(126, EControlSection.E_CONTROL_ON_SWITCH)]
        [InlineData(127, EControlSection.E_CONTROL_SEL_SWITCH)]
        [InlineData(158, EControlSection.E_CONTROL_SEL_SWITCH)]
        [InlineData(159, EControlSection.E_CONTROL_SOLO_SWITCH)]
        [InlineData(188, EControlSection.E_CONTROL_SOLO_SWITCH)]
        [InlineData(189, EControlSection.E_CONTROL_LAYER_SWITCH)]
        [InlineData(194, EControlSection.E_CONTROL_LAYER_SWITCH)]
        [InlineData(196, EControlSection.E_CONTROL_MUTE_SWITCH)]
        [InlineData(200, EControlSection.E_CONTROL_MUTE_SWITCH)]
        [InlineData(205, EControlSection.E_CONTROL_GLOBAL_SWITCH)]
        [InlineData(207, EControlSection.E_CONTROL_GLOBAL_SWITCH)]
        [InlineData(208, EControlSection.E_CONTROL_FOLLOW_SWITCH)]
        [InlineData(225, EControlSection.E_CONTROL_FOLLOW_SWITCH)]
        [InlineData(230, EControlSection.E_CONTROL_FAT_SWITCH)]
        [InlineData(237, EControlSection.E_CONTROL_FAT_SWITCH)]
        [InlineData(238, EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH)]
        [InlineData(244, EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH)]
        [InlineData(252, EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH)]
        [InlineData(245, EControlSection.E_CONTROL_ALT_SWITCH)]
        [InlineData(246, EControlSection.E_CONTROL_CLEAR_SWITCH)]
        [InlineData(247, EControlSection.E_CONTROL_CLEAR_SWITCH)]
        [InlineData(94, EControlSection.E_CONTROL_INVALID_TYPE)]
        [InlineData(195, EControlSection.E_CONTROL_INVALID_TYPE)]
        [InlineData(201, EControlSection.E_CONTROL_INVALID_TYPE)]
        [InlineData(226, EControlSection.E_CONTROL_INVALID_TYPE)]
        [InlineData(248, EControlSection.E_CONTROL_INVALID_TYPE)]
        [InlineData(253, EControlSection.E_CONTROL_INVALID_TYPE)]
        internal void SwitchSectionCoversBothEndsOfEachRange(int nControlID, EControlSection eExpected)
        {
            Assert.Equal(eExpected, CVerifyVTHResultData.Instance.GetSwitchSection(nControlID));
        }

        [Fact]
        public void OnlyTheMasterOnAndSelSwitchesAreLRMono()
        {
            // 125 and 126 are the last two numbers of the ON range, and 157 and 158 the last two
            // of SEL. The numbers 124 and 156, one below each pair, must not count as LRMono.
            Assert.True(CVerifyVTHResultData.Instance.CheckControlIsLRMono(125));
            Assert.True(CVerifyVTHResultData.Instance.CheckControlIsLRMono(126));
            Assert.True(CVerifyVTHResultData.Instance.CheckControlIsLRMono(157));
            Assert.True(CVerifyVTHResultData.Instance.CheckControlIsLRMono(158));
            Assert.False(CVerifyVTHResultData.Instance.CheckControlIsLRMono(124));
            Assert.False(CVerifyVTHResultData.Instance.CheckControlIsLRMono(156));
        }

        [Fact]
        public void SecondCaptureOfAnIdReplacesTheFirst()
        {
            Dictionary<int, string> dictLED = new Dictionary<int, string>();
            Dictionary<int, int> dictFader = new Dictionary<int, int>();

            // Capturing key 95 twice: the second call must overwrite the first, neither adding a
            // second entry nor throwing.
            CCaptureState.CaptureStateInstance.vCaptureState(dictLED, 95, "OFF");
            CCaptureState.CaptureStateInstance.vCaptureState(dictLED, 95, "GREEN");
            // The int overload fills a Dictionary<int, int> in the same way: storing 0 and then
            // 512 under key 63 leaves only 512.
            CCaptureState.CaptureStateInstance.vCaptureState(dictFader, 63, 0);
            CCaptureState.CaptureStateInstance.vCaptureState(dictFader, 63, 512);

            Assert.Equal("GREEN", Assert.Single(dictLED).Value);
            Assert.Equal(512, Assert.Single(dictFader).Value);
        }
    }
}
