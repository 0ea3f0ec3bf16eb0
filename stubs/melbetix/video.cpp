// Stand-in for the image-processing library's native side, reading the caller's images: the video
// writer. Appended images wait in a queue that a thread drains, encoding each one as a JPEG
// (MJPEG encoder, Debian's stb_image_write, quality 1-100) into an AVI file (RIFF 'AVI ', one
// MJPG video stream, '00dc' frame chunks and an 'idx1' index; the header is completed on Close).
// 8-bit images only (mono, Bayer as grey, RGB/BGR with or without alpha), all of one size.
#include "melbetix_standin.h"

#include <stb/stb_image_write.h>

#include <atomic>
#include <chrono>
#include <condition_variable>
#include <cstdio>
#include <deque>
#include <mutex>
#include <thread>

namespace mbx {

enum { EncoderMJPEG = 1, ContainerAvi = 0, OptionQuality = 0, OptionFramerate = 0 };

struct VideoEncoder {
  int type = EncoderMJPEG;
  std::atomic<uint32_t> quality{75};
};
struct VideoContainer {
  int type = ContainerAvi;
  double framerate = 25;
};
// Encoders and containers cross as shared pointers (a std::shared_ptr<T>* per wrapper).
typedef std::shared_ptr<VideoEncoder> EncoderPtr;
typedef std::shared_ptr<VideoContainer> ContainerPtr;

static const uint32_t qualityMin = 1, qualityMax = 100;
static const double framerateMin = 0.01, framerateMax = 1000, framerateIncrement = 0.01;
static const int queueSizeMin = 1, queueSizeMax = 1000;
static const uint32_t headerSize = 224, moviStart = 220;  // where the frames and the 'movi' tag begin

struct Frame {
  std::vector<uint8_t> pixels;
  int components;
};

struct VideoWriter {
  EncoderPtr encoder = std::make_shared<VideoEncoder>();
  ContainerPtr container = std::make_shared<VideoContainer>();
  int queueSize = 10;
  std::mutex lock;
  std::condition_variable wake, done;
  std::deque<Frame> queue;
  bool busy = false, stopping = false;
  std::thread worker;
  FILE* file = nullptr;
  uint32_t width = 0, height = 0, largestFrame = 0;
  std::vector<std::pair<uint32_t, uint32_t>> index;  // offset from the 'movi' tag and size of each frame
  uint64_t fileSize = 0, encoded = 0, dropped = 0, finished = 0;
  std::string error;

