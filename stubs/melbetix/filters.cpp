// Stand-in for the image-processing library's native side, reading the caller's images and
// settings: hot-pixel detection and correction, edge enhancement, and the sharpness measure with
// its regions of interest.
#include "melbetix_standin.h"

#include <cmath>

namespace mbx {

// ---- hot pixels ----

enum { SensitivityDefault = 3, GainFactorPercentDefault = 100 };

struct HotpixelCorrection {
  int sensitivity = SensitivityDefault;        // 1 (least) to 5 (most sensitive)
  uint32_t gainFactorPercent = GainFactorPercentDefault;
};

// Distance to the nearest pixel of the same colour: 2 on a Bayer mosaic, else 1.
static uint32_t sameColourStep(const FormatInfo& f) { return f.isBayer() ? 2 : 1; }

// Values of channel c at the up to eight same-colour neighbours of (x, y).
static std::vector<uint32_t> neighbours(const Image& image, uint32_t x, uint32_t y, uint32_t c) {
  int64_t step = sameColourStep(image.info());
  std::vector<uint32_t> values;
  for (int64_t dy = -step; dy <= step; dy += step)
    for (int64_t dx = -step; dx <= step; dx += step) {
      int64_t nx = int64_t(x) + dx, ny = int64_t(y) + dy;
      if ((dx || dy) && nx >= 0 && ny >= 0 && nx < image.width && ny < image.height)
        values.push_back(image.get(size_t(ny) * image.width + size_t(nx), c));
    }
  return values;
}

// A pixel is hot when one of its channels exceeds all its same-colour neighbours by a share of the
// full scale that falls with the sensitivity and grows with the gain factor.
static std::vector<Point2D> detect(const HotpixelCorrection& h, const Image& image) {
  static const double share[5] = {0.40, 0.30, 0.20, 0.12, 0.06};
  const FormatInfo& f = image.info();
  double threshold = f.maxValue() * share[h.sensitivity - 1] * h.gainFactorPercent / 100.0;
  std::vector<Point2D> hot;
  for (uint32_t y = 0; y < image.height; ++y)
    for (uint32_t x = 0; x < image.width; ++x)
      for (uint32_t c = 0; c < f.channels; ++c) {
        if (int(c) == f.alpha) continue;
        std::vector<uint32_t> n = neighbours(image, x, y, c);
        if (!n.empty() && image.get(size_t(y) * image.width + x, c) > *std::max_element(n.begin(), n.end()) + threshold) {
          hot.push_back({x, y});
          break;
        }
      }
  return hot;
}

// Each listed pixel takes the mean of its same-colour neighbours.
static void correct(Image& image, const std::vector<Point2D>& points) {
  const FormatInfo& f = image.info();
  for (const Point2D& at : points)
    if (at.x >= image.width || at.y >= image.height)
      throw ArgumentError("hot pixel (" + std::to_string(at.x) + ", " + std::to_string(at.y) + ") lies outside the image", "hotpixels");
  std::unique_ptr<Image> source(cloneImage(image));
  for (const Point2D& at : points)
    for (uint32_t c = 0; c < f.channels; ++c) {
      if (int(c) == f.alpha) continue;
      std::vector<uint32_t> n = neighbours(*source, at.x, at.y, c);
      if (n.empty()) continue;
      uint64_t sum = 0;
      for (uint32_t v : n) sum += v;
      image.set(size_t(at.y) * image.width + at.x, c, uint32_t((sum + n.size() / 2) / n.size()));
    }
}

// ---- edge enhancement ----

struct EdgeEnhancement { uint32_t factor = 2; };
static const uint32_t edgeFactorMin = 0, edgeFactorMax = 9, edgeFactorDefault = 2;

static bool edgeSupported(const FormatInfo* f) { return f && f->name != Invalid && !f->isBayer(); }

// Adds factor / 8 of the difference to the mean of the four direct neighbours (edges at the border
// repeat the outermost pixels).
static void enhanceEdges(const EdgeEnhancement& e, Image& image) {
  const FormatInfo& f = image.info();
  if (!edgeSupported(&f))
    throw ArgumentError(std::string("pixel format ") + f.text + " is not supported", "image");
  std::unique_ptr<Image> source(cloneImage(image));
  double maxValue = f.maxValue();
  auto at = [&](int64_t x, int64_t y, uint32_t c) {
    x = std::clamp<int64_t>(x, 0, image.width - 1);
    y = std::clamp<int64_t>(y, 0, image.height - 1);
    return double(source->get(size_t(y) * image.width + size_t(x), c));
  };
  for (uint32_t y = 0; y < image.height; ++y)
    for (uint32_t x = 0; x < image.width; ++x)
      for (uint32_t c = 0; c < f.channels; ++c) {
        if (int(c) == f.alpha) continue;
        int64_t ix = x, iy = y;
        double v = at(ix, iy, c);
        double laplace = 4 * v - at(ix - 1, iy, c) - at(ix + 1, iy, c) - at(ix, iy - 1, c) - at(ix, iy + 1, c);
        image.set(size_t(y) * image.width + x, c, uint32_t(std::clamp(v + e.factor * laplace / 8, 0.0, maxValue) + 0.5));
      }
}

// ---- sharpness ----

enum SharpnessAlgorithm : int { Tenengrad = 0, MeanScore = 1, HistogramVariance = 2, Sobel = 3 };
enum SharpnessWeight : int { Weak = 33, Medium = 66, Strong = 99 };

struct SharpnessROI {
  Rect2D rect;
  uint8_t xSamplingInterval = 1, ySamplingInterval = 1;
  int weight = Strong;
};

struct Sharpness {
  int algorithm = Tenengrad;
  std::vector<SharpnessROI> rois;  // none: the whole image
};

static const Size2D roiMinSize{16, 16};
static const std::vector<int> sharpnessFormats = {Mono8, Mono10, Mono12, Mono16, RGB8, BGR8, RGBa8, BGRa8};

static bool sharpnessSupported(int name) {
  return std::find(sharpnessFormats.begin(), sharpnessFormats.end(), name) != sharpnessFormats.end();
}

static void checkROI(const SharpnessROI& roi, const char* param) {
  if (roi.rect.width < roiMinSize.width || roi.rect.height < roiMinSize.height)
    throw ArgumentError("ROI is smaller than the minimum ROI size", param);
  if (!roi.xSamplingInterval || !roi.ySamplingInterval)
    throw ArgumentError("sampling interval is zero", param);
  if (roi.weight != Weak && roi.weight != Medium && roi.weight != Strong)
    throw ArgumentError("ROI weight " + std::to_string(roi.weight) + " is unknown", param);
}

// Brightness of a pixel as a share of the full scale.
static double brightness(const Image& image, int64_t x, int64_t y) {
  const FormatInfo& f = image.info();
  x = std::clamp<int64_t>(x, 0, image.width - 1);
  y = std::clamp<int64_t>(y, 0, image.height - 1);
  size_t p = size_t(y) * image.width + size_t(x);
  double v = f.isColour() ? 0.299 * image.get(p, f.red) + 0.587 * image.get(p, f.green) + 0.114 * image.get(p, f.blue)
                          : image.get(p, 0);
  return v / f.maxValue();
}

// The measure of one ROI: mean squared Sobel gradient (Tenengrad), mean Sobel gradient magnitude
// (Sobel), mean absolute difference to the right and lower neighbour (MeanScore) or the variance of
// the brightness values (HistogramVariance), over the sampled pixels.
static double measureROI(int algorithm, const Image& image, const SharpnessROI& roi) {
  double sum = 0, sumSquares = 0;
  size_t count = 0;
  for (uint32_t y = roi.rect.y; y < roi.rect.y + roi.rect.height; y += roi.ySamplingInterval)
    for (uint32_t x = roi.rect.x; x < roi.rect.x + roi.rect.width; x += roi.xSamplingInterval) {
      auto b = [&](int dx, int dy) { return brightness(image, int64_t(x) + dx, int64_t(y) + dy); };
      double value;
      if (algorithm == MeanScore) {
        value = std::fabs(b(1, 0) - b(0, 0)) + std::fabs(b(0, 1) - b(0, 0));
      } else if (algorithm == HistogramVariance) {
        value = b(0, 0);
      } else {
        double gx = b(1, -1) + 2 * b(1, 0) + b(1, 1) - b(-1, -1) - 2 * b(-1, 0) - b(-1, 1);
        double gy = b(-1, 1) + 2 * b(0, 1) + b(1, 1) - b(-1, -1) - 2 * b(0, -1) - b(1, -1);
        value = algorithm == Tenengrad ? gx * gx + gy * gy : std::sqrt(gx * gx + gy * gy);
      }
      sum += value;
      sumSquares += value * value;
      ++count;
    }
  double mean = sum / count;
  return algorithm == HistogramVariance ? sumSquares / count - mean * mean : mean;
}

// The weighted mean of the ROIs' measures.
static double measure(const Sharpness& s, const Image& image) {
  if (!sharpnessSupported(image.format))
    throw ArgumentError(std::string("pixel format ") + image.info().text + " is not supported", "image");
  std::vector<SharpnessROI> rois = s.rois;
  if (rois.empty()) rois.push_back({{0, 0, image.width, image.height}});
  double sum = 0, weights = 0;
  for (const SharpnessROI& roi : rois) {
    if (uint64_t(roi.rect.x) + roi.rect.width > image.width || uint64_t(roi.rect.y) + roi.rect.height > image.height)
      throw ArgumentError("ROI lies outside the image", "image");
    sum += roi.weight * measureROI(s.algorithm, image, roi);
    weights += roi.weight;
  }
  return sum / weights;
}

}  // namespace mbx

