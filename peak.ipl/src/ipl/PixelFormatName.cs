/*
 * Names image pixel formats, each pinned to an explicit integer code. The code, not the order of
 * declaration, identifies a format, so members can be reordered but no value may change. No two
 * members share a code, so converting a code back to the enum gives exactly one name.
 */
namespace peak.ipl
{
    /// <summary>
    /// No underlying type is given, so the enum is backed by int. The largest codes, just above one
    /// billion, still fit below int.MaxValue.
    /// </summary>
    public enum PixelFormatName
    {
        /// <summary>
        /// Zero is the enum's default value, so an unset field or default(PixelFormatName) reads as
        /// Invalid.
        /// </summary>
        Invalid = 0,
        BayerGR8 = 17301512,
        BayerGR10 = 17825804,
        BayerGR12 = 17825808,
        BayerRG8 = 17301513,
        BayerRG10 = 17825805,
        BayerRG12 = 17825809,
        BayerGB8 = 17301514,
        BayerGB10 = 17825806,
        BayerGB12 = 17825810,
        BayerBG8 = 17301515,
        BayerBG10 = 17825807,
        BayerBG12 = 17825811,
        Mono8 = 17301505,
        Mono10 = 17825795,
        Mono12 = 17825797,
        Mono16 = 17825799,
        Confidence8 = 17301702,
        Confidence16 = 17825991,
        Coord3D_C8 = 17301681,
        Coord3D_C16 = 17825976,
        Coord3D_C32f = 18874559,
        Coord3D_ABC32f = 39846080,
        YUV420_8_YY_UV_SemiplanarPELRIMEX = 1108082689,
        YUV420_8_YY_VU_SemiplanarPELRIMEX = 1108082690,
        YUV422_8_UYVY = 34603039,
        RGB8 = 35127316,
        RGB10 = 36700184,
        RGB12 = 36700186,
        BGR8 = 35127317,
        BGR10 = 36700185,
        BGR12 = 36700187,
        RGBa8 = 35651606,
        RGBa10 = 37748831,
        RGBa12 = 37748833,
        BGRa8 = 35651607,
        BGRa10 = 37748812,
        BGRa12 = 37748814,
        BayerBG10p = 17432658,
        BayerBG12p = 17563731,
        BayerGB10p = 17432660,
        BayerGB12p = 17563733,
        BayerGR10p = 17432662,
        BayerGR12p = 17563735,
        BayerRG10p = 17432664,
        BayerRG12p = 17563737,
        Mono10p = 17432646,
        Mono12p = 17563719,
        RGB10p32 = 35651613,
        BGR10p32 = 35651614,
        /// <summary>
        /// Casting an integer that is not in this list raises no error but gives an unnamed value;
        /// Enum.IsDefined tells the two apart.
        /// </summary>
        BayerRG10g40PELRIMEX = 1073741825,
        BayerGB10g40PELRIMEX = 1073741826,
        BayerGR10g40PELRIMEX = 1073741827,
        BayerBG10g40PELRIMEX = 1073741828,
        BayerRG12g24PELRIMEX = 1073741841,
        BayerGB12g24PELRIMEX = 1073741842,
        BayerGR12g24PELRIMEX = 1073741843,
        BayerBG12g24PELRIMEX = 1073741844,
        Mono10g40PELRIMEX = 1073741839,
        Mono12g24PELRIMEX = 1073741855,
    }
}
