/*
 * Translates between backslash-separated path strings that name user interface controls and
 * indicators, such as "Coordinator\UI\FaderBay\Slot05\Fader", and the performer enum IDs for
 * controls and LED responses. The constructor fills two private dictionaries once: control entries
 * first, through a chain of per-group fill methods, then the response entries. Nothing writes to
 * them afterwards, so every later call only reads. GetControlID and GetResponseID are forward
 * lookups that return the matching INVALID member for an unknown or null path instead of throwing.
 * GetObjectID runs the control map in reverse by scanning every pair, and returns an empty string
 * when no path carries the given ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using nsVirtualApiPerformer;

namespace VirtualPerformer.Models
{
    /// <summary>
    /// Holds the whole mapping table for one instance and exposes three lookups. Each instance
    /// builds its own copy of both dictionaries in its constructor, so creating many instances
    /// repeats all of the insertion work.
    /// </summary>
    public class CControlMapping
    {
        private Dictionary<string, EPerformerControlID> m_dictControlIDMap;
        /// <summary>
        /// Maps an indicator path to a response ID. It is kept apart from the control map, so a
        /// path is found only by the lookup that matches the dictionary it was added to.
        /// GetResponseID on a control path returns RESPONSE_INVALID, and GetControlID on
        /// "Coordinator\UI\Main\AFL" returns CONTROL_INVALID.
        /// </summary>
        private Dictionary<string, EPerformerResponseID> m_dictResponseIDMap;

        /// <summary>
        /// Both dictionaries must exist before the fill methods run, because those methods write
        /// through the indexer of already-created fields. Calling them before these assignments
        /// would throw a NullReferenceException.
        /// </summary>
        public CControlMapping()
        {
            m_dictControlIDMap = new Dictionary<string, EPerformerControlID> ();
            m_dictResponseIDMap = new Dictionary<string, EPerformerResponseID> ();

            // Fills the control map. Every fill method writes distinct keys, so the order of the
            // groups does not change any forward lookup. It can only decide which path GetObjectID
            // meets first when two paths share an ID.
            vPopulateDictionary ();
            // Response entries go into their own dictionary, so this call is independent of the
            // control fill above and could run in either order.
            vPopulateLEDResponses ();
        }

        /// <summary>
        /// Calls each control group's fill method in turn. Each method writes with the indexer,
        /// which replaces an existing value rather than throwing. If a later group reused a path
        /// from an earlier one, the later ID would silently win.
        /// </summary>
        private void vPopulateDictionary ()
        {
            // The below methods populate the map from UI object IDs to performer control IDs.
            vPopulateEncoders ();
            // Fader bay faders plus the two master faders.
            vPopulateFaders ();
            vPopulateON ();
            vPopulateSEL ();
            vPopulateSOLO ();
            vPopulateFaderPages ();
            vPopulateMuteGroup ();
            vPopulateGlobal ();
            vPopulateSends ();
            vPopulateDynamicSwitches ();
            vPopulateMenuSwitches ();
        }

        /// <summary>
        /// Adds the 30 global encoders and then the fixed encoders. Global encoder paths are
        /// zero-padded to two digits, so "Encoder05" resolves and "Encoder5" returns
        /// CONTROL_INVALID. Slot 01 maps to the enum member named with FIRST rather than 01, so a
        /// search for an ENCODER_01 member will not find it here.
        /// </summary>
        private void vPopulateEncoders ()
        {
            // Encoders (30 global encoders).
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder01"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder02"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_02;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder03"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_03;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder04"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_04;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder05"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_05;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder06"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_06;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder07"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_07;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder08"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_08;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder09"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_09;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder10"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_10;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder11"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_11;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder12"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_12;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder13"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_13;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder14"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_14;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder15"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_15;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder16"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_16;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder17"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_17;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder18"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_18;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder19"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_19;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder20"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_20;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder21"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_21;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder22"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_22;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder23"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_23;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder24"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_24;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder25"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_25;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder26"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_26;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder27"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_27;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder28"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_28;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder29"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_29;
            m_dictControlIDMap["Coordinator\\UI\\Global\\Encoder30"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_30;

            // Hard encoders that don't have a layer.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\GainEnc"]        = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_IN_GAIN;
            // Fat channel encoder paths follow the pattern
            // "Coordinator\UI\FatChannel\<section>\<name>Enc". The section is one of In, Gate,
            // Comp, Eq or Out. The "Enc" suffix keeps these keys distinct from the switch paths in
            // the same sections, such as "In\HpFilterSw".
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\HpFilterEnc"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_IN_HPF;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\AttackEnc"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_ATTACK;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\ReleaseEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_RELEASE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\DepthEnc"]     = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_DEPTH;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\ThresholdEnc"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_THRESHOLD;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\LpFilterEnc"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_SC_LPF;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\HpFilterEnc"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_GATE_SC_HPF;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\AttackEnc"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_COMP_ATTACK;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\ReleaseEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_COMP_RELEASE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\GainEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_COMP_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\ThresholdEnc"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_COMP_THRESHOLD;
            // The path segment here is "RatioGainEnc", yet it maps to the compressor ratio ID, not
            // a gain ID. Lookups must use the path exactly as written.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\RatioGainEnc"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_COMP_RATIO;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiGainEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HF_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiFreqEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HF_FREQ;
            // Eq mid-band paths use "HiMed" and "LoMed", while the enum names use HI_MID and
            // LO_MID. Callers must build the path with "Med".
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedGainEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedFreqEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedQEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_HI_MID_Q;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedGainEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedFreqEnc"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedQEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_LO_MID_Q;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoGainEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_LF_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoFreqEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_EQ_LF_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\DelayEnc"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DELAY;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\PanEnc"]        = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_PAN;
            // The four FaderBay\Lex entries use bare two-digit names with no "Enc" suffix. They
            // map to the LEX_01 through LEX_04 encoder IDs.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\01"]              = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_LEX_01;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\02"]              = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_LEX_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\03"]              = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_LEX_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\04"]              = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_LEX_04;
            // "Display\Encoder" is the rotary part and gets an encoder ID. Its push action is the
            // separate key "Display\EncoderSw", added in vPopulateMenuSwitches with a switch ID.
            m_dictControlIDMap["Coordinator\\UI\\Display\\Encoder"]               = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DISPLAY;
            // The monitor encoder sits under FaderBay\Base, not under FatChannel or Global.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Base\\Monitor"]        = EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_MONITOR;
        }

        /// <summary>
        /// Adds the faders for slots 01 to 30, then the master LR and Mono faders. Slot paths take
        /// the form "FaderBay\SlotNN\Fader" with two-digit NN. For example,
        /// "Coordinator\UI\FaderBay\Slot05\Fader" gives FADER_05, and "Slot31" or "Slot5" gives
        /// CONTROL_INVALID.
        /// </summary>
        private void vPopulateFaders ()
        {
            // Faders (main fader bay).
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_FIRST;
            // Slot01 was mapped just above to FADER_FIRST rather than to a FADER_01 member. The
            // numbered members begin at 02.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_30;

            // Faders (master LR/mono).
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\Fader"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_LR;
            // Master faders use "Master\Lr" and "Master\Mono" in place of a slot segment, and map
            // to FADER_LR and FADER_MONO.
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\Fader"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_MONO;
        }

        /// <summary>
        /// Adds an ON switch for each of slots 01 to 30 and for the LR and Mono masters. The layout
        /// matches the faders, with "OnSw" as the last segment. Slot01 again maps to the FIRST
        /// member.
        /// </summary>
        private void vPopulateON ()
        {
            // ON switches (main fader bay).
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_30;

            // ON switches (master LR/mono).
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\OnSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_LR;
            // The master ON switches reuse the "Master\Lr" and "Master\Mono" path prefixes used by
            // the master faders.
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\OnSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_MONO;
        }

        /// <summary>
        /// Adds SEL switches for slots 01 to 30 plus the LR and Mono masters, with "SelSw" as the
        /// last segment. Slot01 maps to SWITCH_SEL_FIRST.
        /// </summary>
        private void vPopulateSEL ()
        {
            // SEL switches (main fader bay).
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_30;

            // SEL switches (master LR/mono).
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\SelSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_LR;
            // The master SEL switches complete the same 30-plus-2 shape as the faders and ON
            // switches.
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\SelSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_MONO;
        }

        /// <summary>
        /// Adds SOLO switches for slots 01 to 30 only. Unlike the fader, ON and SEL groups, it has
        /// no Master\Lr or Master\Mono entry, so "Coordinator\UI\Master\Lr\SoloSw" returns
        /// CONTROL_INVALID.
        /// </summary>
        private void vPopulateSOLO ()
        {
            // SOLO switches (main fader bay).
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_29;
            // Slot30 is the last SOLO entry, and this method ends here without any master entries.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\SoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_30;
        }

        /// <summary>
        /// Adds the fader layer selection switches. There are eight paths but only six distinct
        /// IDs, because BusSw and MatrixSw reuse LAYER_C and LAYER_D. Forward lookups are
        /// unaffected. For example, both "FaderLayer\InCSw" and "FaderLayer\BusSw" return
        /// SWITCH_LAYER_C.
        /// </summary>
        private void vPopulateFaderPages ()
        {
            // Fader Layer Selection.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InASw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_A;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InBSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_B;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InCSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_C;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InDSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_D;
            // This path shares SWITCH_LAYER_C with InCSw. GetObjectID(SWITCH_LAYER_C) can
            // therefore return only one of the two paths, whichever the dictionary enumerates
            // first.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\BusSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_C;
            // This path shares SWITCH_LAYER_D with InDSw, so the reverse lookup for LAYER_D yields
            // one of the two paths, not both.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\MatrixSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_D;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\GeqLoSw"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_GEQ_LO;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\GeqHiSw"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LAYER_GEQ_HI;
        }

        /// <summary>
        /// Adds two setup switches and eight mute group switches, all under the "Mute" path. The
        /// VCASw key sits in the Mute path but maps to the VCA setup ID, not to a mute ID.
        /// </summary>
        private void vPopulateMuteGroup ()
        {
            // Mute Group Hardware.
            m_dictControlIDMap["Coordinator\\UI\\Mute\\VCASw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_VCA_SETUP;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\SetupSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_SETUP;

            // Group paths are unpadded ("Group1" to "Group8") while the IDs are padded (MUTE_01 to
            // MUTE_08). "Coordinator\UI\Mute\Group01\MuteSw" therefore returns CONTROL_INVALID.
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group1\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_01;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group2\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_02;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group3\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_03;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group4\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_04;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group5\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_05;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group6\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_06;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group7\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_07;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group8\\MuteSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_MUTE_08;
        }

        /// <summary>
        /// Adds three switches directly under "Global", beside the global encoders, for the gain,
        /// filter and pan IDs.
        /// </summary>
        private void vPopulateGlobal ()
        {
            // Global layer enablers.
            m_dictControlIDMap["Coordinator\\UI\\Global\\GainSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_GAINS;
            m_dictControlIDMap["Coordinator\\UI\\Global\\FilterSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_FILTERS;
            m_dictControlIDMap["Coordinator\\UI\\Global\\PanSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_GLOBAL_PANS;
        }

        /// <summary>
        /// Adds the "Follow" switches: buses 01 to 14 with two-digit names, then matrices 1 to 4
        /// and Lexicon effects 1 to 4 with single digits. Path numbering style changes between
        /// these sub-groups, so callers must match each one exactly.
        /// </summary>
        private void vPopulateSends ()
        {
            // Follow selections.
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus01Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus02Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus03Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus04Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_04;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus05Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_05;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus06Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_06;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus07Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_07;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus08Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_08;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus09Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_09;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus10Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_10;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus11Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_11;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus12Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_12;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus13Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_13;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus14Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_BUS_14;

            // Matrix paths use "Matrix1Sw" to "Matrix4Sw" and map to the FOLLOW_MTX_01 to
            // FOLLOW_MTX_04 IDs.
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix1Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_MTX_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix2Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_MTX_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix3Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_MTX_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix4Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_MTX_04;

            // Lexicon follow paths sit under "Follow\Lexicon" with names "Fx1Sw" to "Fx4Sw". They
            // map to FOLLOW_FX IDs, not LEXICON IDs. The LEXICON switch IDs come from separate
            // "UI\Lexicon" paths in vPopulateMenuSwitches.
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx1Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx2Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx3Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx4Sw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FOLLOW_FX_04;
        }

        /// <summary>
        /// Adds the on/off switches for the fat channel sections. These share their section paths
        /// (In, Gate, Comp, Eq, Out) with the fat channel encoders. They are told apart only by the
        /// "Sw" versus "Enc" suffix on the last segment.
        /// </summary>
        private void vPopulateDynamicSwitches ()
        {
            // Fat Channel switches.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\48vSw"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_48V;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\PhaseSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE;
            // "In\HpFilterSw" maps to the FILTERS switch ID. "In\HpFilterEnc" in vPopulateEncoders
            // maps to the input HPF encoder ID, so the one-word suffix picks the control kind.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\HpFilterSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\GateSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\CompSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\EqSw"]       = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\LrSw"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_LR;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\MonoSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO;
        }

        /// <summary>
        /// Adds the remaining front-panel switches: touchscreen menu and apply, cue list actions,
        /// alternate function, clear, Lexicon and the display encoder push.
        /// </summary>
        private void vPopulateMenuSwitches ()
        {
            // Touchscreen switches.
            m_dictControlIDMap["Coordinator\\UI\\Touchscreen\\MenuSw"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_MENU;
            m_dictControlIDMap["Coordinator\\UI\\Touchscreen\\ApplySw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_APPLY;

            // Cue list switches.
            m_dictControlIDMap["Coordinator\\UI\\CueList\\CueListSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CUE_LIST;
            m_dictControlIDMap["Coordinator\\UI\\CueList\\NextSw"]    = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_NEXT;
            m_dictControlIDMap["Coordinator\\UI\\CueList\\StoreSw"]   = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_STORE;
            m_dictControlIDMap["Coordinator\\UI\\CueList\\RecallSw"]  = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_RECALL;
            // AltFunctionSw sits directly under "Coordinator\UI" even though it is written among
            // the cue list entries. Its path has no "CueList" segment.
            m_dictControlIDMap["Coordinator\\UI\\AltFunctionSw"]      = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ALT_FUNCTION;

            // Clear switches.
            m_dictControlIDMap["Coordinator\\UI\\Clear\\ClearSoloSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR_SOLO;
            m_dictControlIDMap["Coordinator\\UI\\Clear\\ClearSw"]     = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CLEAR;

            // Lexicon effects.
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\OnSw"]         = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_ON;
            // Lexicon tap paths use "Lex1" to "Lex4" with one digit and map to the TAP_01 to
            // TAP_04 IDs. The single "Lexicon\OnSw" above is a separate LEXICON_ON ID, distinct
            // from the per-slot "OnSw" keys under FaderBay.
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex1\\TapSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_TAP_01;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex2\\TapSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_TAP_02;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex3\\TapSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_TAP_03;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex4\\TapSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_LEXICON_TAP_04;

            // Display encoder switch.
            m_dictControlIDMap["Coordinator\\UI\\Display\\EncoderSw"] = EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_ENCODER;
        }

        /// <summary>
        /// Fills the response map with three screen indicator entries under "Coordinator\UI\Main".
        /// These are the only paths GetResponseID can resolve; any other string returns
        /// RESPONSE_INVALID.
        /// </summary>
        private void vPopulateLEDResponses()
        {
            // Response keys follow the same backslash path style as control keys, but they live
            // only in m_dictResponseIDMap. GetControlID on this path returns CONTROL_INVALID.
            m_dictResponseIDMap["Coordinator\\UI\\Main\\AFL"] = EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_AFL;
            m_dictResponseIDMap["Coordinator\\UI\\Main\\PFL"] = EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_PFL;
            m_dictResponseIDMap["Coordinator\\UI\\Main\\SIP"] = EPerformerResponseID.E_PERFORMER_RESPONSE_LED_SCREEN_INDICATOR_SIP;
        }

        /// <summary>
        /// Forward lookup from a UI path to a control ID. Matching is exact, ordinal and
        /// case-sensitive. A missing key and a null key both end in the catch and give
        /// E_PERFORMER_CONTROL_INVALID, so callers must compare against INVALID rather than expect
        /// an exception. For example, "Coordinator\UI\Master\Mono\OnSw" gives SWITCH_ON_MONO, and
        /// "Coordinator\UI\Master\Mono\SoloSw" gives INVALID.
        /// </summary>
        public EPerformerControlID GetControlID(string strObjectID)
        {
            try
            {
                // The dictionary indexer throws KeyNotFoundException for an absent key and
                // ArgumentNullException for a null key. Both are turned into the INVALID result
                // below.
                return m_dictControlIDMap[strObjectID];
            }
            catch (Exception)
            {
                // Returned for any lookup failure, so an empty string, a wrong case or a wrong
                // slash direction all look the same to the caller.
                return EPerformerControlID.E_PERFORMER_CONTROL_INVALID;
            }
        }

        /// <summary>
        /// Forward lookup from an indicator path to a response ID. It works like GetControlID but
        /// reads only the response map, so it resolves just the three "UI\Main" indicator paths.
        /// Anything else, including null and valid control paths, returns
        /// E_PERFORMER_RESPONSE_INVALID.
        /// </summary>
        public EPerformerResponseID GetResponseID(string strObjectID)
        {
            try
            {
                // The indexer throws for a missing or null key. The catch below turns either case
                // into the INVALID response ID.
                return m_dictResponseIDMap[strObjectID];
            }
            catch (Exception)
            {
                return EPerformerResponseID.E_PERFORMER_RESPONSE_INVALID;
            }
        }

        /// <summary>
        /// Reverse lookup from a control ID to its UI path, searching only the control map;
        /// response IDs have no reverse lookup here. Each call walks the pairs one by one, so its
        /// cost grows with the table size. For example, FADER_05 returns
        /// "Coordinator\UI\FaderBay\Slot05\Fader", written with single backslashes at run time.
        /// </summary>
        public string GetObjectID (EPerformerControlID eControlID)
        {
            // Stops at the first pair whose value matches. For the LAYER_C and LAYER_D IDs, which
            // two paths share, the result depends on enumeration order. Dictionary does not
            // document that order.
            foreach (KeyValuePair<string, EPerformerControlID> kvp in m_dictControlIDMap)
            {
                // Plain enum equality. An ID that no pair carries, such as
                // E_PERFORMER_CONTROL_INVALID, never matches and falls through to the empty
                // result.
                if (eControlID == kvp.Value)
                {
                    return kvp.Key;
                }
            }

            // An empty string, not null, signals "no path". Callers should test with
            // string.IsNullOrEmpty or compare to string.Empty before using the result as a path.
            return string.Empty;
        }
    }
}
