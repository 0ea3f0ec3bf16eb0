// Stand-in for the image-processing library's native side, reading the caller's images and
// settings: colour-correction factors, chromatic adaption to a colour temperature, the colour
// corrector (factors and saturation), gamma with digital black, per-channel gain, and the value
// ranges these and the video writer report.
#include "melbetix_standin.h"

#include <array>
#include <cmath>

namespace mbx {

// Nine factors in the order RR, GR, BR, RG, GG, BG, RB, GB, BB: the first letter is the input
// channel, the second the output channel, so f[3 * out + in].
struct ColorCorrectionFactors { float f[9] = {1, 0, 0, 0, 1, 0, 0, 0, 1}; };
typedef std::array<float, 9> FloatArray9;

template <class T> struct Range { T minimum, maximum, increment; };

template <class T>
static bool inRange(const Range<T>& r, T v) {
  if (v < r.minimum || v > r.maximum) return false;
  if (r.increment <= 0) return true;
  double steps = double(v - r.minimum) / r.increment;
  return std::fabs(steps - std::round(steps)) < 1e-6;
}

template <class T>
static void requireRange(T v, T minimum, T maximum, const char* param) {
  if (v < minimum || v > maximum)
    throw ArgumentError(std::string(param) + " " + std::to_string(v) + " lies outside [" + std::to_string(minimum) +
                        ", " + std::to_string(maximum) + "]", param);
}

typedef std::array<std::array<double, 3>, 3> Matrix;

static Matrix multiply(const Matrix& a, const Matrix& b) {
  Matrix r{};
  for (int i = 0; i < 3; ++i)
    for (int j = 0; j < 3; ++j)
      for (int k = 0; k < 3; ++k) r[i][j] += a[i][k] * b[k][j];
  return r;
}

static std::array<double, 3> mapVector(const Matrix& m, const std::array<double, 3>& v) {
  return {m[0][0] * v[0] + m[0][1] * v[1] + m[0][2] * v[2], m[1][0] * v[0] + m[1][1] * v[1] + m[1][2] * v[2],
          m[2][0] * v[0] + m[2][1] * v[1] + m[2][2] * v[2]};
}

static Matrix invert(const Matrix& m) {
  double det = m[0][0] * (m[1][1] * m[2][2] - m[1][2] * m[2][1]) - m[0][1] * (m[1][0] * m[2][2] - m[1][2] * m[2][0]) +
               m[0][2] * (m[1][0] * m[2][1] - m[1][1] * m[2][0]);
  Matrix r;
  for (int i = 0; i < 3; ++i)
    for (int j = 0; j < 3; ++j) {
      int a = (j + 1) % 3, b = (j + 2) % 3, c = (i + 1) % 3, d = (i + 2) % 3;
      r[i][j] = (m[a][c] * m[b][d] - m[a][d] * m[b][c]) / det;
    }
  return r;
}

static Matrix toMatrix(const ColorCorrectionFactors& c) {
  Matrix m;
  for (int i = 0; i < 9; ++i) m[i / 3][i % 3] = c.f[i];
  return m;
}

static ColorCorrectionFactors toFactors(const Matrix& m) {
  ColorCorrectionFactors c;
  for (int i = 0; i < 9; ++i) c.f[i] = float(m[i / 3][i % 3]);
  return c;
}

// XYZ (Y = 1) of the chromaticity x, y.
static std::array<double, 3> whiteXYZ(double x, double y) { return {x / y, 1.0, (1 - x - y) / y}; }

// ---- chromatic adaption ----

enum ColorSpaceValue : int { SRGB_D50 = 1, SRGB_D65, CIE_RGB_E, ECI_RGB_D50, Adobe_RGB_D65 };
enum AdaptionValue : int { Legacy = 1, Bradford = 2 };

struct ChromaticAdapter {
  int colorSpace = SRGB_D65;
  int algorithm = Bradford;
};

static const Range<uint32_t> temperatureRange{1667, 25000, 1};

// Chromaticity of a black body at `kelvin` (cubic approximation of the Planckian locus).
static std::array<double, 3> planckianWhite(double t) {
  double x = t <= 4000 ? -0.2661239e9 / (t * t * t) - 0.2343589e6 / (t * t) + 0.8776956e3 / t + 0.179910
                       : -3.0258469e9 / (t * t * t) + 2.1070379e6 / (t * t) + 0.2226347e3 / t + 0.240390;
  double y = t <= 2222   ? -1.1063814 * x * x * x - 1.34811020 * x * x + 2.18555832 * x - 0.20219683
             : t <= 4000 ? -0.9549476 * x * x * x - 1.37418593 * x * x + 2.09137015 * x - 0.16748867
                         : 3.0817580 * x * x * x - 5.87338670 * x * x + 3.75112997 * x - 0.37001483;
  return whiteXYZ(x, y);
}

// RGB -> XYZ of a colour space from its primaries and white point.
static Matrix rgbToXYZ(int colorSpace, std::array<double, 3>& white) {
  static const double spaces[5][8] = {
    // red x, y, green x, y, blue x, y, white x, y
    {0.64, 0.33, 0.30, 0.60, 0.15, 0.06, 0.3457, 0.3585},
    {0.64, 0.33, 0.30, 0.60, 0.15, 0.06, 0.3127, 0.3290},
    {0.7347, 0.2653, 0.2738, 0.7174, 0.1666, 0.0089, 1.0 / 3, 1.0 / 3},
    {0.67, 0.33, 0.21, 0.71, 0.14, 0.08, 0.3457, 0.3585},
    {0.64, 0.33, 0.21, 0.71, 0.15, 0.06, 0.3127, 0.3290},
  };
  const double* s = spaces[colorSpace - 1];
  Matrix p;
  for (int c = 0; c < 3; ++c) {
    std::array<double, 3> v = whiteXYZ(s[2 * c], s[2 * c + 1]);
    for (int r = 0; r < 3; ++r) p[r][c] = v[r];
  }
  white = whiteXYZ(s[6], s[7]);
  std::array<double, 3> scale = mapVector(invert(p), white);
  for (int r = 0; r < 3; ++r)
    for (int c = 0; c < 3; ++c) p[r][c] *= scale[c];
  return p;
}

// The factors that turn an image taken under light of `kelvin` into one whose white is the white
// of the target colour space, applied before `factors`.
static ColorCorrectionFactors adaptionMatrix(const ChromaticAdapter& a, uint32_t kelvin, const ColorCorrectionFactors& factors) {
  if (!inRange(temperatureRange, kelvin))
    throw ArgumentError("colour temperature " + std::to_string(kelvin) + " K lies outside the temperature range", "colorTemperature");
  std::array<double, 3> targetWhite;
  Matrix toXYZ = rgbToXYZ(a.colorSpace, targetWhite);
  std::array<double, 3> sourceWhite = planckianWhite(kelvin);
  Matrix cone = a.algorithm == Bradford
                  ? Matrix{{{0.8951, 0.2664, -0.1614}, {-0.7502, 1.7135, 0.0367}, {0.0389, -0.0685, 1.0296}}}
                  : Matrix{{{1, 0, 0}, {0, 1, 0}, {0, 0, 1}}};
  std::array<double, 3> src = mapVector(cone, sourceWhite), dst = mapVector(cone, targetWhite);
  Matrix scale{};
  for (int i = 0; i < 3; ++i) scale[i][i] = dst[i] / src[i];
  Matrix adapt = multiply(invert(cone), multiply(scale, cone));
  Matrix rgb = multiply(invert(toXYZ), multiply(adapt, toXYZ));
  return toFactors(multiply(toMatrix(factors), rgb));
}

// ---- colour corrector ----

struct ColorCorrector {
  ColorCorrectionFactors factors;
  float saturation = 1;
};
static const float saturationMin = 0, saturationMax = 2;

static void requireColour(const Image& image, const char* param) {
  const FormatInfo& f = image.info();
  if (!f.isColour() || f.isBayer())
    throw ArgumentError(std::string("pixel format ") + f.text + " is not supported", param);
}

static void correctColours(const ColorCorrector& c, Image& image) {
  const FormatInfo& f = image.info();
  // Saturation moves each colour away from (or towards) its luminance.
  const double luma[3] = {0.299, 0.587, 0.114};
  Matrix s;
  for (int i = 0; i < 3; ++i)
    for (int j = 0; j < 3; ++j) s[i][j] = (1 - c.saturation) * luma[j] + (i == j ? c.saturation : 0);
  Matrix m = multiply(s, toMatrix(c.factors));
  const int channel[3] = {f.red, f.green, f.blue};
  double maxValue = f.maxValue();
  for (size_t p = 0; p < image.pixelCount(); ++p) {
    std::array<double, 3> in;
    for (int i = 0; i < 3; ++i) in[i] = image.get(p, channel[i]);
    std::array<double, 3> out = mapVector(m, in);
    for (int i = 0; i < 3; ++i) image.set(p, channel[i], uint32_t(std::clamp(out[i], 0.0, maxValue) + 0.5));
  }
}

// ---- gamma ----

// out = ((in - black) / (1 - black)) ^ (1 / gamma), each as a share of the full scale; alpha stays.
struct GammaCorrector {
  float gamma = 1;
  float digitalBlack = 0;  // fraction of the full scale that becomes black
};
static const float gammaMin = 0.3f, gammaMax = 3, blackMin = 0, blackMax = 0.5f;

static void correctGamma(const GammaCorrector& g, Image& image) {
  const FormatInfo& f = image.info();
  uint32_t maxValue = f.maxValue();
  std::vector<uint32_t> table(maxValue + 1);
  for (uint32_t v = 0; v <= maxValue; ++v) {
    double x = std::max(0.0, (double(v) / maxValue - g.digitalBlack) / (1 - g.digitalBlack));
    table[v] = uint32_t(std::pow(std::min(x, 1.0), 1.0 / g.gamma) * maxValue + 0.5);
  }
  for (size_t p = 0; p < image.pixelCount(); ++p)
    for (uint32_t c = 0; c < f.channels; ++c)
      if (int(c) != f.alpha) image.set(p, c, table[std::min(image.get(p, c), maxValue)]);
}

// ---- gain ----

struct Gain { float master = 1, colour[3] = {1, 1, 1}; };
static const float gainMin = 1, gainMax = 10;

static void applyGain(const Gain& g, Image& image) {
  const FormatInfo& f = image.info();
  double maxValue = f.maxValue();
  for (uint32_t y = 0; y < image.height; ++y)
    for (uint32_t x = 0; x < image.width; ++x) {
      size_t p = size_t(y) * image.width + x;
      for (uint32_t c = 0; c < f.channels; ++c) {
        if (int(c) == f.alpha) continue;
        int colour = f.isBayer() ? bayerColour(image.format, x, y)
                     : int(c) == f.red ? 0 : int(c) == f.green ? 1 : int(c) == f.blue ? 2 : -1;
        double gain = g.master * (colour < 0 ? 1 : g.colour[colour]);
        image.set(p, c, uint32_t(std::min(image.get(p, c) * gain, maxValue) + 0.5));
      }
    }
}

// Process: a new image with the result; ProcessInPlace: the caller's image changed.
template <class F>
static Image* processed(const Image& input, F&& change) {
  std::unique_ptr<Image> out(cloneImage(input));
  change(*out);
  return out.release();
}

}  // namespace mbx

