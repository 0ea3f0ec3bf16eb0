// Stand-in for the image-processing library's native side (libmelbetix_interface.so), reading only
// the caller's images and arguments: the shared core of its .cpp files.
//
// - Pixel formats: the plain set of DESIGN (Mono8, Mono10/12/16 stored in 16 bits, RGB8, BGR8,
//   RGBa8, BGRa8, BayerGR8/RG8/GB8/BG8); any other name is an argument error. Channels are
//   counted in storage order (BGR8: channel 0 is blue).
// - Errors: entry points run their body inside mbx::guard(). An ArgumentError reaches .NET through
//   the registered argument callback (ArgumentException with the parameter name), any other
//   exception through the application callback (ApplicationException); the entry point then
//   returns a zero value, and the wrapper's pending check throws.
// - Strings out go through the registered string callback (mbx::returnString); paths come in as
//   UTF-16 (mbx::utf8).
// - Ownership: constructors and by-value results are new objects (`new T`) that the wrapper owns
//   and frees through its delete_ entry point; field getters and element getters return pointers
//   into the object that holds them; results the wrapper wraps non-owning are pointers the native
//   side keeps (e.g. the image an InPlace call changed).
// - Images own zeroed memory (shared by copies made with the copy constructor) or use the
//   caller's buffer, which must outlive the image.
// - PNG/JPEG/BMP encoding: Debian's <stb/stb_image_write.h>; writer.cpp defines its implementation
//   macro, other files include the header without it.
#pragma once

#include <algorithm>
#include <cstdint>
#include <cstring>
#include <memory>
#include <stdexcept>
#include <string>
#include <type_traits>
#include <vector>

#include "../swig_vector.h"

#define MBX_EXPORT extern "C" __attribute__((visibility("default")))

namespace mbx {

// ---- errors and strings (core.cpp) ----

using swigvector::ArgumentError;

void raiseApplication(const std::string& message);
void raiseArgument(const std::string& message, const std::string& param);
// A string for an entry point that returns `string`, built by the registered string callback.
char* returnString(const std::string& text);
// A UTF-16 path from the wrapper as UTF-8.
std::string utf8(const char16_t* text);

// Runs an entry point's body; errors go to the registered callbacks and a zero value is returned.
template <class F>
auto guard(F&& body) -> decltype(body()) {
  using R = decltype(body());
  try {
    return body();
  } catch (const ArgumentError& e) {
    raiseArgument(e.what(), e.param);
  } catch (const std::exception& e) {
    raiseApplication(e.what());
  }
  if constexpr (!std::is_void_v<R>)
    return R{};
}

// The object behind a handle; a zero handle is an argument error naming the parameter.
using swigvector::ref;

// ---- pixel formats (core.cpp) ----

enum FormatName : int {
  Invalid = 0,
  Mono8 = 17301505, Mono10 = 17825795, Mono12 = 17825797, Mono16 = 17825799,
  RGB8 = 35127316, BGR8 = 35127317, RGBa8 = 35651606, BGRa8 = 35651607,
  BayerGR8 = 17301512, BayerRG8 = 17301513, BayerGB8 = 17301514, BayerBG8 = 17301515,
};

// BayerPattern enum values of the wrapper.
enum BayerPatternValue : int { PatternUnknown = 0, PatternNone = 1, PatternGR, PatternRG, PatternGB, PatternBG };

struct FormatInfo {
  int name;
  const char* text;
  uint32_t channels;
  uint32_t significantBits;  // per channel
  uint32_t storageBits;      // per channel: 8 or 16
  int bayer;                 // BayerPatternValue
  int red, green, blue, alpha;  // storage index of each colour channel, -1 when absent
  uint32_t maxValue() const { return significantBits ? (1u << significantBits) - 1 : 0; }
  uint32_t bytesPerPixel() const { return channels * storageBits / 8; }
  bool isBayer() const { return bayer > PatternNone; }
  bool isColour() const { return red >= 0; }
};

const FormatInfo* findFormat(int name);                     // nullptr outside the plain set
const FormatInfo& formatInfo(int name, const char* param);  // argument error outside it (Invalid too)

struct PixelFormat { int name = Invalid; };

// Colour (0 red, 1 green, 2 blue) of pixel (x, y) of a Bayer format.
int bayerColour(int format, uint32_t x, uint32_t y);
// The Bayer format whose top-left pixel, the one right of it and the one below have these colours.
int bayerFormatFor(int topLeft, int topRight, int bottomLeft);
// The Bayer format of the part of an image of `format` that starts at (x, y).
int bayerFormatAt(int format, uint32_t x, uint32_t y);

// ---- value types ----

struct Size2D { uint32_t width = 0, height = 0; };
struct Point2D { uint32_t x = 0, y = 0; };
struct ScaleFactor { double x = 1, y = 1; };
struct Rect2D { uint32_t x = 0, y = 0, width = 0, height = 0; };
struct IntervalDouble { double start = 0, end = 0; };

// ---- images (core.cpp) ----

struct Image {
  int format = Invalid;
  uint32_t width = 0, height = 0;
  uint64_t timestamp = 0;
  std::shared_ptr<std::vector<uint8_t>> storage;  // own memory; null on the caller's buffer
  uint8_t* data = nullptr;

