/*
 * Interpolation choices numbered from zero in listed order, nearest through nearest_exact.
 */
namespace peak.ipl {

public enum InterpolationAlgorithm {
  nearest = 0,
  linear,
  cubic,
  area,
  lanczos4,
  linear_exact,
  nearest_exact
}

}
