/*
 * Names encoder settings; Quality, the sole member, equals zero, the default.
 */
namespace peak.ipl.encoder
{
    public enum EncoderOption
    {
        Quality = 0,
    }
}
