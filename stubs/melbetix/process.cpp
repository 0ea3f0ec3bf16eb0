// Stand-in for the image-processing library's native side, reading the caller's images:
// histogram, binning, decimation and mirror/rotate (ImageTransformer).
// - Histogram: one channel per stored channel (a Bayer image: red, green and blue sites), with
//   2^bits bins, the pixel count and the sum of the values.
// - Binning (average or sum of X x Y blocks, sums clamped to the format's maximum) and decimation
//   (every X-th column and Y-th row): factors 1-8, default 2; output size input / factor; mono and
//   colour formats (a Bayer image would mix colours).
// - Mirror and rotate move pixels of any format; a Bayer image gets the pattern it ends up with.
#include "melbetix_standin.h"

#include <functional>

namespace mbx {

struct HistogramChannel {
  uint64_t PixelSum = 0, PixelCount = 0;
  std::vector<uint64_t> Bins;
};
struct Histogram {
  int format = Invalid;
  std::vector<HistogramChannel> channels;
};

static Histogram* histogram(const Image& image) {
  const FormatInfo& f = image.info();
  auto h = new Histogram();
  h->format = image.format;
  h->channels.assign(f.isBayer() ? 3 : f.channels, HistogramChannel());
  for (HistogramChannel& c : h->channels) c.Bins.assign(size_t(f.maxValue()) + 1, 0);
  for (uint32_t y = 0; y < image.height; ++y)
    for (uint32_t x = 0; x < image.width; ++x)
      for (uint32_t c = 0; c < f.channels; ++c) {
        uint32_t v = image.get(size_t(y) * image.width + x, c);
        HistogramChannel& channel = h->channels[f.isBayer() ? bayerColour(image.format, x, y) : c];
        ++channel.Bins[std::min(v, f.maxValue())];
        channel.PixelSum += v;
        ++channel.PixelCount;
      }
  return h;
}

// Binning and decimation settings.
struct Reduction {
  uint8_t x = 2, y = 2;
  int mode = 0;  // binning: 0 average, 1 sum

  static void check(uint8_t value) {
    if (value < 1 || value > 8)
      throw ArgumentError("factor " + std::to_string(value) + " lies outside 1-8", "value");
  }
  static const FormatInfo& supported(int format, const char* param) {
    const FormatInfo& f = formatInfo(format, param);
    if (f.isBayer())
      throw ArgumentError(std::string(f.text) + " is not supported", param);
    return f;
  }
  Size2D outputSize(const Size2D& in, int format) const {
    supported(format, "pixelFormat");
    return {in.width / x, in.height / y};
  }
  Image* process(const Image& in, bool binning) const {
    const FormatInfo& f = supported(in.format, "inputImage");
    std::unique_ptr<Image> out(newImage(in.format, in.width / x, in.height / y, in.timestamp));
    for (uint32_t oy = 0; oy < out->height; ++oy)
      for (uint32_t ox = 0; ox < out->width; ++ox)
        for (uint32_t c = 0; c < f.channels; ++c) {
          uint64_t v = in.get(size_t(oy) * y * in.width + size_t(ox) * x, c);
          if (binning) {
            v = 0;
            for (uint32_t by = 0; by < y; ++by)
              for (uint32_t bx = 0; bx < x; ++bx) v += in.get((size_t(oy) * y + by) * in.width + size_t(ox) * x + bx, c);
            v = mode == 1 ? std::min<uint64_t>(v, f.maxValue()) : (v + x * y / 2) / (x * y);
          }
          out->set(size_t(oy) * out->width + ox, c, uint32_t(v));
        }
    return out.release();
  }
};
struct Binning : Reduction {};
struct Decimation : Reduction {};

// A new image whose pixel (x, y) is pixel source(x, y) of `in`.
static Image* remap(const Image& in, uint32_t width, uint32_t height, const std::function<Point2D(uint32_t, uint32_t)>& source) {
  int format = in.format;
  if (in.info().isBayer()) {
    Point2D a = source(0, 0), b = source(1, 0), c = source(0, 1);
    format = bayerFormatFor(bayerColour(in.format, a.x, a.y), bayerColour(in.format, b.x, b.y), bayerColour(in.format, c.x, c.y));
  }
  Image* out = newImage(format, width, height, in.timestamp);
  size_t bpp = in.info().bytesPerPixel();
  for (uint32_t y = 0; y < height; ++y)
    for (uint32_t x = 0; x < width; ++x) {
      Point2D s = source(x, y);
      std::memcpy(out->data + (size_t(y) * width + x) * bpp, in.data + (size_t(s.y) * in.width + s.x) * bpp, bpp);
    }
  return out;
}

enum Transform { UpDown, LeftRight, Both, Rotate90Counterclockwise = 90, Rotate180 = 180, Rotate90Clockwise = 270 };

static Image* transform(const Image& in, int kind) {
  uint32_t w = in.width, h = in.height;
  switch (kind) {
    case UpDown: return remap(in, w, h, [&](uint32_t x, uint32_t y) { return Point2D{x, h - 1 - y}; });
    case LeftRight: return remap(in, w, h, [&](uint32_t x, uint32_t y) { return Point2D{w - 1 - x, y}; });
    case Both:
    case Rotate180: return remap(in, w, h, [&](uint32_t x, uint32_t y) { return Point2D{w - 1 - x, h - 1 - y}; });
    case Rotate90Counterclockwise: return remap(in, h, w, [&](uint32_t x, uint32_t y) { return Point2D{w - 1 - y, x}; });
    case Rotate90Clockwise: return remap(in, h, w, [&](uint32_t x, uint32_t y) { return Point2D{y, h - 1 - x}; });
  }
  throw std::logic_error("unknown transform");
}

static int rotation(int angle) {
  if (angle != Rotate90Counterclockwise && angle != Rotate180 && angle != Rotate90Clockwise)
    throw ArgumentError("rotation angle " + std::to_string(angle) + " is not supported", "rotationAngle");
  return angle;
}

// The image itself changed; its memory (own or the caller's) keeps the same byte count.
static void transformInPlace(Image& image, int kind) {
  std::unique_ptr<Image> out(transform(image, kind));
  std::memcpy(image.data, out->data, out->byteCount());
  image.format = out->format;
  image.width = out->width;
  image.height = out->height;
}

struct ImageTransformer {};

}  // namespace mbx

