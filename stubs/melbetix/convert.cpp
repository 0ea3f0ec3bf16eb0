// Stand-in for the image-processing library's native side, reading the caller's images: pixel
// format conversion (Image.ConvertTo*, ImageConverter). Bayer images are demosaiced (Fast: per
// 2x2 cell; HighQuality and Classic: bilinear), colour becomes mono by luminance, mono becomes
// grey colour, and values change depth by bit shift, by factor and offset, or from an interval.
#include "melbetix_standin.h"

#include <cmath>

namespace mbx {

static const int plainOutputs[] = {Mono8, Mono10, Mono12, Mono16, RGB8, BGR8, RGBa8, BGRa8};

std::vector<int> supportedOutputs(int inputFormat) {
  const FormatInfo& f = formatInfo(inputFormat, "inputPixelFormat");
  std::vector<int> outputs;
  if (f.isBayer()) outputs.push_back(inputFormat);
  outputs.insert(outputs.end(), std::begin(plainOutputs), std::end(plainOutputs));
  return outputs;
}

void requireConversion(int inputFormat, int outputFormat) {
  const FormatInfo& out = formatInfo(outputFormat, "outputPixelFormat");
  std::vector<int> outputs = supportedOutputs(inputFormat);
  if (std::find(outputs.begin(), outputs.end(), outputFormat) == outputs.end())
    throw ArgumentError(std::string("conversion from ") + findFormat(inputFormat)->text + " to " + out.text
                        + " is not supported", "outputPixelFormat");
}

static void requireMode(int mode) {
  if (mode < ModeFast || mode > ModeClassic)
    throw ArgumentError("conversion mode " + std::to_string(mode) + " is unknown", "conversionMode");
}

// Red, green and blue of a Bayer pixel from the pixels around it.
static void demosaic(const Image& in, uint32_t x, uint32_t y, int mode, double rgb[3]) {
  double sum[3] = {0, 0, 0};
  int count[3] = {0, 0, 0};
  int own = bayerColour(in.format, x, y);
  uint32_t x0, x1, y0, y1;
  if (mode == ModeFast) {  // the 2x2 cell the pixel lies in
    x0 = x & ~1u; y0 = y & ~1u; x1 = std::min(x0 + 1, in.width - 1); y1 = std::min(y0 + 1, in.height - 1);
  } else {  // the 3x3 neighbourhood
    x0 = x ? x - 1 : 0; y0 = y ? y - 1 : 0; x1 = std::min(x + 1, in.width - 1); y1 = std::min(y + 1, in.height - 1);
  }
  for (uint32_t py = y0; py <= y1; ++py)
    for (uint32_t px = x0; px <= x1; ++px) {
      int c = bayerColour(in.format, px, py);
      sum[c] += in.get(size_t(py) * in.width + px, 0);
      ++count[c];
    }
  for (int c = 0; c < 3; ++c)
    rgb[c] = mode != ModeFast && c == own ? in.get(size_t(y) * in.width + x, 0) : count[c] ? sum[c] / count[c] : 0;
}

// One value from input units to output units.
static uint32_t mapValue(double v, const FormatInfo& in, const FormatInfo& out, const ValueMap& map) {
  double r;
  if (map.kind == ValueMap::Factor)
    r = std::round(v * map.factor + map.offset);
  else if (map.kind == ValueMap::Interval)
    r = std::round((v - map.start) / (map.end - map.start) * out.maxValue());
  else if (out.significantBits >= in.significantBits)
    r = std::round(v) * double(1u << (out.significantBits - in.significantBits));
  else
    r = std::floor(std::round(v) / double(1u << (in.significantBits - out.significantBits)));
  return uint32_t(std::clamp(r, 0.0, double(out.maxValue())));
}

void convertInto(const Image& input, Image& output, const ValueMap& map, int mode) {
  requireMode(mode);
  requireConversion(input.format, output.format);
  if (map.kind == ValueMap::Interval && !(map.end > map.start))
    throw ArgumentError("interval end must lie above its start", "interval");
  const FormatInfo& in = input.info();
  const FormatInfo& out = output.info();
  for (uint32_t y = 0; y < input.height; ++y)
    for (uint32_t x = 0; x < input.width; ++x) {
      size_t p = size_t(y) * input.width + x;
      if (input.format == output.format) {
        for (uint32_t c = 0; c < in.channels; ++c) output.set(p, c, mapValue(input.get(p, c), in, out, map));
        continue;
      }
      double rgb[3], alpha = in.maxValue();
      if (in.isBayer()) {
        demosaic(input, x, y, mode, rgb);
      } else if (in.isColour()) {
        rgb[0] = input.get(p, in.red); rgb[1] = input.get(p, in.green); rgb[2] = input.get(p, in.blue);
        if (in.alpha >= 0) alpha = input.get(p, in.alpha);
      } else {
        rgb[0] = rgb[1] = rgb[2] = input.get(p, 0);
      }
      if (!out.isColour()) {
        output.set(p, 0, mapValue(0.299 * rgb[0] + 0.587 * rgb[1] + 0.114 * rgb[2], in, out, map));
      } else {
        output.set(p, out.red, mapValue(rgb[0], in, out, map));
        output.set(p, out.green, mapValue(rgb[1], in, out, map));
        output.set(p, out.blue, mapValue(rgb[2], in, out, map));
        if (out.alpha >= 0) output.set(p, out.alpha, in.alpha >= 0 ? mapValue(alpha, in, out, map) : out.maxValue());
      }
    }
}

Image* convert(const Image& input, int outputFormat, const ValueMap& map, int mode, void* buffer, uint32_t bufferSize) {
  requireConversion(input.format, outputFormat);
  std::unique_ptr<Image> output(buffer ? wrapBuffer(outputFormat, buffer, bufferSize, input.width, input.height, input.timestamp)
                                       : newImage(outputFormat, input.width, input.height, input.timestamp));
  convertInto(input, *output, map, mode);
  return output.release();
}

// A converter keeps its mode and, after pre-allocation, a pool of output buffers that Convert
// reuses for images of the pre-allocated formats and size once their earlier image is deleted.
struct ImageConverter {
  int mode = ModeHighQuality;
  int input = Invalid, output = Invalid;
  uint32_t width = 0, height = 0;
  std::vector<std::shared_ptr<std::vector<uint8_t>>> pool;