using namespace mbx;

// ---- Point2DCollection ----

MBX_VECTOR_CORE(Point2DCollection, Point2D)
MBX_VECTOR_OBJECTS(Point2DCollection, Point2D)
MBX_VECTOR_BUILD(Point2DCollection, Point2D)

// ---- HotpixelCorrection ----

MBX_EXPORT void* CSharp_new_peak_ipl_HotpixelCorrection__SWIG_0() { return new HotpixelCorrection(); }
MBX_EXPORT void* CSharp_new_peak_ipl_HotpixelCorrection__SWIG_1(void* other) {
  return guard([&]() -> void* { return new HotpixelCorrection(ref<HotpixelCorrection>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_HotpixelCorrection(void* p) { delete static_cast<HotpixelCorrection*>(p); }
MBX_EXPORT void CSharp_peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_0(void* p, int level) {
  guard([&] {
    HotpixelCorrection& h = ref<HotpixelCorrection>(p, "self");
    if (level < 1 || level > 5)
      throw ArgumentError("sensitivity level " + std::to_string(level) + " is not one of 1 to 5", "sensitivityLevel");
    h.sensitivity = level;
  });
}
MBX_EXPORT void CSharp_peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_1(void* p) {
  guard([&] { ref<HotpixelCorrection>(p, "self").sensitivity = SensitivityDefault; });
}
MBX_EXPORT int CSharp_peak_ipl_HotpixelCorrection_Sensitivity(void* p) { return guard([&] { return ref<HotpixelCorrection>(p, "self").sensitivity; }); }
MBX_EXPORT void CSharp_peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_0(void* p, unsigned percent) {
  guard([&] { ref<HotpixelCorrection>(p, "self").gainFactorPercent = percent; });
}
MBX_EXPORT void CSharp_peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_1(void* p) {
  guard([&] { ref<HotpixelCorrection>(p, "self").gainFactorPercent = GainFactorPercentDefault; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_HotpixelCorrection_GainFactorPercent(void* p) {
  return guard([&] { return ref<HotpixelCorrection>(p, "self").gainFactorPercent; });
}
MBX_EXPORT void* CSharp_peak_ipl_HotpixelCorrection_Detect(void* p, void* image) {
  return guard([&]() -> void* {
    return new std::vector<Point2D>(detect(ref<HotpixelCorrection>(p, "self"), pixels(image, "inputImage")));
  });
}
MBX_EXPORT void* CSharp_peak_ipl_HotpixelCorrection_Correct(void* p, void* image, void* points) {
  return guard([&]() -> void* {
    ref<HotpixelCorrection>(p, "self");
    std::unique_ptr<Image> out(cloneImage(pixels(image, "inputImage")));
    correct(*out, ref<std::vector<Point2D>>(points, "hotpixels"));
    return out.release();
  });
}
// The in-place forms return the caller's image.
MBX_EXPORT void* CSharp_peak_ipl_HotpixelCorrection_CorrectInPlace(void* p, void* image, void* points) {
  return guard([&]() -> void* {
    ref<HotpixelCorrection>(p, "self");
    correct(pixels(image, "inputImage"), ref<std::vector<Point2D>>(points, "hotpixels"));
    return image;
  });
}
MBX_EXPORT void* CSharp_peak_ipl_HotpixelCorrection_CorrectAdaptive(void* p, void* image) {
  return guard([&]() -> void* {
    HotpixelCorrection& h = ref<HotpixelCorrection>(p, "self");
    std::unique_ptr<Image> out(cloneImage(pixels(image, "inputImage")));
    correct(*out, detect(h, *out));
    return out.release();
  });
}
MBX_EXPORT void* CSharp_peak_ipl_HotpixelCorrection_CorrectAdaptiveInPlace(void* p, void* image) {
  return guard([&]() -> void* {
    HotpixelCorrection& h = ref<HotpixelCorrection>(p, "self");
    Image& in = pixels(image, "inputImage");
    correct(in, detect(h, in));
    return image;
  });
}

// ---- EdgeEnhancement ----

MBX_EXPORT void* CSharp_new_peak_ipl_EdgeEnhancement__SWIG_0() { return new EdgeEnhancement(); }
MBX_EXPORT void* CSharp_new_peak_ipl_EdgeEnhancement__SWIG_1(void* other) {
  return guard([&]() -> void* { return new EdgeEnhancement(ref<EdgeEnhancement>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_EdgeEnhancement(void* p) { delete static_cast<EdgeEnhancement*>(p); }
MBX_EXPORT void CSharp_peak_ipl_EdgeEnhancement_ProcessInPlace(void* p, void* image) {
  guard([&] { enhanceEdges(ref<EdgeEnhancement>(p, "self"), pixels(image, "image")); });
}
MBX_EXPORT void* CSharp_peak_ipl_EdgeEnhancement_Process(void* p, void* image) {
  return guard([&]() -> void* {
    EdgeEnhancement& e = ref<EdgeEnhancement>(p, "self");
    std::unique_ptr<Image> out(cloneImage(pixels(image, "image")));
    enhanceEdges(e, *out);
    return out.release();
  });
}
MBX_EXPORT int CSharp_peak_ipl_EdgeEnhancement_IsPixelFormatSupported(void* p, int name) {
  return guard([&] { ref<EdgeEnhancement>(p, "self"); return int(edgeSupported(findFormat(name))); });
}
MBX_EXPORT void CSharp_peak_ipl_EdgeEnhancement_SetFactor(void* p, unsigned factor) {
  guard([&] {
    EdgeEnhancement& e = ref<EdgeEnhancement>(p, "self");
    if (factor > edgeFactorMax)
      throw ArgumentError("factor " + std::to_string(factor) + " lies outside the range", "factor");
    e.factor = factor;
  });
}
MBX_EXPORT unsigned CSharp_peak_ipl_EdgeEnhancement_Factor(void* p) { return guard([&] { return ref<EdgeEnhancement>(p, "self").factor; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_EdgeEnhancement_DefaultFactor(void* p) {
  return guard([&] { ref<EdgeEnhancement>(p, "self"); return edgeFactorDefault; });
}
// A RangeUint32 (correction.cpp).
extern "C" void* CSharp_new_peak_ipl_RangeUint32(uint32_t minimum, uint32_t maximum, uint32_t increment);
MBX_EXPORT void* CSharp_peak_ipl_EdgeEnhancement_Range(void* p) {
  return guard([&]() -> void* { ref<EdgeEnhancement>(p, "self"); return CSharp_new_peak_ipl_RangeUint32(edgeFactorMin, edgeFactorMax, 1); });
}

// ---- SharpnessROI and SharpnessROIList ----

MBX_EXPORT void* CSharp_new_peak_ipl_SharpnessROI__SWIG_0() { return new SharpnessROI(); }
MBX_EXPORT void* CSharp_new_peak_ipl_SharpnessROI__SWIG_1(void* rect, uint8_t xInterval, uint8_t yInterval, int weight) {
  return guard([&]() -> void* { return new SharpnessROI{ref<Rect2D>(rect, "rect"), xInterval, yInterval, weight}; });
}
MBX_EXPORT void CSharp_delete_peak_ipl_SharpnessROI(void* p) { delete static_cast<SharpnessROI*>(p); }
MBX_EXPORT void CSharp_peak_ipl_SharpnessROI_rect_set(void* p, void* rect) {
  guard([&] { ref<SharpnessROI>(p, "self").rect = ref<Rect2D>(rect, "value"); });
}
MBX_EXPORT void* CSharp_peak_ipl_SharpnessROI_rect_get(void* p) { return guard([&]() -> void* { return &ref<SharpnessROI>(p, "self").rect; }); }
MBX_EXPORT void CSharp_peak_ipl_SharpnessROI_xSamplingInterval_set(void* p, uint8_t v) { guard([&] { ref<SharpnessROI>(p, "self").xSamplingInterval = v; }); }
MBX_EXPORT uint8_t CSharp_peak_ipl_SharpnessROI_xSamplingInterval_get(void* p) { return guard([&] { return ref<SharpnessROI>(p, "self").xSamplingInterval; }); }
MBX_EXPORT void CSharp_peak_ipl_SharpnessROI_ySamplingInterval_set(void* p, uint8_t v) { guard([&] { ref<SharpnessROI>(p, "self").ySamplingInterval = v; }); }
MBX_EXPORT uint8_t CSharp_peak_ipl_SharpnessROI_ySamplingInterval_get(void* p) { return guard([&] { return ref<SharpnessROI>(p, "self").ySamplingInterval; }); }
MBX_EXPORT void CSharp_peak_ipl_SharpnessROI_weight_set(void* p, int v) { guard([&] { ref<SharpnessROI>(p, "self").weight = v; }); }
MBX_EXPORT int CSharp_peak_ipl_SharpnessROI_weight_get(void* p) { return guard([&] { return ref<SharpnessROI>(p, "self").weight; }); }

MBX_VECTOR_CORE(SharpnessROIList, SharpnessROI)
MBX_VECTOR_OBJECTS(SharpnessROIList, SharpnessROI)
MBX_VECTOR_BUILD(SharpnessROIList, SharpnessROI)

// ---- Sharpness ----

MBX_EXPORT void* CSharp_new_peak_ipl_Sharpness__SWIG_0() { return new Sharpness(); }
MBX_EXPORT void* CSharp_new_peak_ipl_Sharpness__SWIG_1(void* other) {
  return guard([&]() -> void* { return new Sharpness(ref<Sharpness>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_Sharpness(void* p) { delete static_cast<Sharpness*>(p); }
MBX_EXPORT double CSharp_peak_ipl_Sharpness_Measure(void* p, void* image) {
  return guard([&] { return measure(ref<Sharpness>(p, "self"), pixels(image, "image")); });
}
MBX_EXPORT int CSharp_peak_ipl_Sharpness_IsPixelFormatSupported(void* p, int name) {
  return guard([&] { ref<Sharpness>(p, "self"); return int(sharpnessSupported(name)); });
}
MBX_EXPORT void* CSharp_peak_ipl_Sharpness_SupportedPixelFormats(void* p) {
  return guard([&]() -> void* { ref<Sharpness>(p, "self"); return new std::vector<int>(sharpnessFormats); });
}
MBX_EXPORT void CSharp_peak_ipl_Sharpness_SetAlgorithm(void* p, int algorithm) {
  guard([&] {
    Sharpness& s = ref<Sharpness>(p, "self");
    if (algorithm < Tenengrad || algorithm > Sobel)
      throw ArgumentError("sharpness algorithm " + std::to_string(algorithm) + " is unknown", "algorithm");
    s.algorithm = algorithm;
  });
}
MBX_EXPORT int CSharp_peak_ipl_Sharpness_Algorithm(void* p) { return guard([&] { return ref<Sharpness>(p, "self").algorithm; }); }
MBX_EXPORT void* CSharp_peak_ipl_Sharpness_ROIMinSize(void* p) {
  return guard([&]() -> void* { ref<Sharpness>(p, "self"); return new Size2D(roiMinSize); });
}
// Each of SetROI, SetROI and SetROIs replaces the ROIs set before; an empty list measures the
// whole image again.
MBX_EXPORT void CSharp_peak_ipl_Sharpness_SetROI__SWIG_0(void* p, void* rect) {
  guard([&] {
    Sharpness& s = ref<Sharpness>(p, "self");
    SharpnessROI roi{ref<Rect2D>(rect, "roi")};
    checkROI(roi, "roi");
    s.rois = {roi};
  });
}
MBX_EXPORT void CSharp_peak_ipl_Sharpness_SetROI__SWIG_1(void* p, void* sroi) {
  guard([&] {
    Sharpness& s = ref<Sharpness>(p, "self");
    SharpnessROI& roi = ref<SharpnessROI>(sroi, "sroi");
    checkROI(roi, "sroi");
    s.rois = {roi};
  });
}
MBX_EXPORT void CSharp_peak_ipl_Sharpness_SetROIs(void* p, void* srois) {
  guard([&] {
    Sharpness& s = ref<Sharpness>(p, "self");
    std::vector<SharpnessROI>& rois = ref<std::vector<SharpnessROI>>(srois, "srois");
    for (const SharpnessROI& roi : rois) checkROI(roi, "srois");
    s.rois = rois;
  });
}
MBX_EXPORT void* CSharp_peak_ipl_Sharpness_GetROIs(void* p) {
  return guard([&]() -> void* { return new std::vector<SharpnessROI>(ref<Sharpness>(p, "self").rois); });
}