  const FormatInfo& info() const { return *findFormat(format); }  // only for non-empty images
  size_t pixelCount() const { return size_t(width) * height; }
  size_t byteCount() const { return data ? pixelCount() * info().bytesPerPixel() : 0; }
  // Channel value c of pixel p (p = y * width + x).
  uint32_t get(size_t p, uint32_t c) const {
    const FormatInfo& f = info();
    size_t i = p * f.channels + c;
    return f.storageBits == 8 ? data[i] : reinterpret_cast<const uint16_t*>(data)[i];
  }
  void set(size_t p, uint32_t c, uint32_t v) {
    const FormatInfo& f = info();
    size_t i = p * f.channels + c;
    if (f.storageBits == 8) data[i] = uint8_t(v); else reinterpret_cast<uint16_t*>(data)[i] = uint16_t(v);
  }
};

// A new image on own zeroed memory.
Image* newImage(int format, uint32_t width, uint32_t height, uint64_t timestamp = 0);
// A new image on the caller's buffer (argument error when null or too small).
Image* wrapBuffer(int format, void* buffer, uint32_t bufferSize, uint32_t width, uint32_t height, uint64_t timestamp = 0);
// A new image on own memory with a copy of the pixels.
Image* cloneImage(const Image& image);
// The image behind a handle; argument error when null or empty.
Image& pixels(void* handle, const char* param);

// ---- conversion (convert.cpp) ----

// How values change depth: by bit shift (Bits), out = in * factor + offset (Factor), or the
// interval [start, end] of input values spread over the output range (Interval); clamped.
struct ValueMap {
  enum Kind { Bits, Factor, Interval } kind = Bits;
  double factor = 1, offset = 0, start = 0, end = 0;
};
enum ConversionModeValue : int { ModeFast = 1, ModeHighQuality = 2, ModeClassic = 3 };

std::vector<int> supportedOutputs(int inputFormat);
// Argument error when the pair is not supported.
void requireConversion(int inputFormat, int outputFormat);
// Writes `input` converted into `output`, whose format and size are already set.
void convertInto(const Image& input, Image& output, const ValueMap& map, int mode);
// The converted image, on own memory or on the caller's buffer when `buffer` is given.
Image* convert(const Image& input, int outputFormat, const ValueMap& map, int mode,
               void* buffer = nullptr, uint32_t bufferSize = 0);

}  // namespace mbx

// ---- std collections: element access as the std/*.cs wrappers call it ----

#define MBX_VECTOR_CORE(Name, T)                                                                 \
  MBX_EXPORT unsigned CSharp_std_##Name##_size(void* v) {                                        \
    return mbx::guard([&] { return unsigned(mbx::ref<std::vector<T>>(v, "self").size()); });     \
  }                                                                                              \
  MBX_EXPORT void CSharp_delete_std_##Name(void* v) { delete static_cast<std::vector<T>*>(v); }

#define MBX_VECTOR_AT(v, i)                                                                      \
  auto& items = mbx::ref<std::remove_pointer_t<decltype(v)>>(v, "self");                         \
  if (i < 0 || size_t(i) >= items.size()) throw mbx::ArgumentError("index out of range", "index");

// Elements by value (T is the C type, R the type that crosses).
#define MBX_VECTOR_VALUES(Name, T, R)                                                            \
  MBX_EXPORT R CSharp_std_##Name##_getitem(std::vector<T>* v, int i) {                           \
    return mbx::guard([&] { MBX_VECTOR_AT(v, i) return R(items[i]); });                          \
  }                                                                                              \
  MBX_EXPORT R CSharp_std_##Name##_getitemcopy(std::vector<T>* v, int i) {                       \
    return CSharp_std_##Name##_getitem(v, i);                                                    \
  }

// Object elements: getitem points into the vector, getitemcopy is a new object.
#define MBX_VECTOR_OBJECTS(Name, T)                                                              \
  MBX_EXPORT void* CSharp_std_##Name##_getitem(std::vector<T>* v, int i) {                       \
    return mbx::guard([&]() -> void* { MBX_VECTOR_AT(v, i) return &items[i]; });                \
  }                                                                                              \
  MBX_EXPORT void* CSharp_std_##Name##_getitemcopy(std::vector<T>* v, int i) {                   \
    return mbx::guard([&]() -> void* { MBX_VECTOR_AT(v, i) return new T(items[i]); });          \
  }

// Building an object vector from the caller's items.
#define MBX_VECTOR_BUILD(Name, T)                                                                \
  MBX_EXPORT void* CSharp_new_std_##Name##__SWIG_0() { return new std::vector<T>(); }            \
  MBX_EXPORT void CSharp_std_##Name##_Add(void* v, void* x) {                                    \
    mbx::guard([&] { mbx::ref<std::vector<T>>(v, "self").push_back(mbx::ref<T>(x, "x")); });     \
  }

// Object elements for SWIG_VECTOR_EDIT (../swig_vector.h): handles, copied in.
#define MBX_OBJECT(T, x) mbx::ref<T>(x, "x")