  ~VideoWriter();
};

struct Bytes {
  std::vector<uint8_t> b;
  void u16(uint32_t v) { b.push_back(uint8_t(v)); b.push_back(uint8_t(v >> 8)); }
  void u32(uint32_t v) { u16(v & 0xFFFF); u16(v >> 16); }
  void tag(const char* t) { b.insert(b.end(), t, t + 4); }
};

static void collect(void* context, void* data, int size) {
  auto bytes = static_cast<std::vector<uint8_t>*>(context);
  bytes->insert(bytes->end(), static_cast<uint8_t*>(data), static_cast<uint8_t*>(data) + size);
}

static void encodeLoop(VideoWriter* w) {
  std::unique_lock<std::mutex> l(w->lock);
  for (;;) {
    w->wake.wait(l, [&] { return !w->queue.empty() || w->stopping; });
    if (w->queue.empty()) return;  // Close: the queue is drained
    Frame frame = std::move(w->queue.front());
    w->queue.pop_front();
    w->busy = true;
    int width = int(w->width), height = int(w->height);
    l.unlock();
    std::vector<uint8_t> chunk = {'0', '0', 'd', 'c', 0, 0, 0, 0};
    bool ok = stbi_write_jpg_to_func(collect, &chunk, width, height, frame.components, frame.pixels.data(),
                                     int(w->encoder->quality.load()));
    uint32_t size = uint32_t(chunk.size() - 8);
    for (int i = 0; i < 4; ++i) chunk[4 + i] = uint8_t(size >> 8 * i);
    if (size % 2) chunk.push_back(0);
    ok = ok && std::fwrite(chunk.data(), 1, chunk.size(), w->file) == chunk.size();
    l.lock();
    if (ok) {
      w->index.push_back({uint32_t(w->fileSize - moviStart), size});
      w->fileSize += chunk.size();
      w->largestFrame = std::max(w->largestFrame, size);
      ++w->encoded;
    } else if (w->error.empty()) {
      w->error = "a frame could not be encoded or written";
    }
    w->busy = false;
    ++w->finished;
    w->done.notify_all();
  }
}

static void open(VideoWriter& w, const std::string& path) {
  if (w.file)
    throw std::runtime_error("a video file is already open");
  FILE* file = std::fopen(path.c_str(), "wb");
  if (!file)
    throw std::runtime_error("cannot create " + path);
  std::vector<uint8_t> header(headerSize);  // written on Close
  std::fwrite(header.data(), 1, header.size(), file);
  std::lock_guard<std::mutex> l(w.lock);
  w.file = file;
  w.fileSize = headerSize;
  w.width = w.height = w.largestFrame = 0;
  w.index.clear();
  w.error.clear();
  w.stopping = false;
  w.worker = std::thread(encodeLoop, &w);
}

static void append(VideoWriter& w, const Image& image) {
  const FormatInfo& f = image.info();
  if (f.storageBits != 8)
    throw ArgumentError(std::string(f.text) + " cannot be encoded; convert it to 8 bits first", "image");
  Frame frame{std::vector<uint8_t>(image.pixelCount() * (f.isColour() ? 3 : 1)), f.isColour() ? 3 : 1};
  for (size_t p = 0, i = 0; p < image.pixelCount(); ++p)
    if (f.isColour()) {
      frame.pixels[i++] = uint8_t(image.get(p, f.red));
      frame.pixels[i++] = uint8_t(image.get(p, f.green));
      frame.pixels[i++] = uint8_t(image.get(p, f.blue));
    } else {
      frame.pixels[i++] = uint8_t(image.get(p, 0));
    }
  std::lock_guard<std::mutex> l(w.lock);
  if (!w.file)
    throw std::runtime_error("no video file is open");
  if (!w.width) {
    w.width = image.width;
    w.height = image.height;
  } else if (image.width != w.width || image.height != w.height) {
    throw ArgumentError("the image size differs from the video's frame size", "image");
  }
  if (int(w.queue.size()) >= w.queueSize) {
    ++w.dropped;
    return;
  }
  w.queue.push_back(std::move(frame));
  w.wake.notify_one();
}

// Waits until `ready`; a negative timeout waits without limit.
template <class Ready>
static void waitFor(VideoWriter& w, int timeoutMs, Ready ready) {
  std::unique_lock<std::mutex> l(w.lock);
  if (timeoutMs < 0)
    w.done.wait(l, ready);
  else if (!w.done.wait_for(l, std::chrono::milliseconds(timeoutMs), ready))
    throw std::runtime_error("timeout after " + std::to_string(timeoutMs) + " ms");
}

static std::vector<uint8_t> aviHeader(const VideoWriter& w, double fps, uint32_t riffSize, uint32_t moviSize) {
  uint32_t frames = uint32_t(w.index.size());
  Bytes h;
  h.tag("RIFF"); h.u32(riffSize); h.tag("AVI ");
  h.tag("LIST"); h.u32(192); h.tag("hdrl");
  h.tag("avih"); h.u32(56);
  h.u32(uint32_t(1e6 / fps + 0.5)); h.u32(uint32_t(w.largestFrame * fps)); h.u32(0); h.u32(0x10);  // AVIF_HASINDEX
  h.u32(frames); h.u32(0); h.u32(1); h.u32(w.largestFrame); h.u32(w.width); h.u32(w.height);
  for (int i = 0; i < 4; ++i) h.u32(0);
  h.tag("LIST"); h.u32(116); h.tag("strl");
  h.tag("strh"); h.u32(56); h.tag("vids"); h.tag("MJPG"); h.u32(0); h.u16(0); h.u16(0); h.u32(0);
  h.u32(1000); h.u32(uint32_t(fps * 1000 + 0.5)); h.u32(0); h.u32(frames); h.u32(w.largestFrame); h.u32(0xFFFFFFFF); h.u32(0);
  h.u16(0); h.u16(0); h.u16(w.width); h.u16(w.height);
  h.tag("strf"); h.u32(40);
  h.u32(40); h.u32(w.width); h.u32(w.height); h.u16(1); h.u16(24); h.tag("MJPG"); h.u32(w.width * w.height * 3);
  for (int i = 0; i < 4; ++i) h.u32(0);
  h.tag("LIST"); h.u32(moviSize); h.tag("movi");
  return h.b;
}

// Encodes what is queued, then writes the index and the header.
static void close(VideoWriter& w) {
  if (!w.file)
    return;
  {
    std::lock_guard<std::mutex> l(w.lock);
    w.stopping = true;
  }
  w.wake.notify_all();
  w.worker.join();
  Bytes index;
  index.tag("idx1");
  index.u32(uint32_t(16 * w.index.size()));
  for (auto& frame : w.index) {
    index.tag("00dc"); index.u32(0x10); index.u32(frame.first); index.u32(frame.second);  // AVIIF_KEYFRAME
  }
  std::lock_guard<std::mutex> l(w.lock);
  uint64_t moviEnd = w.fileSize;
  w.fileSize += index.b.size();
  std::vector<uint8_t> header = aviHeader(w, w.container->framerate, uint32_t(w.fileSize - 8), uint32_t(moviEnd - moviStart));
  bool ok = std::fwrite(index.b.data(), 1, index.b.size(), w.file) == index.b.size() && std::fseek(w.file, 0, SEEK_SET) == 0 &&
            std::fwrite(header.data(), 1, header.size(), w.file) == header.size();
  ok = std::fclose(w.file) == 0 && ok;
  w.file = nullptr;
  w.stopping = false;
  if (!ok && w.error.empty())
    w.error = "the video file could not be completed";
  if (!w.error.empty())
    throw std::runtime_error(w.error);
}

VideoWriter::~VideoWriter() {
  try {
    close(*this);
  } catch (const std::exception&) {
  }
}

static void requireQuality(uint32_t quality, const char* param) {
  if (quality < qualityMin || quality > qualityMax)
    throw ArgumentError("quality " + std::to_string(quality) + " lies outside 1-100", param);
}

static void requireFramerate(double fps, const char* param) {
  if (!(fps >= framerateMin && fps <= framerateMax))
    throw ArgumentError("frame rate " + std::to_string(fps) + " lies outside 0.01-1000", param);
}

// An option's value through the caller's buffer of `count` bytes; returns the value's size.
template <class T>
static uint32_t getOption(const T& value, void* buffer, uint32_t count) {
  if (buffer) {
    if (count < sizeof(T)) throw ArgumentError("the buffer is too small for the option", "count");
    std::memcpy(buffer, &value, sizeof(T));
  }
  return sizeof(T);
}

template <class T>
static T readOption(const void* buffer, uint32_t count) {
  if (!buffer) throw ArgumentError("value is null", "value");
  if (count < sizeof(T)) throw ArgumentError("the buffer is too small for the option", "count");
  T value;
  std::memcpy(&value, buffer, sizeof(T));
  return value;
}

template <class T>
static void writeRange(T minimum, T maximum, T increment, void* min, void* max, void* inc) {
  if (!min || !max || !inc) throw ArgumentError("a range pointer is null", !min ? "min" : !max ? "max" : "inc");
  std::memcpy(min, &minimum, sizeof(T));
  std::memcpy(max, &maximum, sizeof(T));
  std::memcpy(inc, &increment, sizeof(T));
}

static VideoEncoder& encoder(void* p) { return *ref<EncoderPtr>(p, "self"); }
static VideoContainer& container(void* p) { return *ref<ContainerPtr>(p, "self"); }

}  // namespace mbx