using namespace mbx;

// ---- ranges ----

#define MBX_RANGE(Name, T)                                                                                 \
  MBX_EXPORT void* CSharp_new_peak_ipl_##Name(T minimum, T maximum, T increment) {                         \
    return guard([&]() -> void* {                                                                          \
      if (minimum > maximum) throw ArgumentError("minimum is greater than maximum", "min");                \
      return new Range<T>{minimum, maximum, increment};                                                    \
    });                                                                                                    \
  }                                                                                                        \
  MBX_EXPORT void CSharp_delete_peak_ipl_##Name(void* p) { delete static_cast<Range<T>*>(p); }             \
  MBX_EXPORT T CSharp_peak_ipl_##Name##_Minimum(void* p) { return guard([&] { return ref<Range<T>>(p, "self").minimum; }); } \
  MBX_EXPORT T CSharp_peak_ipl_##Name##_Maximum(void* p) { return guard([&] { return ref<Range<T>>(p, "self").maximum; }); } \
  MBX_EXPORT T CSharp_peak_ipl_##Name##_Increment(void* p) { return guard([&] { return ref<Range<T>>(p, "self").increment; }); } \
  MBX_EXPORT int CSharp_peak_ipl_##Name##_InRange(void* p, T value) {                                      \
    return guard([&] { return int(inRange(ref<Range<T>>(p, "self"), value)); });                           \
  }

