// Stand-in for the image-processing library's native side, reading the caller's images and
// arguments: callback registration, pixel formats, images and their value types, pixel lines and
// the collections they return.
#include "melbetix_standin.h"

#include <mutex>

namespace mbx {

typedef void (*ApplicationCallback)(const char*);
typedef void (*ArgumentCallback)(const char*, const char*);
typedef char* (*StringCallback)(const char*);

static ApplicationCallback applicationCallback;
static ArgumentCallback argumentCallback;
static StringCallback stringCallback;

void raiseApplication(const std::string& message) {
  if (applicationCallback) applicationCallback(message.c_str());
}

void raiseArgument(const std::string& message, const std::string& param) {
  if (argumentCallback) argumentCallback(message.c_str(), param.c_str());
}

char* returnString(const std::string& text) {
  return stringCallback ? stringCallback(text.c_str()) : nullptr;
}

std::string utf8(const char16_t* text) {
  std::string out;
  for (; text && *text; ++text) {
    uint32_t c = *text;
    if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000)
      c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
    if (c < 0x80) {
      out += char(c);
    } else if (c < 0x800) {
      out += char(0xC0 | c >> 6); out += char(0x80 | (c & 0x3F));
    } else if (c < 0x10000) {
      out += char(0xE0 | c >> 12); out += char(0x80 | (c >> 6 & 0x3F)); out += char(0x80 | (c & 0x3F));
    } else {
      out += char(0xF0 | c >> 18); out += char(0x80 | (c >> 12 & 0x3F));
      out += char(0x80 | (c >> 6 & 0x3F)); out += char(0x80 | (c & 0x3F));
    }
  }
  return out;
}

// name, text, channels, significant and storage bits per channel, Bayer pattern, R/G/B/A index
static const FormatInfo formats[] = {
  {Invalid, "Invalid", 0, 0, 0, PatternUnknown, -1, -1, -1, -1},
  {Mono8, "Mono8", 1, 8, 8, PatternNone, -1, -1, -1, -1},
  {Mono10, "Mono10", 1, 10, 16, PatternNone, -1, -1, -1, -1},
  {Mono12, "Mono12", 1, 12, 16, PatternNone, -1, -1, -1, -1},
  {Mono16, "Mono16", 1, 16, 16, PatternNone, -1, -1, -1, -1},
  {RGB8, "RGB8", 3, 8, 8, PatternNone, 0, 1, 2, -1},
  {BGR8, "BGR8", 3, 8, 8, PatternNone, 2, 1, 0, -1},
  {RGBa8, "RGBa8", 4, 8, 8, PatternNone, 0, 1, 2, 3},
  {BGRa8, "BGRa8", 4, 8, 8, PatternNone, 2, 1, 0, 3},
  {BayerGR8, "BayerGR8", 1, 8, 8, PatternGR, -1, -1, -1, -1},
  {BayerRG8, "BayerRG8", 1, 8, 8, PatternRG, -1, -1, -1, -1},
  {BayerGB8, "BayerGB8", 1, 8, 8, PatternGB, -1, -1, -1, -1},
  {BayerBG8, "BayerBG8", 1, 8, 8, PatternBG, -1, -1, -1, -1},
};

const FormatInfo* findFormat(int name) {
  for (const FormatInfo& f : formats)
    if (f.name == name) return &f;
  return nullptr;
}

const FormatInfo& formatInfo(int name, const char* param) {
  const FormatInfo* f = findFormat(name);
  if (!f || name == Invalid)
    throw ArgumentError("pixel format " + std::to_string(name) + " is not supported", param);
  return *f;
}

// Colours of the top-left 2x2 cell (row by row) of each Bayer pattern: 0 red, 1 green, 2 blue.
static const int bayerCells[4][4] = {{1, 0, 2, 1}, {0, 1, 1, 2}, {1, 2, 0, 1}, {2, 1, 1, 0}};
static const int bayerFormats[4] = {BayerGR8, BayerRG8, BayerGB8, BayerBG8};

int bayerColour(int format, uint32_t x, uint32_t y) {
  return bayerCells[findFormat(format)->bayer - PatternGR][(y & 1) * 2 + (x & 1)];
}

