// Stand-in for the image-processing library's native side, reading the caller's images: image
// files (ImageWriter). BMP, PNG and JPEG hold 8-bit images (mono, Bayer as grey, RGB/BGR with or
// without alpha) and are encoded by Debian's stb_image_write; RAW is the pixel bytes as stored.
// PNG quality 0-100 picks the compression effort (default 100), JPEG quality 1-100 (default 75).
#define STB_IMAGE_WRITE_IMPLEMENTATION
#include <stb/stb_image_write.h>

#include "melbetix_standin.h"

#include <cctype>
#include <fstream>
#include <mutex>

namespace mbx {

struct PNGParameter { uint32_t Quality = 100; };
struct JPEGParameter { uint32_t Quality = 75; };

static void writeFile(const char16_t* path, const std::vector<uint8_t>& bytes) {
  std::string name = utf8(path);
  std::ofstream file(name, std::ios::binary);
  if (!file.write(reinterpret_cast<const char*>(bytes.data()), std::streamsize(bytes.size())))
    throw std::runtime_error("cannot write file " + name);
}

// Pixels in the channel order the encoders take (grey, RGB or RGBA).
static std::vector<uint8_t> encoderPixels(const Image& image, int& components) {
  const FormatInfo& f = image.info();
  if (f.storageBits != 8)
    throw ArgumentError(std::string(f.text) + " cannot be written in this file format; convert it to 8 bits first", "imageToSave");
  components = int(f.channels);
  const int order[4] = {f.isColour() ? f.red : 0, f.green, f.blue, f.alpha};
  std::vector<uint8_t> out(image.byteCount());
  for (size_t p = 0; p < image.pixelCount(); ++p)
    for (uint32_t c = 0; c < f.channels; ++c)
      out[p * f.channels + c] = uint8_t(image.get(p, uint32_t(order[c])));
  return out;
}

static void collect(void* context, void* data, int size) {
  auto bytes = static_cast<std::vector<uint8_t>*>(context);
  bytes->insert(bytes->end(), static_cast<uint8_t*>(data), static_cast<uint8_t*>(data) + size);
}

static void writeBMP(const char16_t* path, const Image& image) {
  int components;
  std::vector<uint8_t> pixels = encoderPixels(image, components), bytes;
  if (!stbi_write_bmp_to_func(collect, &bytes, int(image.width), int(image.height), components, pixels.data()))
    throw std::runtime_error("BMP encoding failed");
  writeFile(path, bytes);
}

static void writePNG(const char16_t* path, const Image& image, uint32_t quality) {
  if (quality > 100)
    throw ArgumentError("PNG quality must lie in 0-100", "parameter");
  int components;
  std::vector<uint8_t> pixels = encoderPixels(image, components), bytes;
  static std::mutex levelLock;  // the encoder's compression level is a global
  {
    std::lock_guard<std::mutex> lock(levelLock);
    stbi_write_png_compression_level = int(quality * 9 / 100);
    if (!stbi_write_png_to_func(collect, &bytes, int(image.width), int(image.height), components, pixels.data(),
                                int(image.width) * components))
      throw std::runtime_error("PNG encoding failed");
  }
  writeFile(path, bytes);
}

static void writeJPG(const char16_t* path, const Image& image, uint32_t quality) {
  if (quality < 1 || quality > 100)
    throw ArgumentError("JPEG quality must lie in 1-100", "parameter");
  int components;
  std::vector<uint8_t> pixels = encoderPixels(image, components), bytes;
  if (!stbi_write_jpg_to_func(collect, &bytes, int(image.width), int(image.height), components, pixels.data(), int(quality)))
    throw std::runtime_error("JPEG encoding failed");
  writeFile(path, bytes);
}

static void writeRAW(const char16_t* path, const Image& image) {
  writeFile(path, std::vector<uint8_t>(image.data, image.data + image.byteCount()));
}

}  // namespace mbx

using namespace mbx;

MBX_EXPORT void* CSharp_new_peak_ipl_ImageWriter_PNGParameter() { return new PNGParameter(); }
MBX_EXPORT void CSharp_delete_peak_ipl_ImageWriter_PNGParameter(void* p) { delete static_cast<PNGParameter*>(p); }
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_PNGParameter_Quality_set(void* p, unsigned v) {
  guard([&] { ref<PNGParameter>(p, "self").Quality = v; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_ImageWriter_PNGParameter_Quality_get(void* p) {
  return guard([&] { return ref<PNGParameter>(p, "self").Quality; });
}
MBX_EXPORT void* CSharp_new_peak_ipl_ImageWriter_JPEGParameter() { return new JPEGParameter(); }
MBX_EXPORT void CSharp_delete_peak_ipl_ImageWriter_JPEGParameter(void* p) { delete static_cast<JPEGParameter*>(p); }
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_JPEGParameter_Quality_set(void* p, unsigned v) {
  guard([&] { ref<JPEGParameter>(p, "self").Quality = v; });
}
MBX_EXPORT unsigned CSharp_peak_ipl_ImageWriter_JPEGParameter_Quality_get(void* p) {
  return guard([&] { return ref<JPEGParameter>(p, "self").Quality; });
}

MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsBMP(const char16_t* path, void* image) {
  guard([&] { writeBMP(path, pixels(image, "imageToSave")); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsPNG__SWIG_0(const char16_t* path, void* image, void* parameter) {
  guard([&] { writePNG(path, pixels(image, "imageToSave"), ref<PNGParameter>(parameter, "parameter").Quality); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsPNG__SWIG_1(const char16_t* path, void* image) {
  guard([&] { writePNG(path, pixels(image, "imageToSave"), PNGParameter().Quality); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsJPG__SWIG_0(const char16_t* path, void* image, void* parameter) {
  guard([&] { writeJPG(path, pixels(image, "imageToSave"), ref<JPEGParameter>(parameter, "parameter").Quality); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsJPG__SWIG_1(const char16_t* path, void* image) {
  guard([&] { writeJPG(path, pixels(image, "imageToSave"), JPEGParameter().Quality); });
}
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_WriteAsRAW(const char16_t* path, void* image) {
  guard([&] { writeRAW(path, pixels(image, "imageToSave")); });
}
// Write picks the format by the file extension (.bmp, .png, .jpg/.jpeg, .raw, any case).
MBX_EXPORT void CSharp_peak_ipl_ImageWriter_Write(const char16_t* path, void* image) {
  guard([&] {
    Image& in = pixels(image, "imageToSave");
    std::string name = utf8(path), ext = name.substr(std::min(name.size(), name.find_last_of('.')));
    std::transform(ext.begin(), ext.end(), ext.begin(), [](unsigned char c) { return char(std::tolower(c)); });
    if (ext == ".bmp") writeBMP(path, in);
    else if (ext == ".png") writePNG(path, in, PNGParameter().Quality);
    else if (ext == ".jpg" || ext == ".jpeg") writeJPG(path, in, JPEGParameter().Quality);
    else if (ext == ".raw") writeRAW(path, in);
    else throw ArgumentError("no image file format for the extension of " + name, "filePath");
  });
}