using namespace mbx;

// Ranges (correction.cpp).
extern "C" void* CSharp_new_peak_ipl_RangeInt32(int32_t minimum, int32_t maximum, int32_t increment);
extern "C" void* CSharp_new_peak_ipl_RangeDouble(double minimum, double maximum, double increment);

// ---- encoders ----

MBX_EXPORT void CSharp_delete_peak_ipl_encoder_IEncoder(void* p) { delete static_cast<EncoderPtr*>(p); }
MBX_EXPORT void CSharp_delete_peak_ipl_encoder_MJPEGEncoder(void* p) { delete static_cast<EncoderPtr*>(p); }
// The standalone Encoder class (outside the IEncoder hierarchy) holds a default encoder.
MBX_EXPORT void* CSharp_new_peak_ipl_encoder_Encoder() { return new EncoderPtr(std::make_shared<VideoEncoder>()); }
MBX_EXPORT void CSharp_delete_peak_ipl_encoder_Encoder(void* p) { delete static_cast<EncoderPtr*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_encoder_MJPEGEncoder_SWIGSmartPtrUpcast(void* p) {
  return p ? new EncoderPtr(*static_cast<EncoderPtr*>(p)) : nullptr;
}
MBX_EXPORT int CSharp_peak_ipl_encoder_IEncoder_Type(void* p) { return guard([&] { return encoder(p).type; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_encoder_IEncoder_GetOption(void* p, int option, void* value, unsigned count) {
  return guard([&] {
    VideoEncoder& e = encoder(p);
    if (option != OptionQuality) throw ArgumentError("encoder option " + std::to_string(option) + " is unknown", "option");
    return getOption(e.quality.load(), value, count);
  });
}
MBX_EXPORT void CSharp_peak_ipl_encoder_IEncoder_SetOption(void* p, int option, void* value, unsigned count) {
  guard([&] {
    VideoEncoder& e = encoder(p);
    if (option != OptionQuality) throw ArgumentError("encoder option " + std::to_string(option) + " is unknown", "option");
    uint32_t quality = readOption<uint32_t>(value, count);
    requireQuality(quality, "value");
    e.quality = quality;
  });
}
MBX_EXPORT void CSharp_peak_ipl_encoder_IEncoder_OptionRange(void* p, int option, void* min, void* max, void* inc) {
  guard([&] {
    encoder(p);
    if (option != OptionQuality) throw ArgumentError("encoder option " + std::to_string(option) + " is unknown", "option");
    writeRange(qualityMin, qualityMax, uint32_t(1), min, max, inc);
  });
}
MBX_EXPORT void CSharp_peak_ipl_encoder_MJPEGEncoder_SetQuality(void* p, unsigned quality) {
  guard([&] {
    VideoEncoder& e = encoder(p);
    requireQuality(quality, "quality");
    e.quality = quality;
  });
}
MBX_EXPORT unsigned CSharp_peak_ipl_encoder_MJPEGEncoder_GetQuality(void* p) { return guard([&] { return encoder(p).quality.load(); }); }
MBX_EXPORT void* CSharp_peak_ipl_encoder_MJPEGEncoder_QualityRange(void* p) {
  return guard([&]() -> void* { encoder(p); return CSharp_new_peak_ipl_RangeDouble(qualityMin, qualityMax, 1); });
}

// ---- containers ----

MBX_EXPORT void CSharp_delete_peak_ipl_container_IContainer(void* p) { delete static_cast<ContainerPtr*>(p); }
MBX_EXPORT void CSharp_delete_peak_ipl_container_AVIContainer(void* p) { delete static_cast<ContainerPtr*>(p); }
// The standalone Container class (outside the IContainer hierarchy) holds a default container.
MBX_EXPORT void* CSharp_new_peak_ipl_container_Container() { return new ContainerPtr(std::make_shared<VideoContainer>()); }
MBX_EXPORT void CSharp_delete_peak_ipl_container_Container(void* p) { delete static_cast<ContainerPtr*>(p); }
MBX_EXPORT void* CSharp_peak_ipl_container_AVIContainer_SWIGSmartPtrUpcast(void* p) {
  return p ? new ContainerPtr(*static_cast<ContainerPtr*>(p)) : nullptr;
}
MBX_EXPORT int CSharp_peak_ipl_container_IContainer_Type(void* p) { return guard([&] { return container(p).type; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_container_IContainer_GetOption(void* p, int option, void* value, unsigned count) {
  return guard([&] {
    VideoContainer& c = container(p);
    if (option != OptionFramerate) throw ArgumentError("container option " + std::to_string(option) + " is unknown", "option");
    return getOption(c.framerate, value, count);
  });
}
MBX_EXPORT void CSharp_peak_ipl_container_IContainer_SetOption(void* p, int option, void* value, unsigned count) {
  guard([&] {
    VideoContainer& c = container(p);
    if (option != OptionFramerate) throw ArgumentError("container option " + std::to_string(option) + " is unknown", "option");
    double fps = readOption<double>(value, count);
    requireFramerate(fps, "value");
    c.framerate = fps;
  });
}
MBX_EXPORT void CSharp_peak_ipl_container_IContainer_OptionRange(void* p, int option, void* min, void* max, void* inc) {
  guard([&] {
    container(p);
    if (option != OptionFramerate) throw ArgumentError("container option " + std::to_string(option) + " is unknown", "option");
    writeRange(framerateMin, framerateMax, framerateIncrement, min, max, inc);
  });
}
MBX_EXPORT void CSharp_peak_ipl_container_AVIContainer_SetFramerate(void* p, double fps) {
  guard([&] {
    VideoContainer& c = container(p);
    requireFramerate(fps, "fps");
    c.framerate = fps;
  });
}
MBX_EXPORT double CSharp_peak_ipl_container_AVIContainer_GetFramerate(void* p) { return guard([&] { return container(p).framerate; }); }

// ---- VideoWriter ----

MBX_EXPORT void* CSharp_new_peak_ipl_VideoWriter__SWIG_0() { return new VideoWriter(); }
// The wrapper hands its writer over (swigRelease): the new wrapper takes the same writer.
MBX_EXPORT void* CSharp_new_peak_ipl_VideoWriter__SWIG_1(void* other) {
  return guard([&]() -> void* { return &ref<VideoWriter>(other, "other"); });
}
MBX_EXPORT void CSharp_delete_peak_ipl_VideoWriter(void* p) { delete static_cast<VideoWriter*>(p); }
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_Open__SWIG_0(void* p, const char16_t* path) {
  guard([&] { open(ref<VideoWriter>(p, "self"), utf8(path)); });
}
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_Open__SWIG_1(void* p, const char16_t* path, void* c, void* e) {
  guard([&] {
    VideoWriter& w = ref<VideoWriter>(p, "self");
    ContainerPtr& containerPtr = ref<ContainerPtr>(c, "container");
    EncoderPtr& encoderPtr = ref<EncoderPtr>(e, "encoder");
    if (w.file)
      throw std::runtime_error("a video file is already open");
    w.container = containerPtr;
    w.encoder = encoderPtr;
    open(w, utf8(path));
  });
}
MBX_EXPORT int CSharp_peak_ipl_VideoWriter_IsOpen(void* p) { return guard([&] { return int(ref<VideoWriter>(p, "self").file != nullptr); }); }
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_Close(void* p) { guard([&] { close(ref<VideoWriter>(p, "self")); }); }
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_Append(void* p, void* image) {
  guard([&] { append(ref<VideoWriter>(p, "self"), pixels(image, "image")); });
}
// The writer keeps its encoder and container; the wrapper does not free these pointers.
MBX_EXPORT void* CSharp_peak_ipl_VideoWriter_Encoder(void* p) { return guard([&]() -> void* { return &ref<VideoWriter>(p, "self").encoder; }); }
MBX_EXPORT void* CSharp_peak_ipl_VideoWriter_Container(void* p) { return guard([&]() -> void* { return &ref<VideoWriter>(p, "self").container; }); }

#define MBX_WRITER_VALUE(Type, Name, expression)                                                           \
  MBX_EXPORT Type CSharp_peak_ipl_VideoWriter_##Name(void* p) {                                            \
    return guard([&] {                                                                                     \
      VideoWriter& w = ref<VideoWriter>(p, "self");                                                        \
      std::lock_guard<std::mutex> l(w.lock);                                                               \
      return Type(expression);                                                                             \
    });                                                                                                    \
  }

MBX_WRITER_VALUE(uint64_t, NumFramesEncoded, w.encoded)
MBX_WRITER_VALUE(uint64_t, NumFramesDropped, w.dropped)
MBX_WRITER_VALUE(uint64_t, FileSize, w.fileSize)
MBX_WRITER_VALUE(int, QueueSize, w.queueSize)
MBX_WRITER_VALUE(int, NumBuffersQueued, w.queue.size())

MBX_EXPORT void CSharp_peak_ipl_VideoWriter_ResetFrameCounters(void* p) {
  guard([&] {
    VideoWriter& w = ref<VideoWriter>(p, "self");
    std::lock_guard<std::mutex> l(w.lock);
    w.encoded = w.dropped = 0;
  });
}
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_SetQueueSize(void* p, int size) {
  guard([&] {
    VideoWriter& w = ref<VideoWriter>(p, "self");
    if (size < queueSizeMin || size > queueSizeMax)
      throw ArgumentError("queue size " + std::to_string(size) + " lies outside 1-1000", "queueSize");
    std::lock_guard<std::mutex> l(w.lock);
    w.queueSize = size;
  });
}
MBX_EXPORT void* CSharp_peak_ipl_VideoWriter_QueueSizeRange(void* p) {
  return guard([&]() -> void* { ref<VideoWriter>(p, "self"); return CSharp_new_peak_ipl_RangeInt32(queueSizeMin, queueSizeMax, 1); });
}
// Waits until the frame being encoded (or the next one) is done, or returns at once when nothing
// is queued.
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_WaitUntilFrameDone(void* p, int timeoutMs) {
  guard([&] {
    VideoWriter& w = ref<VideoWriter>(p, "self");
    uint64_t before;
    {
      std::lock_guard<std::mutex> l(w.lock);
      before = w.finished;
    }
    waitFor(w, timeoutMs, [&] { return w.finished != before || (w.queue.empty() && !w.busy); });
  });
}
MBX_EXPORT void CSharp_peak_ipl_VideoWriter_WaitUntilQueueEmpty(void* p, int timeoutMs) {
  guard([&] {
    VideoWriter& w = ref<VideoWriter>(p, "self");
    waitFor(w, timeoutMs, [&] { return w.queue.empty() && !w.busy; });
  });
}