MBX_RANGE(RangeUint32, uint32_t)
MBX_RANGE(RangeInt32, int32_t)
MBX_RANGE(RangeDouble, double)

// ---- FloatArray9 ----

MBX_EXPORT void* CSharp_new_std_FloatArray9__SWIG_0() { return new FloatArray9{}; }
MBX_EXPORT void CSharp_delete_std_FloatArray9(void* p) { delete static_cast<FloatArray9*>(p); }
MBX_EXPORT unsigned CSharp_std_FloatArray9_size(void* p) { return guard([&] { return unsigned(ref<FloatArray9>(p, "self").size()); }); }
MBX_EXPORT float CSharp_std_FloatArray9_getitem(void* p, int i) {
  return guard([&] {
    FloatArray9& a = ref<FloatArray9>(p, "self");
    if (i < 0 || i >= 9) throw ArgumentError("index out of range", "index");
    return a[i];
  });
}
MBX_EXPORT void CSharp_std_FloatArray9_setitem(void* p, int i, float v) {
  guard([&] {
    FloatArray9& a = ref<FloatArray9>(p, "self");
    if (i < 0 || i >= 9) throw ArgumentError("index out of range", "index");
    a[i] = v;
  });
}

// ---- ColorCorrectionFactors ----

MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_0(float rr, float gr, float br, float rg, float gg, float bg,
                                                                    float rb, float gb, float bb) {
  return new ColorCorrectionFactors{{rr, gr, br, rg, gg, bg, rb, gb, bb}};
}
MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_1(void* factors) {
  return guard([&]() -> void* {
    ColorCorrectionFactors* c = new ColorCorrectionFactors();
    FloatArray9& a = ref<FloatArray9>(factors, "factors");
    std::copy(a.begin(), a.end(), c->f);
    return c;
  });
}
MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_2() { return new ColorCorrectionFactors(); }
// The wrapper hands its object over (swigRelease): this one takes its place.
MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_3(void* other) {
  return guard([&]() -> void* { return &ref<ColorCorrectionFactors>(other, "o"); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_ColorCorrectionFactors(void* p) { delete static_cast<ColorCorrectionFactors*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_ColorCorrectionFactors_Identity() { return new ColorCorrectionFactors(); }
MBX_EXPORT void* CSharp_peak_ipl_ColorCorrectionFactors_AsArray(void* p) {
  return guard([&]() -> void* {
    ColorCorrectionFactors& c = ref<ColorCorrectionFactors>(p, "self");
    FloatArray9* a = new FloatArray9();
    std::copy(c.f, c.f + 9, a->begin());
    return a;
  });
}

#define MBX_FACTOR(Name, index)                                                                            \
  MBX_EXPORT void CSharp_peak_ipl_ColorCorrectionFactors_factor##Name##_set(void* p, float v) {             \
    guard([&] { ref<ColorCorrectionFactors>(p, "self").f[index] = v; });                                  \
  }                                                                                                        \
  MBX_EXPORT float CSharp_peak_ipl_ColorCorrectionFactors_factor##Name##_get(void* p) {                     \
    return guard([&] { return ref<ColorCorrectionFactors>(p, "self").f[index]; });                        \
  }

MBX_FACTOR(RR, 0) MBX_FACTOR(GR, 1) MBX_FACTOR(BR, 2)
MBX_FACTOR(RG, 3) MBX_FACTOR(GG, 4) MBX_FACTOR(BG, 5)
MBX_FACTOR(RB, 6) MBX_FACTOR(GB, 7) MBX_FACTOR(BB, 8)

// ---- ChromaticAdapter ----

MBX_EXPORT void* CSharp_new_peak_ipl_ChromaticAdapter__SWIG_0() { return new ChromaticAdapter(); }
MBX_EXPORT void* CSharp_new_peak_ipl_ChromaticAdapter__SWIG_1(void* other) {
  return guard([&]() -> void* { return new ChromaticAdapter(ref<ChromaticAdapter>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_ChromaticAdapter(void* p) { delete static_cast<ChromaticAdapter*>(p); }
MBX_EXPORT int CSharp_peak_ipl_ChromaticAdapter_TargetColorSpace(void* p) { return guard([&] { return ref<ChromaticAdapter>(p, "self").colorSpace; }); }
MBX_EXPORT void CSharp_peak_ipl_ChromaticAdapter_SetTargetColorSpace(void* p, int colorSpace) {
  guard([&] {
    ChromaticAdapter& a = ref<ChromaticAdapter>(p, "self");
    requireRange(colorSpace, int(SRGB_D50), int(Adobe_RGB_D65), "colorSpace");
    a.colorSpace = colorSpace;
  });
}
MBX_EXPORT int CSharp_peak_ipl_ChromaticAdapter_AdaptionAlgorithm(void* p) { return guard([&] { return ref<ChromaticAdapter>(p, "self").algorithm; }); }
MBX_EXPORT void CSharp_peak_ipl_ChromaticAdapter_SetAdaptionAlgorithm(void* p, int algorithm) {
  guard([&] {
    ChromaticAdapter& a = ref<ChromaticAdapter>(p, "self");
    requireRange(algorithm, int(Legacy), int(Bradford), "algorithm");
    a.algorithm = algorithm;
  });
}
MBX_EXPORT void* CSharp_peak_ipl_ChromaticAdapter_TemperatureRange(void* p) {
  return guard([&]() -> void* { ref<ChromaticAdapter>(p, "self"); return new Range<uint32_t>(temperatureRange); });
}
MBX_EXPORT void* CSharp_peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_0(void* p, unsigned kelvin, void* factors) {
  return guard([&]() -> void* {
    return new ColorCorrectionFactors(
      adaptionMatrix(ref<ChromaticAdapter>(p, "self"), kelvin, ref<ColorCorrectionFactors>(factors, "correctionFactors")));
  });
}
MBX_EXPORT void* CSharp_peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_1(void* p, unsigned kelvin) {
  return guard([&]() -> void* { return new ColorCorrectionFactors(adaptionMatrix(ref<ChromaticAdapter>(p, "self"), kelvin, {})); });
}

// ---- ColorCorrector ----

MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrector__SWIG_0() { return new ColorCorrector(); }
MBX_EXPORT void* CSharp_new_peak_ipl_ColorCorrector__SWIG_1(void* other) {
  return guard([&]() -> void* { return new ColorCorrector(ref<ColorCorrector>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_ColorCorrector(void* p) { delete static_cast<ColorCorrector*>(p); }
MBX_EXPORT void CSharp_peak_ipl_ColorCorrector_SetColorCorrectionFactors(void* p, void* factors) {
  guard([&] { ref<ColorCorrector>(p, "self").factors = ref<ColorCorrectionFactors>(factors, "colorCorrectorFactors"); });
}
MBX_EXPORT void* CSharp_peak_ipl_ColorCorrector_ColorCorrectionFactors(void* p) {
  return guard([&]() -> void* { return new ColorCorrectionFactors(ref<ColorCorrector>(p, "self").factors); });
}
MBX_EXPORT float CSharp_peak_ipl_ColorCorrector_Saturation(void* p) { return guard([&] { return ref<ColorCorrector>(p, "self").saturation; }); }
MBX_EXPORT float CSharp_peak_ipl_ColorCorrector_SaturationMin(void* p) { return guard([&] { ref<ColorCorrector>(p, "self"); return saturationMin; }); }
MBX_EXPORT float CSharp_peak_ipl_ColorCorrector_SaturationMax(void* p) { return guard([&] { ref<ColorCorrector>(p, "self"); return saturationMax; }); }
MBX_EXPORT void CSharp_peak_ipl_ColorCorrector_SetSaturation(void* p, float saturation) {
  guard([&] {
    ColorCorrector& c = ref<ColorCorrector>(p, "self");
    requireRange(saturation, saturationMin, saturationMax, "saturation");
    c.saturation = saturation;
  });
}
// The adaption for `kelvin` goes before the factors the corrector holds.
MBX_EXPORT void CSharp_peak_ipl_ColorCorrector_ApplyChromaticAdaption(void* p, void* adapter, unsigned kelvin) {
  guard([&] {
    ColorCorrector& c = ref<ColorCorrector>(p, "self");
    c.factors = adaptionMatrix(ref<ChromaticAdapter>(adapter, "chromaticAdapter"), kelvin, c.factors);
  });
}
MBX_EXPORT int CSharp_peak_ipl_ColorCorrector_IsPixelFormatSupported(void* p, int name) {
  return guard([&] {
    ref<ColorCorrector>(p, "self");
    const FormatInfo* f = findFormat(name);
    return int(f && f->isColour() && !f->isBayer());
  });
}
MBX_EXPORT void CSharp_peak_ipl_ColorCorrector_ProcessInPlace(void* p, void* image) {
  guard([&] {
    ColorCorrector& c = ref<ColorCorrector>(p, "self");
    Image& i = pixels(image, "image");
    requireColour(i, "image");
    correctColours(c, i);
  });
}
MBX_EXPORT void* CSharp_peak_ipl_ColorCorrector_Process(void* p, void* image) {
  return guard([&]() -> void* {
    ColorCorrector& c = ref<ColorCorrector>(p, "self");
    Image& in = pixels(image, "inputImage");
    requireColour(in, "inputImage");
    return processed(in, [&](Image& out) { correctColours(c, out); });
  });
}

// ---- GammaCorrector ----

MBX_EXPORT void* CSharp_new_peak_ipl_GammaCorrector__SWIG_0() { return new GammaCorrector(); }
MBX_EXPORT void* CSharp_new_peak_ipl_GammaCorrector__SWIG_1(void* other) {
  return guard([&]() -> void* { return new GammaCorrector(ref<GammaCorrector>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_GammaCorrector(void* p) { delete static_cast<GammaCorrector*>(p); }
MBX_EXPORT void CSharp_peak_ipl_GammaCorrector_SetGammaCorrectionValue(void* p, float v) {
  guard([&] {
    GammaCorrector& g = ref<GammaCorrector>(p, "self");
    requireRange(v, gammaMin, gammaMax, "gammaValue");
    g.gamma = v;
  });
}
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_GammaCorrectionValue(void* p) { return guard([&] { return ref<GammaCorrector>(p, "self").gamma; }); }
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_GammaCorrectionMin(void* p) { return guard([&] { ref<GammaCorrector>(p, "self"); return gammaMin; }); }
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_GammaCorrectionMax(void* p) { return guard([&] { ref<GammaCorrector>(p, "self"); return gammaMax; }); }
MBX_EXPORT void CSharp_peak_ipl_GammaCorrector_SetDigitalBlack(void* p, float v) {
  guard([&] {
    GammaCorrector& g = ref<GammaCorrector>(p, "self");
    requireRange(v, blackMin, blackMax, "digitalBlackValue");
    g.digitalBlack = v;
  });
}
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_DigitalBlack(void* p) { return guard([&] { return ref<GammaCorrector>(p, "self").digitalBlack; }); }
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_DigitalBlackMin(void* p) { return guard([&] { ref<GammaCorrector>(p, "self"); return blackMin; }); }
MBX_EXPORT float CSharp_peak_ipl_GammaCorrector_DigitalBlackMax(void* p) { return guard([&] { ref<GammaCorrector>(p, "self"); return blackMax; }); }
MBX_EXPORT int CSharp_peak_ipl_GammaCorrector_IsPixelFormatSupported(void* p, int name) {
  return guard([&] { ref<GammaCorrector>(p, "self"); return int(findFormat(name) && name != Invalid); });
}
MBX_EXPORT void CSharp_peak_ipl_GammaCorrector_ProcessInPlace(void* p, void* image) {
  guard([&] { correctGamma(ref<GammaCorrector>(p, "self"), pixels(image, "image")); });
}
MBX_EXPORT void* CSharp_peak_ipl_GammaCorrector_Process(void* p, void* image) {
  return guard([&]() -> void* {
    GammaCorrector& g = ref<GammaCorrector>(p, "self");
    return processed(pixels(image, "inputImage"), [&](Image& out) { correctGamma(g, out); });
  });
}

// ---- Gain ----

MBX_EXPORT void* CSharp_new_peak_ipl_Gain__SWIG_0() { return new Gain(); }
MBX_EXPORT void* CSharp_new_peak_ipl_Gain__SWIG_1(void* other) {
  return guard([&]() -> void* { return new Gain(ref<Gain>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_Gain(void* p) { delete static_cast<Gain*>(p); }

#define MBX_GAIN(Name, member, param)                                                                      \
  MBX_EXPORT void CSharp_peak_ipl_Gain_Set##Name##GainValue(void* p, float v) {                             \
    guard([&] {                                                                                            \
      Gain& g = ref<Gain>(p, "self");                                                                      \
      requireRange(v, gainMin, gainMax, param);                                                            \
      g.member = v;                                                                                        \
    });                                                                                                    \
  }                                                                                                        \
  MBX_EXPORT float CSharp_peak_ipl_Gain_##Name##GainValue(void* p) { return guard([&] { return ref<Gain>(p, "self").member; }); } \
  MBX_EXPORT float CSharp_peak_ipl_Gain_##Name##GainMin(void* p) { return guard([&] { ref<Gain>(p, "self"); return gainMin; }); }  \
  MBX_EXPORT float CSharp_peak_ipl_Gain_##Name##GainMax(void* p) { return guard([&] { ref<Gain>(p, "self"); return gainMax; }); }

MBX_GAIN(Master, master, "masterGainValue")
MBX_GAIN(Red, colour[0], "redGainValue")
MBX_GAIN(Green, colour[1], "greenGainValue")
MBX_GAIN(Blue, colour[2], "blueGainValue")

MBX_EXPORT int CSharp_peak_ipl_Gain_IsPixelFormatSupported(void* p, int name) {
  return guard([&] { ref<Gain>(p, "self"); return int(findFormat(name) && name != Invalid); });
}
MBX_EXPORT void CSharp_peak_ipl_Gain_ProcessInPlace(void* p, void* image) {
  guard([&] { applyGain(ref<Gain>(p, "self"), pixels(image, "image")); });
}
MBX_EXPORT void* CSharp_peak_ipl_Gain_Process(void* p, void* image) {
  return guard([&]() -> void* {
    Gain& g = ref<Gain>(p, "self");
    return processed(pixels(image, "inputImage"), [&](Image& out) { applyGain(g, out); });
  });
}