int bayerFormatFor(int topLeft, int topRight, int bottomLeft) {
  for (int p = 0; p < 4; ++p)
    if (bayerCells[p][0] == topLeft && bayerCells[p][1] == topRight && bayerCells[p][2] == bottomLeft)
      return bayerFormats[p];
  throw std::logic_error("no Bayer pattern has these colours");
}

int bayerFormatAt(int format, uint32_t x, uint32_t y) {
  return bayerFormatFor(bayerColour(format, x, y), bayerColour(format, x + 1, y), bayerColour(format, x, y + 1));
}

Image* newImage(int format, uint32_t width, uint32_t height, uint64_t timestamp) {
  const FormatInfo& f = formatInfo(format, "pixelFormat");
  auto image = new Image();
  image->format = format;
  image->width = width;
  image->height = height;
  image->timestamp = timestamp;
  image->storage = std::make_shared<std::vector<uint8_t>>(size_t(width) * height * f.bytesPerPixel());
  image->data = image->storage->data();
  return image;
}

Image* wrapBuffer(int format, void* buffer, uint32_t bufferSize, uint32_t width, uint32_t height, uint64_t timestamp) {
  const FormatInfo& f = formatInfo(format, "pixelFormat");
  if (!buffer)
    throw ArgumentError("buffer is null", "buffer");
  if (uint64_t(width) * height * f.bytesPerPixel() > bufferSize)
    throw ArgumentError("buffer of " + std::to_string(bufferSize) + " bytes is too small for " + std::to_string(width)
                        + "x" + std::to_string(height) + " " + f.text, "bufferSize");
  auto image = new Image();
  image->format = format;
  image->width = width;
  image->height = height;
  image->timestamp = timestamp;
  image->data = static_cast<uint8_t*>(buffer);
  return image;
}

Image* cloneImage(const Image& image) {
  if (!image.data) return new Image(image);
  Image* copy = newImage(image.format, image.width, image.height, image.timestamp);
  std::memcpy(copy->data, image.data, image.byteCount());
  return copy;
}

Image& pixels(void* handle, const char* param) {
  Image& image = ref<Image>(handle, param);
  if (!image.data || image.pixelCount() == 0)
    throw ArgumentError(std::string(param) + " is empty", param);
  return image;
}

// A part of an image as a new image; a Bayer part gets the pattern it starts with.
static Image* crop(const Image& image, uint32_t x, uint32_t y, uint32_t width, uint32_t height) {
  if (uint64_t(x) + width > image.width || uint64_t(y) + height > image.height || !width || !height)
    throw ArgumentError("crop region lies outside the image", "size");
  int format = image.info().isBayer() ? bayerFormatAt(image.format, x, y) : image.format;
  Image* out = newImage(format, width, height, image.timestamp);
  size_t bpp = image.info().bytesPerPixel();
  for (uint32_t row = 0; row < height; ++row)
    std::memcpy(out->data + row * width * bpp, image.data + ((y + row) * size_t(image.width) + x) * bpp, width * bpp);
  return out;
}

