/*
 * Checks what a test harness reads back from the virtual console. The two VerifyColorData
 * overloads turn an expected color name into one of the shared brushes held by
 * ControlColorProperty and compare it with the brush taken from a control. GetSwitchSection sorts
 * a control ID into its switch group by ID range, and CheckControlIsLRMono picks out the four LR
 * and mono switch IDs. The class keeps no instance state, so callers reach it through the single
 * Instance and may call its methods in any order.
 */
namespace VirtualPerformer.TestHarness
{
    using nsVirtualApiPerformer;
    using VirtualUserControlLib.Common;
    using System.Windows.Media;

    /// <summary>
    /// Class for verifying the test harness output.
    /// </summary>
    internal class CVerifyVTHResultData
    {
        #region Verify VTH Result
        /// <summary>
        /// Verify color data in string mapped to enum member.
        /// </summary>
        /// <param name="strExpectedColor">Expected Color String</param>
        /// <param name="dbActualResult">Actual Color DrawingBrush</param>
        /// <returns>returns true if the actual color matches the expected color.</returns>
        public bool VerifyColorData(string strExpectedColor, DrawingBrush dbActualResult)
        {
            // Stays null when the name matches no case, which makes the method return false rather
            // than throw.
            DrawingBrush dbColor = null;
            bool bResult = false;
            // The match is exact and case-sensitive, so "Green" or " GREEN" falls through every
            // case and leaves dbColor null.
            switch (strExpectedColor)
            {
                #region Switch LED STATE
                case "GREEN":
                    dbColor = ControlColorProperty.m_dbfad_GREEN;
                    break;
                case "BLUE":
                    dbColor = ControlColorProperty.m_dbfad_BLUE;
                    break;
                // OFF and NONE count as the same expected state and both map to the off brush.
                case "OFF":
                case "NONE":
                    dbColor = ControlColorProperty.m_dbfad_OFF;
                    break;
                case "ORANGE":
                    dbColor = ControlColorProperty.m_dbfad_ORANGE;
                    break;
                // MAGENTA is accepted as another name for the purple brush.
                case "PURPLE":
                case "MAGENTA":
                    dbColor = ControlColorProperty.m_dbfad_PURPLE;
                    break;
                case "RED":
                    dbColor = ControlColorProperty.m_dbfad_RED;
                    break;
                case "WHITE":
                    dbColor = ControlColorProperty.m_dbfad_WHITE;
                    break;
                case "YELLOW":
                    dbColor = ControlColorProperty.m_dbfad_YELLOW;
                    break;
                #endregion // Switch LED STATE
            } // switch (strExpectedColor)

            // DrawingBrush does not overload ==, so this is a reference comparison. It is true
            // only when the control holds the very same shared brush object, not a brush that
            // merely looks the same. The null check stops an unknown name from matching a control
            // whose brush is also null.
            if (dbColor != null && dbColor == dbActualResult)
                bResult = true;

            return bResult;
        }

        /// <summary>
        /// Verify color data in string mapped to enum member.
        /// </summary>
        /// <param name="strExpectedColor">Expected Color String</param>
        /// <param name="scbActualResult">Actual Color SolidColorBrush</param>
        /// <returns>returns true if the actual color matches the expected color.</returns>
        public bool VerifyColorData(string strExpectedColor, SolidColorBrush scbActualResult)
        {
            // Uses the same name-to-color mapping as the DrawingBrush overload, but picks from the
            // SolidColorBrush fields. Listing OFF and NONE last does not change the result,
            // because every case ends with break.
            SolidColorBrush scbColor = null;
            bool bResult = false;
            switch (strExpectedColor)
            {
                #region Switch LED STATE
                case "GREEN":
                    scbColor = ControlColorProperty.m_scbColor_GREEN;
                    break;
                case "BLUE":
                    scbColor = ControlColorProperty.m_scbColor_BLUE;
                    break;
                case "ORANGE":
                    scbColor = ControlColorProperty.m_scbColor_ORANGE;
                    break;
                case "PURPLE":
                case "MAGENTA":
                    scbColor = ControlColorProperty.m_scbColor_PURPLE;
                    break;
                case "RED":
                    scbColor = ControlColorProperty.m_scbColor_RED;
                    break;
                case "WHITE":
                    scbColor = ControlColorProperty.m_scbColor_WHITE;
                    break;
                case "YELLOW":
                    scbColor = ControlColorProperty.m_scbColor_YELLOW;
                    break;
                case "OFF":
                case "NONE":
                    scbColor = ControlColorProperty.m_scbColor_OFF;
                    break;
                #endregion // Switch LED STATE
            } // switch (strExpectedColor)

            // Again a reference check, so a SolidColorBrush built with the same color but not
            // taken from ControlColorProperty gives false. For example,
            // CAltSwitchViewModel.GetAltSwitchLed returns ControlColorProperty.m_scbColor_OFF for
            // an ID that is not the ALT switch, so verifying "NONE" against that result yields
            // true.
            if (scbColor != null && scbColor == scbActualResult)
                bResult = true;

            return bResult;
        }

