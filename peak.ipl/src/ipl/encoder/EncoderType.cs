/*
 * Names encoder kinds; Raw is zero, so a default EncoderType means Raw.
 */
namespace peak.ipl.encoder
{
    public enum EncoderType
    {
        Raw = 0,
        MJPEG = 1,
    }
}