// Scaling of mono and colour images: nearest, linear or area; the others are not offered.
static void scale(const Image& in, Image& out, int algorithm) {
  const FormatInfo& f = in.info();
  if (f.isBayer())
    throw ArgumentError("a Bayer image cannot be scaled; convert it first", "self");
  if (!out.width || !out.height)
    throw ArgumentError("target size is zero", "size");
  double sx = double(in.width) / out.width, sy = double(in.height) / out.height;
  for (uint32_t y = 0; y < out.height; ++y)
    for (uint32_t x = 0; x < out.width; ++x)
      for (uint32_t c = 0; c < f.channels; ++c) {
        double v;
        if (algorithm == 0 || algorithm == 6) {  // nearest, nearest_exact
          uint32_t ix = std::min(uint32_t((x + 0.5) * sx), in.width - 1), iy = std::min(uint32_t((y + 0.5) * sy), in.height - 1);
          v = in.get(size_t(iy) * in.width + ix, c);
        } else if (algorithm == 1 || algorithm == 5) {  // linear, linear_exact
          double fx = std::max(0.0, (x + 0.5) * sx - 0.5), fy = std::max(0.0, (y + 0.5) * sy - 0.5);
          uint32_t x0 = std::min(uint32_t(fx), in.width - 1), y0 = std::min(uint32_t(fy), in.height - 1);
          uint32_t x1 = std::min(x0 + 1, in.width - 1), y1 = std::min(y0 + 1, in.height - 1);
          double ax = fx - x0, ay = fy - y0;
          auto at = [&](uint32_t px, uint32_t py) { return double(in.get(size_t(py) * in.width + px, c)); };
          v = (at(x0, y0) * (1 - ax) + at(x1, y0) * ax) * (1 - ay) + (at(x0, y1) * (1 - ax) + at(x1, y1) * ax) * ay;
        } else if (algorithm == 3) {  // area: mean of the source pixels the target pixel covers
          uint32_t x0 = uint32_t(x * sx), x1 = std::max(x0 + 1, std::min(in.width, uint32_t((x + 1) * sx + 0.999)));
          uint32_t y0 = uint32_t(y * sy), y1 = std::max(y0 + 1, std::min(in.height, uint32_t((y + 1) * sy + 0.999)));
          double sum = 0;
          for (uint32_t py = y0; py < y1; ++py)
            for (uint32_t px = x0; px < x1; ++px) sum += in.get(size_t(py) * in.width + px, c);
          v = sum / ((x1 - x0) * (y1 - y0));
        } else {
          throw ArgumentError("interpolation algorithm " + std::to_string(algorithm) + " is not supported", "algorithm");
        }
        out.set(size_t(y) * out.width + x, c, uint32_t(v + 0.5));
      }
}

static Image* scaled(const Image& in, uint32_t width, uint32_t height, int algorithm) {
  std::unique_ptr<Image> out(newImage(in.format, width, height, in.timestamp));
  scale(in, *out, algorithm);
  return out.release();
}

static Size2D factorSize(const Image& in, const ScaleFactor& factor) {
  if (factor.x <= 0 || factor.y <= 0)
    throw ArgumentError("scale factor must be positive", "factor");
  return {uint32_t(in.width * factor.x + 0.5), uint32_t(in.height * factor.y + 0.5)};
}

// One line of an image, per channel.
struct PixelLineChannel { std::vector<uint32_t> Values; };
struct PixelLine {
  int format = Invalid;
  int orientation = 0;  // 0 horizontal (a row), 1 vertical (a column)
  uint32_t offset = 0;
  std::vector<PixelLineChannel> channels;
};
struct PixelRow : PixelLine {};

static void readLine(PixelLine& line, const Image& image, int orientation, uint32_t offset) {
  if (orientation != 0 && orientation != 1)
    throw ArgumentError("orientation " + std::to_string(orientation) + " is unknown", "orientation");
  uint32_t count = orientation == 0 ? image.width : image.height;
  if (offset >= (orientation == 0 ? image.height : image.width))
    throw ArgumentError("offset " + std::to_string(offset) + " lies outside the image", "offset");
  line.format = image.format;
  line.orientation = orientation;
  line.offset = offset;
  line.channels.assign(image.info().channels, {});
  for (uint32_t c = 0; c < line.channels.size(); ++c)
    for (uint32_t i = 0; i < count; ++i)
      line.channels[c].Values.push_back(
        image.get(orientation == 0 ? size_t(offset) * image.width + i : size_t(i) * image.width + offset, c));
}

}  // namespace mbx

using namespace mbx;

// ---- registration ----

MBX_EXPORT void CSharp_SWIGRegisterExceptionCallbacks(ApplicationCallback callback) { applicationCallback = callback; }
MBX_EXPORT void CSharp_SWIGRegisterExceptionArgumentCallbacks(ArgumentCallback callback) { argumentCallback = callback; }
// Errors are reported with narrow text; the wide callbacks are only accepted.
MBX_EXPORT void SWIGRegisterWExceptionCallbacks_libmelbetix_interface(void*, void*) {}
MBX_EXPORT void CSharp_SWIGRegisterStringCallback(StringCallback callback) { stringCallback = callback; }
MBX_EXPORT void SWIGRegisterWStringCallback_libmelbetix_interface(void*) {}

// ---- PixelFormat ----

