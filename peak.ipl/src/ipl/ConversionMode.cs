/*
 * Conversion modes numbered from 1, so Fast is 1, HighQuality 2 and Classic 3.
 */
namespace peak.ipl {

public enum ConversionMode {
  Fast = 1,
  HighQuality,
  Classic
}

}
