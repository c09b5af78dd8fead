namespace VirtualPerformer.Common
{
    /// <summary>
    /// Fat channel encoders. The sections walk every value from 0 up, so the values run without gaps
    /// in tag order: value = tag - 30.
    /// </summary>
    public enum EFatSectEncoder
    {
        IN_GAIN_ENCODER = 0,
        IN_HPF_ENCODER,
        GATE_ATT_ENCODER,
        GATE_REL_ENCODER,
        GATE_DEPTH_ENCODER,
        GATE_THR_ENCODER,
        GATE_SC_LPF_ENCODER,
        GATE_SC_HPF_ENCODER,
        COMP_ATT_ENCODER,
        COMP_REL_ENCODER,
        COMP_GAIN_ENCODER,
        COMP_THR_ENCODER,
        COMP_RATIO_ENCODER,
        EQ_HF_GAIN_ENCODER,
        EQ_HF_FREQ_ENCODER,
        EQUALIZER_HF_Q_ENCODER,
        EQ_HIMID_GAIN_ENCODER,
        EQ_HIMID_FREQ_ENCODER,
        EQ_HIMID_Q_ENCODER,
        EQ_LOMID_GAIN_ENCODER,
        EQ_LOMID_FREQ_ENCODER,
        EQ_LOMID_Q_ENCODER,
        EQ_LF_GAIN_ENCODER,
        EQ_LF_FREQ_ENCODER,
        EQ_LFSHELFTI_Q_ENCODER,
        OUT_DELAY_ENCODER,
        OUTPAN_ENCODER
    };

    /// <summary>
    /// Fat channel switches, without gaps from 0 in tag order (tags 230 to 237).
    /// </summary>
    public enum EFatSectSwitchIndex
    {
        INPHASE48V_SWITCH = 0,
        INPHASE_SWITCH,
        INHPFILTER_SWITCH,
        GATE_SWITCH,
        COMPRESSOR_SWITCH,
        EQUALIZER_SWITCH,
        OUTL_R_SWITCH,
        OUTMONO_SWITCH
    };

    /// <summary>
    /// Fader layer switches, without gaps from 0 in tag order (tags 189 to 194).
    /// </summary>
    public enum EFaderSwitchIndex
    {
        FadersInA = 0,
        FadersInB,
        FadersBus,
        FadersMtx,
        FadersGeqLo,
        FadersGeqHi
    };

    /// <summary>
    /// Mute section switch tags; they equal the engine's control ids 195 to 204.
    /// </summary>
    public enum eMuteGroupSwitchID
    {
        MuteButton = 195,
        VCAButton = 196,
        Mute1Button = 197,
        Mute2Button = 198,
        Mute3Button = 199,
        Mute4Button = 200,
        Mute5Button = 201,
        Mute6Button = 202,
        Mute7Button = 203,
        Mute8Button = 204
    };
}