MBX_EXPORT void* CSharp_new_peak_ipl_PixelFormat__SWIG_0() { return new PixelFormat(); }
MBX_EXPORT void* CSharp_new_peak_ipl_PixelFormat__SWIG_1(int name) {
  return guard([&]() -> void* { formatInfo(name, "name"); return new PixelFormat{name}; });
}
MBX_EXPORT void* CSharp_new_peak_ipl_PixelFormat__SWIG_2(void* other) {
  return guard([&]() -> void* { return new PixelFormat(ref<PixelFormat>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_PixelFormat(void* p) { delete static_cast<PixelFormat*>(p); }

template <class F>
static auto query(void* p, F get) -> decltype(get(*findFormat(0))) {
  return guard([&] { return get(*findFormat(ref<PixelFormat>(p, "self").name)); });
}

MBX_EXPORT char* CSharp_peak_ipl_PixelFormat_Name(void* p) {
  return query(p, [](const FormatInfo& f) { return returnString(f.text); });
}
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_PixelFormatName(void* p) { return query(p, [](const FormatInfo& f) { return f.name; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_NumSignificantBitsPerChannel(void* p) {
  return query(p, [](const FormatInfo& f) { return f.significantBits; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_NumStorageBitsPerChannel(void* p) {
  return query(p, [](const FormatInfo& f) { return f.storageBits; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_NumChannels(void* p) { return query(p, [](const FormatInfo& f) { return f.channels; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_MaximumValuePerChannel(void* p) {
  return query(p, [](const FormatInfo& f) { return f.maxValue(); });
}
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_NumSignificantBitsPerPixel(void* p) {
  return query(p, [](const FormatInfo& f) { return f.significantBits * f.channels; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_PixelFormat_NumStorageBitsPerPixel(void* p) {
  return query(p, [](const FormatInfo& f) { return f.storageBits * f.channels; });
}
// Endianness: Unknown 0, LittleEndian 1.
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_Endianness(void* p) { return query(p, [](const FormatInfo& f) { return f.channels ? 1 : 0; }); }
MBX_EXPORT uint64_t CSharp_peak_ipl_PixelFormat_CalculateStorageSizeOfPixels(void* p, uint64_t count) {
  return query(p, [&](const FormatInfo& f) { return count * f.bytesPerPixel(); });
}
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_IsPacked(void* p) { return query(p, [](const FormatInfo&) { return 0; }); }
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_IsBayered(void* p) { return query(p, [](const FormatInfo& f) { return int(f.isBayer()); }); }
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_IsYUV(void* p) { return query(p, [](const FormatInfo&) { return 0; }); }
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_IsCoord3D(void* p) { return query(p, [](const FormatInfo&) { return 0; }); }
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_IsFloat(void* p) { return query(p, [](const FormatInfo&) { return 0; }); }
MBX_EXPORT int CSharp_peak_ipl_PixelFormat_BayerPattern(void* p) { return query(p, [](const FormatInfo& f) { return f.bayer; }); }

// ---- Size2D, Point2D, ScaleFactor, Rect2D, IntervalDouble ----

MBX_EXPORT void* CSharp_new_peak_ipl_Size2D() { return new Size2D(); }
MBX_EXPORT void* CSharp_peak_ipl_Size2D_New(unsigned width, unsigned height) { return new Size2D{width, height}; }
MBX_EXPORT void CSharp_delete_peak_ipl_Size2D(void* p) { delete static_cast<Size2D*>(p); }
MBX_EXPORT void CSharp_peak_ipl_Size2D_width_set(void* p, unsigned v) { guard([&] { ref<Size2D>(p, "self").width = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Size2D_width_get(void* p) { return guard([&] { return ref<Size2D>(p, "self").width; }); }
MBX_EXPORT void CSharp_peak_ipl_Size2D_height_set(void* p, unsigned v) { guard([&] { ref<Size2D>(p, "self").height = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Size2D_height_get(void* p) { return guard([&] { return ref<Size2D>(p, "self").height; }); }

MBX_EXPORT void* CSharp_new_peak_ipl_Point2D() { return new Point2D(); }
MBX_EXPORT void* CSharp_peak_ipl_Point2D_New(unsigned x, unsigned y) { return new Point2D{x, y}; }
MBX_EXPORT void CSharp_delete_peak_ipl_Point2D(void* p) { delete static_cast<Point2D*>(p); }
MBX_EXPORT void CSharp_peak_ipl_Point2D_x_set(void* p, unsigned v) { guard([&] { ref<Point2D>(p, "self").x = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Point2D_x_get(void* p) { return guard([&] { return ref<Point2D>(p, "self").x; }); }
MBX_EXPORT void CSharp_peak_ipl_Point2D_y_set(void* p, unsigned v) { guard([&] { ref<Point2D>(p, "self").y = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Point2D_y_get(void* p) { return guard([&] { return ref<Point2D>(p, "self").y; }); }

MBX_EXPORT void* CSharp_new_peak_ipl_ScaleFactor() { return new ScaleFactor(); }
MBX_EXPORT void* CSharp_peak_ipl_ScaleFactor_New(double x, double y) { return new ScaleFactor{x, y}; }
MBX_EXPORT void CSharp_delete_peak_ipl_ScaleFactor(void* p) { delete static_cast<ScaleFactor*>(p); }
MBX_EXPORT void CSharp_peak_ipl_ScaleFactor_x_set(void* p, double v) { guard([&] { ref<ScaleFactor>(p, "self").x = v; }); }
MBX_EXPORT double CSharp_peak_ipl_ScaleFactor_x_get(void* p) { return guard([&] { return ref<ScaleFactor>(p, "self").x; }); }
MBX_EXPORT void CSharp_peak_ipl_ScaleFactor_y_set(void* p, double v) { guard([&] { ref<ScaleFactor>(p, "self").y = v; }); }
MBX_EXPORT double CSharp_peak_ipl_ScaleFactor_y_get(void* p) { return guard([&] { return ref<ScaleFactor>(p, "self").y; }); }

// Right and bottom are the edges after the last column and row (left + width, top + height).
MBX_EXPORT void* CSharp_new_peak_ipl_Rect2D__SWIG_0(unsigned x, unsigned y, unsigned width, unsigned height) {
  return new Rect2D{x, y, width, height};
}
MBX_EXPORT void* CSharp_new_peak_ipl_Rect2D__SWIG_1(void* point, void* size) {
  return guard([&]() -> void* {
    Point2D& p = ref<Point2D>(point, "point");
    Size2D& s = ref<Size2D>(size, "size");
    return new Rect2D{p.x, p.y, s.width, s.height};
  });
}
MBX_EXPORT void CSharp_delete_peak_ipl_Rect2D(void* p) { delete static_cast<Rect2D*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_Rect2D_topLeft(void* p) {
  return guard([&]() -> void* { Rect2D& r = ref<Rect2D>(p, "self"); return new Point2D{r.x, r.y}; });
}
MBX_EXPORT void* CSharp_peak_ipl_Rect2D_size(void* p) {
  return guard([&]() -> void* { Rect2D& r = ref<Rect2D>(p, "self"); return new Size2D{r.width, r.height}; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_Rect2D_left(void* p) { return guard([&] { return ref<Rect2D>(p, "self").x; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Rect2D_right(void* p) {
  return guard([&] { Rect2D& r = ref<Rect2D>(p, "self"); return r.x + r.width; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_Rect2D_top(void* p) { return guard([&] { return ref<Rect2D>(p, "self").y; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Rect2D_bottom(void* p) {
  return guard([&] { Rect2D& r = ref<Rect2D>(p, "self"); return r.y + r.height; });
}
MBX_EXPORT void CSharp_peak_ipl_Rect2D_setSize(void* p, void* size) {
  guard([&] {
    Size2D& s = ref<Size2D>(size, "size");
    ref<Rect2D>(p, "self").width = s.width;
    ref<Rect2D>(p, "self").height = s.height;
  });
}
MBX_EXPORT void CSharp_peak_ipl_Rect2D_setWidth(void* p, unsigned v) { guard([&] { ref<Rect2D>(p, "self").width = v; }); }
MBX_EXPORT void CSharp_peak_ipl_Rect2D_setHeight(void* p, unsigned v) { guard([&] { ref<Rect2D>(p, "self").height = v; }); }
MBX_EXPORT void CSharp_peak_ipl_Rect2D_setX(void* p, unsigned v) { guard([&] { ref<Rect2D>(p, "self").x = v; }); }
MBX_EXPORT void CSharp_peak_ipl_Rect2D_setY(void* p, unsigned v) { guard([&] { ref<Rect2D>(p, "self").y = v; }); }

MBX_EXPORT void* CSharp_new_peak_ipl_IntervalDouble(double start, double end) { return new IntervalDouble{start, end}; }
MBX_EXPORT void CSharp_delete_peak_ipl_IntervalDouble(void* p) { delete static_cast<IntervalDouble*>(p); }
MBX_EXPORT double CSharp_peak_ipl_IntervalDouble_Start(void* p) { return guard([&] { return ref<IntervalDouble>(p, "self").start; }); }
MBX_EXPORT double CSharp_peak_ipl_IntervalDouble_End(void* p) { return guard([&] { return ref<IntervalDouble>(p, "self").end; }); }
MBX_EXPORT int CSharp_peak_ipl_IntervalDouble_InInterval(void* p, double v) {
  return guard([&] { IntervalDouble& i = ref<IntervalDouble>(p, "self"); return int(v >= i.start && v <= i.end); });
}

// A value is in range between minimum and maximum on the increment's steps from the minimum.
struct RangeUInt8 { uint8_t minimum, maximum, increment; };
MBX_EXPORT void* CSharp_new_peak_ipl_RangeUInt8(uint8_t min, uint8_t max, uint8_t inc) { return new RangeUInt8{min, max, inc}; }
MBX_EXPORT void CSharp_delete_peak_ipl_RangeUInt8(void* p) { delete static_cast<RangeUInt8*>(p); }
MBX_EXPORT uint8_t CSharp_peak_ipl_RangeUInt8_Minimum(void* p) { return guard([&] { return ref<RangeUInt8>(p, "self").minimum; }); }
MBX_EXPORT uint8_t CSharp_peak_ipl_RangeUInt8_Maximum(void* p) { return guard([&] { return ref<RangeUInt8>(p, "self").maximum; }); }
MBX_EXPORT uint8_t CSharp_peak_ipl_RangeUInt8_Increment(void* p) { return guard([&] { return ref<RangeUInt8>(p, "self").increment; }); }
MBX_EXPORT int CSharp_peak_ipl_RangeUInt8_InRange(void* p, uint8_t v) {
  return guard([&] {
    RangeUInt8& r = ref<RangeUInt8>(p, "self");
    return int(v >= r.minimum && v <= r.maximum && (r.increment == 0 || (v - r.minimum) % r.increment == 0));
  });
}

// ---- Image ----

MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_0() { return new Image(); }
MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_1(void* pf, unsigned width, unsigned height) {
  return guard([&]() -> void* { return newImage(ref<PixelFormat>(pf, "pixelFormat").name, width, height); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_2(void* pf, void* buffer, unsigned size, unsigned width, unsigned height) {
  return guard([&]() -> void* { return wrapBuffer(ref<PixelFormat>(pf, "pixelFormat").name, buffer, size, width, height); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_3(void* pf, unsigned width, unsigned height, uint64_t timestamp) {
  return guard([&]() -> void* { return newImage(ref<PixelFormat>(pf, "pixelFormat").name, width, height, timestamp); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_4(void* pf, void* buffer, unsigned size, unsigned width, unsigned height, uint64_t timestamp) {
  return guard([&]() -> void* {
    return wrapBuffer(ref<PixelFormat>(pf, "pixelFormat").name, buffer, size, width, height, timestamp);
  });
}
// The copy shares the pixels of `other`; Clone copies them.
MBX_EXPORT void* CSharp_new_peak_ipl_Image__SWIG_5(void* other) {
  return guard([&]() -> void* { return new Image(ref<Image>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_Image(void* p) { delete static_cast<Image*>(p); }
MBX_EXPORT unsigned CSharp_peak_ipl_Image_Width(void* p) { return guard([&] { return ref<Image>(p, "self").width; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Image_Height(void* p) { return guard([&] { return ref<Image>(p, "self").height; }); }
MBX_EXPORT void* CSharp_peak_ipl_Image_Size(void* p) {
  return guard([&]() -> void* { Image& i = ref<Image>(p, "self"); return new Size2D{i.width, i.height}; });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_PixelPointer(void* p, unsigned x, unsigned y) {
  return guard([&]() -> void* {
    Image& i = pixels(p, "self");
    if (x >= i.width) throw ArgumentError("xPos lies outside the image", "xPos");
    if (y >= i.height) throw ArgumentError("yPos lies outside the image", "yPos");
    return i.data + (size_t(y) * i.width + x) * i.info().bytesPerPixel();
  });
}
MBX_EXPORT unsigned CSharp_peak_ipl_Image_ByteCount(void* p) { return guard([&] { return unsigned(ref<Image>(p, "self").byteCount()); }); }
MBX_EXPORT void* CSharp_peak_ipl_Image_PixelFormat(void* p) {
  return guard([&]() -> void* { return new PixelFormat{ref<Image>(p, "self").format}; });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_Data(void* p) { return guard([&]() -> void* { return ref<Image>(p, "self").data; }); }
MBX_EXPORT void* CSharp_peak_ipl_Image_Clone(void* p) { return guard([&]() -> void* { return cloneImage(ref<Image>(p, "self")); }); }
MBX_EXPORT int CSharp_peak_ipl_Image_Empty(void* p) {
  return guard([&] { Image& i = ref<Image>(p, "self"); return int(!i.data || i.pixelCount() == 0); });
}
MBX_EXPORT uint64_t CSharp_peak_ipl_Image_Timestamp(void* p) { return guard([&] { return ref<Image>(p, "self").timestamp; }); }
// The native image object itself.
MBX_EXPORT void* CSharp_peak_ipl_Image_BackendHandle(void* p) { return guard([&]() -> void* { return &ref<Image>(p, "self"); }); }

// Scale: default algorithm linear.
MBX_EXPORT void* CSharp_peak_ipl_Image_Scale__SWIG_0(void* p, void* size, int algorithm) {
  return guard([&]() -> void* {
    Size2D& s = ref<Size2D>(size, "size");
    return scaled(pixels(p, "self"), s.width, s.height, algorithm);
  });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_Scale__SWIG_1(void* p, void* size) { return CSharp_peak_ipl_Image_Scale__SWIG_0(p, size, 1); }
MBX_EXPORT void* CSharp_peak_ipl_Image_Scale__SWIG_2(void* p, void* factor, int algorithm) {
  return guard([&]() -> void* {
    Image& in = pixels(p, "self");
    Size2D s = factorSize(in, ref<ScaleFactor>(factor, "factor"));
    return scaled(in, s.width, s.height, algorithm);
  });
}
MBX_EXPORT void* CSharp_peak_ipl_Image_Scale__SWIG_3(void* p, void* factor) { return CSharp_peak_ipl_Image_Scale__SWIG_2(p, factor, 1); }
MBX_EXPORT void CSharp_peak_ipl_Image_ScaleInto__SWIG_0(void* p, void* size, void* buffer, unsigned bufferSize, int algorithm) {
  guard([&] {
    Image& in = pixels(p, "self");
    Size2D& s = ref<Size2D>(size, "size");
    std::unique_ptr<Image> out(wrapBuffer(in.format, buffer, bufferSize, s.width, s.height, in.timestamp));
    scale(in, *out, algorithm);
  });
}
MBX_EXPORT void CSharp_peak_ipl_Image_ScaleInto__SWIG_1(void* p, void* size, void* buffer, unsigned bufferSize) {
  CSharp_peak_ipl_Image_ScaleInto__SWIG_0(p, size, buffer, bufferSize, 1);
}
MBX_EXPORT void* CSharp_peak_ipl_Image_Crop__SWIG_0(void* p, void* pos, void* size) {
  return guard([&]() -> void* {
    Point2D& at = ref<Point2D>(pos, "pos");
    Size2D& s = ref<Size2D>(size, "size");
    return crop(pixels(p, "self"), at.x, at.y, s.width, s.height);
  });
}
// Without a position the crop is centred.
MBX_EXPORT void* CSharp_peak_ipl_Image_Crop__SWIG_1(void* p, void* size) {
  return guard([&]() -> void* {
    Image& in = pixels(p, "self");
    Size2D& s = ref<Size2D>(size, "size");
    if (s.width > in.width || s.height > in.height)
      throw ArgumentError("crop region lies outside the image", "size");
    return crop(in, (in.width - s.width) / 2, (in.height - s.height) / 2, s.width, s.height);
  });
}

// ---- PixelLine, PixelRow and their collections ----

MBX_EXPORT void* CSharp_new_peak_ipl_PixelLine__SWIG_0(void* image, int orientation, unsigned offset) {
  return guard([&]() -> void* {
    std::unique_ptr<PixelLine> line(new PixelLine());
    readLine(*line, pixels(image, "image"), orientation, offset);
    return line.release();
  });
}
MBX_EXPORT void* CSharp_new_peak_ipl_PixelLine__SWIG_1(void* other) {
  return guard([&]() -> void* { return new PixelLine(ref<PixelLine>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_PixelLine(void* p) { delete static_cast<PixelLine*>(p); }
MBX_EXPORT int CSharp_peak_ipl_PixelLine_PixelFormatName(void* p) { return guard([&] { return ref<PixelLine>(p, "self").format; }); }
MBX_EXPORT int CSharp_peak_ipl_PixelLine_Orientation(void* p) { return guard([&] { return ref<PixelLine>(p, "self").orientation; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_PixelLine_Offset(void* p) { return guard([&] { return ref<PixelLine>(p, "self").offset; }); }
MBX_EXPORT void* CSharp_peak_ipl_PixelLine_Channels(void* p) {
  return guard([&]() -> void* { return new std::vector<PixelLineChannel>(ref<PixelLine>(p, "self").channels); });
}
MBX_EXPORT void* CSharp_peak_ipl_PixelLine_Channel_Values_get(void* p) {
  return guard([&]() -> void* { return &ref<PixelLineChannel>(p, "self").Values; });
}
MBX_EXPORT void CSharp_peak_ipl_PixelLine_Channel_Values_set(void* p, void* values) {
  guard([&] { ref<PixelLineChannel>(p, "self").Values = ref<std::vector<uint32_t>>(values, "value"); });
}
MBX_EXPORT void* CSharp_new_peak_ipl_PixelLine_Channel() { return new PixelLineChannel(); }
MBX_EXPORT void CSharp_delete_peak_ipl_PixelLine_Channel(void* p) { delete static_cast<PixelLineChannel*>(p); }

MBX_EXPORT void* CSharp_new_peak_ipl_PixelRow__SWIG_0(void* image, unsigned row) {
  return guard([&]() -> void* {
    std::unique_ptr<PixelRow> line(new PixelRow());
    readLine(*line, pixels(image, "image"), 0, row);
    return line.release();
  });
}
MBX_EXPORT void* CSharp_new_peak_ipl_PixelRow__SWIG_1(void* other) {
  return guard([&]() -> void* { return new PixelRow(ref<PixelRow>(other, "other")); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_PixelRow(void* p) { delete static_cast<PixelRow*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_PixelRow_SWIGUpcast(void* p) { return static_cast<PixelLine*>(static_cast<PixelRow*>(p)); }

MBX_VECTOR_CORE(PixelLineChannelCollection, PixelLineChannel)
MBX_VECTOR_OBJECTS(PixelLineChannelCollection, PixelLineChannel)
SWIG_VECTOR_EDIT(MBX_EXPORT, guard, PixelLineChannelCollection, PixelLineChannel, void*, SWIG_VECTOR_OF, MBX_OBJECT, SWIG_VECTOR_NEW)
MBX_VECTOR_CORE(UIntCollection, uint32_t)
MBX_VECTOR_VALUES(UIntCollection, uint32_t, unsigned)
MBX_VECTOR_CORE(PixelFormatCollection, int)
MBX_VECTOR_VALUES(PixelFormatCollection, int, int)
SWIG_VECTOR_EDIT(MBX_EXPORT, guard, PixelFormatCollection, int, int, SWIG_VECTOR_OF, SWIG_VECTOR_VALUE, SWIG_VECTOR_NEW)
