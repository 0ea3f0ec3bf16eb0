/*
 * Two directions, with Horizontal as 0 and Vertical as 1.
 */
namespace peak.ipl {

public enum Orientation {
  Horizontal,
  Vertical
}

}