using namespace mbx;

// ---- Histogram ----

MBX_EXPORT void* CSharp_new_peak_ipl_Histogram__SWIG_0(void* image) {
  return guard([&]() -> void* { return histogram(pixels(image, "image")); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_Histogram__SWIG_1(void* other) {
  return guard([&]() -> void* { return new Histogram(ref<Histogram>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_Histogram(void* p) { delete static_cast<Histogram*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_Histogram_PixelFormat(void* p) {
  return guard([&]() -> void* { return new PixelFormat{ref<Histogram>(p, "self").format}; });
}
MBX_EXPORT void* CSharp_peak_ipl_Histogram_Channels(void* p) {
  return guard([&]() -> void* { return new std::vector<HistogramChannel>(ref<Histogram>(p, "self").channels); });
}
MBX_EXPORT uint64_t CSharp_peak_ipl_Histogram_HistogramChannel_PixelSum_get(void* p) {
  return guard([&] { return ref<HistogramChannel>(p, "self").PixelSum; });
}
MBX_EXPORT uint64_t CSharp_peak_ipl_Histogram_HistogramChannel_PixelCount_get(void* p) {
  return guard([&] { return ref<HistogramChannel>(p, "self").PixelCount; });
}
MBX_EXPORT void* CSharp_peak_ipl_Histogram_HistogramChannel_Bins_get(void* p) {
  return guard([&]() -> void* { return &ref<HistogramChannel>(p, "self").Bins; });
}
MBX_EXPORT void CSharp_peak_ipl_Histogram_HistogramChannel_PixelSum_set(void* p, uint64_t v) {
  guard([&] { ref<HistogramChannel>(p, "self").PixelSum = v; });
}
MBX_EXPORT void CSharp_peak_ipl_Histogram_HistogramChannel_PixelCount_set(void* p, uint64_t v) {
  guard([&] { ref<HistogramChannel>(p, "self").PixelCount = v; });
}
MBX_EXPORT void CSharp_peak_ipl_Histogram_HistogramChannel_Bins_set(void* p, void* bins) {
  guard([&] { ref<HistogramChannel>(p, "self").Bins = ref<std::vector<uint64_t>>(bins, "value"); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_Histogram_HistogramChannel() { return new HistogramChannel(); }
MBX_EXPORT void CSharp_delete_peak_ipl_Histogram_HistogramChannel(void* p) { delete static_cast<HistogramChannel*>(p); }

MBX_VECTOR_CORE(HistogramChannelCollection, HistogramChannel)
MBX_VECTOR_OBJECTS(HistogramChannelCollection, HistogramChannel)
MBX_VECTOR_CORE(ULongCollection, uint64_t)
MBX_VECTOR_VALUES(ULongCollection, uint64_t, uint64_t)

// ---- Binning and Decimation ----

#define MBX_REDUCTION(Class, Factor, binning)                                                                 \
  MBX_EXPORT void* CSharp_new_peak_ipl_##Class##__SWIG_0() { return new Class(); }                            \
  MBX_EXPORT void* CSharp_new_peak_ipl_##Class##__SWIG_1(void* other) {                                       \
    return guard([&]() -> void* { return new Class(ref<Class>(other, "other")); });                           \
  }                                                                                                           \
  MBX_EXPORT void CSharp_delete_peak_ipl_##Class(void* p) { delete static_cast<Class*>(p); }                  \
  MBX_EXPORT void CSharp_peak_ipl_##Class##_Set##Factor##X(void* p, uint8_t v) {                              \
    guard([&] { Reduction::check(v); ref<Class>(p, "self").x = v; });                                         \
  }                                                                                                           \
  MBX_EXPORT uint8_t CSharp_peak_ipl_##Class##_##Factor##X(void* p) { return guard([&] { return ref<Class>(p, "self").x; }); } \
  MBX_EXPORT void CSharp_peak_ipl_##Class##_Set##Factor##Y(void* p, uint8_t v) {                              \
    guard([&] { Reduction::check(v); ref<Class>(p, "self").y = v; });                                         \
  }                                                                                                           \
  MBX_EXPORT uint8_t CSharp_peak_ipl_##Class##_##Factor##Y(void* p) { return guard([&] { return ref<Class>(p, "self").y; }); } \
  MBX_EXPORT uint8_t CSharp_peak_ipl_##Class##_##Factor##Min(void*) { return 1; }                             \
  MBX_EXPORT uint8_t CSharp_peak_ipl_##Class##_##Factor##Max(void*) { return 8; }                             \
  MBX_EXPORT void* CSharp_peak_ipl_##Class##_ExpectedOutputSize(void* p, void* size, int format) {            \
    return guard([&]() -> void* { return new Size2D(ref<Class>(p, "self").outputSize(ref<Size2D>(size, "inputSize"), format)); }); \
  }                                                                                                           \
  MBX_EXPORT int CSharp_peak_ipl_##Class##_IsPixelFormatSupported(void*, int format) {                        \
    return findFormat(format) && format != Invalid && !findFormat(format)->isBayer();                         \
  }                                                                                                           \
  MBX_EXPORT void* CSharp_peak_ipl_##Class##_Process(void* p, void* image) {                                  \
    return guard([&]() -> void* { return ref<Class>(p, "self").process(pixels(image, "inputImage"), binning); }); \
  }

MBX_REDUCTION(Binning, Binning, true)
MBX_REDUCTION(Decimation, Decimation, false)

MBX_EXPORT void CSharp_peak_ipl_Binning_SetMode(void* p, int mode) {
  guard([&] {
    if (mode != 0 && mode != 1) throw ArgumentError("binning mode " + std::to_string(mode) + " is unknown", "mode");
    ref<Binning>(p, "self").mode = mode;
  });
}
MBX_EXPORT int CSharp_peak_ipl_Binning_Mode(void* p) { return guard([&] { return ref<Binning>(p, "self").mode; }); }

// ---- ImageTransformer ----

MBX_EXPORT void* CSharp_new_peak_ipl_ImageTransformer__SWIG_0() { return new ImageTransformer(); }
MBX_EXPORT void* CSharp_new_peak_ipl_ImageTransformer__SWIG_1(void* other) {
  return guard([&]() -> void* { return new ImageTransformer(ref<ImageTransformer>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_ImageTransformer(void* p) { delete static_cast<ImageTransformer*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_ImageTransformer_MirrorUpDown(void*, void* image) {
  return guard([&]() -> void* { return transform(pixels(image, "inputImage"), UpDown); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageTransformer_MirrorLeftRight(void*, void* image) {
  return guard([&]() -> void* { return transform(pixels(image, "inputImage"), LeftRight); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageTransformer_MirrorUpDownLeftRight(void*, void* image) {
  return guard([&]() -> void* { return transform(pixels(image, "inputImage"), Both); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageTransformer_MirrorUpDownInPlace(void*, void* image) {
  guard([&] { transformInPlace(pixels(image, "image"), UpDown); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageTransformer_MirrorLeftRightInPlace(void*, void* image) {
  guard([&] { transformInPlace(pixels(image, "image"), LeftRight); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageTransformer_MirrorUpDownLeftRightInPlace(void*, void* image) {
  guard([&] { transformInPlace(pixels(image, "image"), Both); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageTransformer_Rotate(void*, void* image, int angle) {
  return guard([&]() -> void* {
    return transform(pixels(image, "inputImage"), rotation(angle));
  });
}
MBX_EXPORT void CSharp_peak_ipl_ImageTransformer_RotateInPlace(void*, void* image, int angle) {
  guard([&] {
    transformInPlace(pixels(image, "image"), rotation(angle));
  });
}