        /// <summary>
        /// Get Switch section based on control ID.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <returns>returns EControlSection for the control ID.</returns>
        public EControlSection GetSwitchSection(int nControlID)
        {
            // Returned unchanged when the ID falls in none of the ranges or single IDs below, as
            // with negative or unknown IDs.
            EControlSection eRet = EControlSection.E_CONTROL_INVALID_TYPE;

            // Each range is inclusive at both ends, and the branches are tested top to bottom, so
            // an ID covered by two branches gets the first section that matches.
            if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_FIRST <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_SOLO_GROUP >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_ON_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_1 <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_SOLO_GROUP >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_SEL_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_1 <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_SOLO_GROUP >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_SOLO_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_48V <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_OUT_MONO >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_FAT_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FADERS_1_4 <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FADERS_MIX_MATRIX >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_LAYER_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ALT_FUNCTION == nControlID)
            {
                // The ALT section is a single ID, not a range.
                eRet = EControlSection.E_CONTROL_ALT_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR_SOLO == nControlID
                || (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR == nControlID)
            {
                // Two separate IDs, the clear-solo switch and the general clear switch, share this
                // one section.
                eRet = EControlSection.E_CONTROL_CLEAR_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_VCA_SETUP <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_04 >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_MUTE_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_01 <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_MTX_04 >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_FOLLOW_SWITCH;
            }
            else if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_GAINS <= nControlID
                && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_PANS >= nControlID)
            {
                eRet = EControlSection.E_CONTROL_GLOBAL_SWITCH;
            }
            else if (((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_MENU <= nControlID
                        && (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_RECALL >= nControlID)
                        || (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_ON == nControlID)
            {
                // The touch-screen section joins one range with a single extra ID that lies
                // outside it.
                eRet = EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH;
            }

            return eRet;
        }

        /// <summary>
        /// Check Control ID is Lt/RT Mono.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <returns>returns true if Control ID is Lt/RT Mono.</returns>
        public bool CheckControlIsLRMono(int nControlID)
        {
            // Compares against four exact IDs only, with no range involved, and returns false for
            // anything else.
            bool bRetVal = false;
            // 125 and 126 (LR and MONO ON) and 157 and 158 (LR and MONO SEL) are also the last two
            // IDs of the ON and SEL switch ranges, so GetSwitchSection reports them as ON or SEL switches.
            if ((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_LR == nControlID
                || (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_MONO == nControlID
                || (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_LR == nControlID
                || (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_MONO == nControlID)
            {
                bRetVal = true;
            }
            return bRetVal;
        }
        #endregion // Verify VTH Result

        #region Accessor Functions
        /// <summary>
        /// To Allow CVerifyVTHResultData.Instance to return current instance of the class.
        /// </summary>
        static readonly CVerifyVTHResultData m_VerifyVTHResult = new CVerifyVTHResultData();

        /// <summary>
        /// Gets the CVerifyVTHResultData instance
        /// </summary>
        public static CVerifyVTHResultData Instance
        {
            // The instance is created once, when the type is first initialized, and every caller
            // shares it.
            get { return m_VerifyVTHResult; }
        }
        #endregion // Accessor Functions
    } // CVerifyVTHResultData

} // VirtualPerformer.TestHarness
