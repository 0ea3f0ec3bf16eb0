/*
 * Bayer mosaic layouts, plus Unknown and None, that PixelFormat.BayerPattern returns.
 */
namespace peak.ipl {

public enum BayerPattern {
  Unknown,
  None,
  Bayer_GR,
  Bayer_RG,
  Bayer_GB,
  Bayer_BG
}

}