  void preAllocate(int in, int out, uint32_t w, uint32_t h, uint32_t count) {
    requireConversion(in, out);
    input = in; output = out; width = w; height = h;
    pool.clear();
    for (uint32_t i = 0; i < count; ++i)
      pool.push_back(std::make_shared<std::vector<uint8_t>>(size_t(w) * h * findFormat(out)->bytesPerPixel()));
  }

  Image* run(void* image, void* pf, const ValueMap& map, void* buffer, uint32_t bufferSize) {
    Image& in = pixels(image, "inputImage");
    int out = ref<PixelFormat>(pf, "outputPixelFormat").name;
    if (buffer || in.format != input || out != output || in.width != width || in.height != height)
      return convert(in, out, map, mode, buffer, bufferSize);
    auto free = std::find_if(pool.begin(), pool.end(), [](auto& b) { return b.use_count() == 1; });
    if (free == pool.end())
      return convert(in, out, map, mode);
    std::unique_ptr<Image> result(new Image());
    result->format = out; result->width = width; result->height = height; result->timestamp = in.timestamp;
    result->storage = *free;
    result->data = result->storage->data();
    convertInto(in, *result, map, mode);
    return result.release();
  }
};

static ValueMap factorMap(double factor, double offset) {
  ValueMap map;
  map.kind = ValueMap::Factor; map.factor = factor; map.offset = offset;
  return map;
}

static ValueMap intervalMap(void* interval) {
  IntervalDouble& i = ref<IntervalDouble>(interval, "interval");
  ValueMap map;
  map.kind = ValueMap::Interval; map.start = i.start; map.end = i.end;
  return map;
}

}  // namespace mbx

using namespace mbx;

// ---- Image.ConvertTo* (default mode HighQuality, default offset 0) ----

static void* convertImage(void* p, void* pf, const ValueMap& map, int mode, void* buffer = nullptr, unsigned size = 0) {
  Image& in = pixels(p, "self");
  return convert(in, ref<PixelFormat>(pf, "outputPixelFormat").name, map, mode, buffer, size);
}

MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertTo__SWIG_0(void* p, void* pf, int mode) {
  return guard([&] { return convertImage(p, pf, ValueMap(), mode); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertTo__SWIG_1(void* p, void* pf) {
  return guard([&] { return convertImage(p, pf, ValueMap(), ModeHighQuality); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertTo__SWIG_2(void* p, void* pf, void* buffer, unsigned size, int mode) {
  return guard([&] { return convertImage(p, pf, ValueMap(), mode, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertTo__SWIG_3(void* p, void* pf, void* buffer, unsigned size) {
  return guard([&] { return convertImage(p, pf, ValueMap(), ModeHighQuality, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_0(void* p, void* pf, double factor, double offset, int mode) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, offset), mode); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_1(void* p, void* pf, double factor, double offset) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, offset), ModeHighQuality); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_2(void* p, void* pf, double factor) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, 0), ModeHighQuality); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_3(void* p, void* pf, void* buffer, unsigned size, double factor,
                                                                   double offset, int mode) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, offset), mode, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_4(void* p, void* pf, void* buffer, unsigned size, double factor,
                                                                   double offset) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, offset), ModeHighQuality, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_5(void* p, void* pf, void* buffer, unsigned size, double factor) {
  return guard([&] { return convertImage(p, pf, factorMap(factor, 0), ModeHighQuality, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_0(void* p, void* pf, void* interval, int mode) {
  return guard([&] { return convertImage(p, pf, intervalMap(interval), mode); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_1(void* p, void* pf, void* interval) {
  return guard([&] { return convertImage(p, pf, intervalMap(interval), ModeHighQuality); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_2(void* p, void* pf, void* buffer, unsigned size, void* interval,
                                                                     int mode) {
  return guard([&] { return convertImage(p, pf, intervalMap(interval), mode, buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_3(void* p, void* pf, void* buffer, unsigned size, void* interval) {
  return guard([&] { return convertImage(p, pf, intervalMap(interval), ModeHighQuality, buffer, size); });
}

// ---- ImageConverter ----

static ImageConverter* preAllocated(void* in, void* out, unsigned width, unsigned height, unsigned count) {
  std::unique_ptr<ImageConverter> converter(new ImageConverter());
  converter->preAllocate(ref<PixelFormat>(in, "inputPixelFormat").name, ref<PixelFormat>(out, "outputPixelFormat").name,
                         width, height, count);
  return converter.release();
}

MBX_EXPORT void* CSharp_new_peak_ipl_ImageConverter__SWIG_0() { return new ImageConverter(); }
MBX_EXPORT void* CSharp_new_peak_ipl_ImageConverter__SWIG_1(void* other) {
  return guard([&]() -> void* {
    ImageConverter& o = ref<ImageConverter>(other, "other");
    auto converter = new ImageConverter();
    converter->mode = o.mode;
    if (o.input != Invalid) converter->preAllocate(o.input, o.output, o.width, o.height, unsigned(o.pool.size()));
    return converter;
  });
}
MBX_EXPORT void* CSharp_new_peak_ipl_ImageConverter__SWIG_3(void* in, void* out, unsigned width, unsigned height, unsigned count) {
  return guard([&]() -> void* { return preAllocated(in, out, width, height, count); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_ImageConverter__SWIG_4(void* in, void* out, unsigned width, unsigned height) {
  return guard([&]() -> void* { return preAllocated(in, out, width, height, 1); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_ImageConverter(void* p) { delete static_cast<ImageConverter*>(p); }
MBX_EXPORT void CSharp_peak_ipl_ImageConverter_PreAllocateConversion__SWIG_0(void* p, void* in, void* out, unsigned width,
                                                                            unsigned height, unsigned count) {
  guard([&] {
    ref<ImageConverter>(p, "self").preAllocate(ref<PixelFormat>(in, "inputPixelFormat").name,
                                               ref<PixelFormat>(out, "outputPixelFormat").name, width, height, count);
  });
}
MBX_EXPORT void CSharp_peak_ipl_ImageConverter_PreAllocateConversion__SWIG_1(void* p, void* in, void* out, unsigned width,
                                                                            unsigned height) {
  CSharp_peak_ipl_ImageConverter_PreAllocateConversion__SWIG_0(p, in, out, width, height, 1);
}
MBX_EXPORT int CSharp_peak_ipl_ImageConverter_ConversionMode(void* p) { return guard([&] { return ref<ImageConverter>(p, "self").mode; }); }
MBX_EXPORT void CSharp_peak_ipl_ImageConverter_SetConversionMode(void* p, int mode) {
  guard([&] { requireMode(mode); ref<ImageConverter>(p, "self").mode = mode; });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_SupportedOutputPixelFormatNames(void* p, void* in) {
  return guard([&]() -> void* {
    ref<ImageConverter>(p, "self");
    return new std::vector<int>(supportedOutputs(ref<PixelFormat>(in, "inputPixelFormat").name));
  });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_0(void* p, void* image, void* pf) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, ValueMap(), nullptr, 0); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_1(void* p, void* image, void* pf, void* buffer, unsigned size) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, ValueMap(), buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_2(void* p, void* image, void* pf, double factor, double offset) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, factorMap(factor, offset), nullptr, 0); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_3(void* p, void* image, void* pf, double factor) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, factorMap(factor, 0), nullptr, 0); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_4(void* p, void* image, void* pf, void* buffer, unsigned size,
                                                                double factor, double offset) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, factorMap(factor, offset), buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_5(void* p, void* image, void* pf, void* buffer, unsigned size,
                                                                double factor) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, factorMap(factor, 0), buffer, size); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_6(void* p, void* image, void* pf, void* interval) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, intervalMap(interval), nullptr, 0); });
}
MBX_EXPORT void* CSharp_peak_ipl_ImageConverter_Convert__SWIG_7(void* p, void* image, void* pf, void* buffer, unsigned size,
                                                                void* interval) {
  return guard([&] { return ref<ImageConverter>(p, "self").run(image, pf, intervalMap(interval), buffer, size); });
}
