/*
 * Byte orders that PixelFormat.Endianness returns by casting a native integer.
 */
namespace peak.ipl {

public enum Endianness {
  Unknown,
  LittleEndian,
  BigEndian
}

}
