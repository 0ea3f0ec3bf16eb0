// Stand-in for the camera SDK's native side (libvision_api_interface.so): opened devices, remote
// devices, module ports, data streams and buffers. The camera produces 8-bit Bayer (BayerRG8) frames of
// PayloadSize = Width x Height at AcquisitionFrameRate while acquiring, each pixel a pattern of its
// sensor position and the frame number. Also the control entry that drops a device and brings it back.
#include "peak_standin.h"

namespace standin {

static std::vector<FrameHook>& frameHooks() {
  static std::vector<FrameHook> hooks;
  return hooks;
}
void addFrameHook(FrameHook hook) { frameHooks().push_back(std::move(hook)); }

const unsigned MIN_BUFFERS = 3;
const uint64_t BAYER_RG8 = 0x01080009;

void DeviceObj::close() {
  valid = false;
  acquiring = false;
  changed().notify_all();
}
void DeviceObj::lastHandle() { close(); }

void StreamObj::lastHandle() {
  valid = false;
  changed().notify_all();
}

void rebuildRemote(DeviceObj& d) {
  if (d.remote) d.remote->valid = false;
  auto r = make<RemoteObj>();
  r->id = d.id + "_Remote", r->key = d.key + "|Remote", r->displayName = d.displayName, r->model = d.model;
  r->serial = d.serial, r->vendor = d.vendor;
  r->device = std::static_pointer_cast<DeviceObj>(d.self.lock());
  r->setParent(d.self.lock());
  r->port = makePort(*r);
  d.remote = r;
  r->nodeMap = buildNodeMap(d);
}

static std::shared_ptr<DeviceObj> openDevice(DeviceDescObj& desc, bool readOnly) {
  auto d = make<DeviceObj>();
  d->desc = std::static_pointer_cast<DeviceDescObj>(desc.self.lock());
  d->setParent(desc.self.lock());
  d->readOnly = readOnly;
  d->id = desc.id, d->key = desc.key, d->displayName = desc.displayName, d->vendor = desc.vendor;
  d->model = desc.model, d->version = desc.version, d->tlType = desc.tlType, d->serial = desc.serial;
  d->port = makePort(*d);
  rebuildRemote(*d);
  auto sd = make<StreamDescObj>();
  sd->id = "Stream0", sd->key = d->key + "|Stream0", sd->displayName = "Stream0", sd->device = d;
  sd->setParent(d);
  d->streams.push_back(sd);
  desc.opened = d;
  return d;
}

static void fill(BufferObj& b, NodeMapObj& m, uint64_t frameId, Clock::time_point t) {
  uint32_t w = uint32_t(intValue(m, "Width")), h = uint32_t(intValue(m, "Height"));
  uint32_t ox = uint32_t(intValue(m, "OffsetX")), oy = uint32_t(intValue(m, "OffsetY"));
  uint32_t payload = w * h, n = std::min<uint32_t>(payload, uint32_t(b.memory.size()));
  uint8_t* p = b.memory.data();
  for (uint32_t y = 0, i = 0; y < h && i < n; ++y)
    for (uint32_t x = 0; x < w && i < n; ++x, ++i) p[i] = uint8_t((ox + x) + 2 * (oy + y) + 3 * frameId);
  b.width = w, b.height = h, b.xOffset = ox, b.yOffset = oy, b.expected = payload, b.delivered = n;
  b.incomplete = n < payload, b.newData = true, b.finished = true, b.queued = false, b.frameId = frameId;
  b.timestampNs = uint64_t(std::chrono::duration_cast<std::chrono::nanoseconds>(t.time_since_epoch()).count());
}

// One frame of the camera at time t: into the first queued buffer of each grabbing stream.
static void produce(DeviceObj& d, Clock::time_point t) {
  NodeMapObj& m = *d.remote->nodeMap;
  uint64_t id = ++d.frameId;
  BufferObj* taken = nullptr;
  for (auto& sd : d.streams) {
    auto s = sd->opened.lock();
    if (!s || !s->alive() || !s->grabbing) continue;
    ++s->started;
    if (s->input.empty()) { ++s->underruns; continue; }
    BufferObj* b = s->input.front();
    s->input.pop_front();
    fill(*b, m, id, t);
    s->output.push_back(b);
    ++s->delivered;
    if (s->toAcquire != INFINITE && ++s->acquiredSinceStart >= s->toAcquire) s->grabbing = false;
    taken = b;
  }
  uint64_t ns = uint64_t(std::chrono::duration_cast<std::chrono::nanoseconds>(t.time_since_epoch()).count());
  for (auto& h : frameHooks()) h(d, taken, id, ns);
}

void advance(DeviceObj& d) {
  if (!d.alive() || !d.acquiring || !d.remote) return;
  NodeMapObj& m = *d.remote->nodeMap;
  NodeObj* mode = m.find("TriggerMode");
  auto it = mode->store->find("ExposureStart");
  bool triggered = (it == mode->store->end() ? mode->def : it->second).s == "On";
  auto period = std::chrono::duration_cast<Clock::duration>(std::chrono::duration<double>(1.0 / floatValue(m, "AcquisitionFrameRate")));
  auto now = Clock::now();
  if (triggered && d.pendingTriggers == 0) {  // no frame until the next trigger
    d.nextDue = Clock::time_point::max();
    return;
  }
  if (d.nextDue == Clock::time_point::max()) d.nextDue = now;
  int n = 0;
  for (; d.nextDue <= now && (!triggered || d.pendingTriggers > 0); ++n) {
    if (n == 1000) {  // far behind: the frames in between are lost
      d.nextDue = now;
      break;
    }
    produce(d, d.nextDue);
    if (triggered) --d.pendingTriggers;
    d.nextDue += period;
  }
  if (n > 0) changed().notify_all();
}

}  // namespace standin

using namespace standin;

DELETE_HANDLE(peak_core_Device)
DELETE_HANDLE(peak_core_RemoteDevice)
DELETE_HANDLE(peak_core_Port)
DELETE_HANDLE(peak_core_DataStreamDescriptor)
DELETE_HANDLE(peak_core_DataStream)
DELETE_HANDLE(peak_core_Buffer)
UPCAST(peak_core_Device)
UPCAST(peak_core_RemoteDevice)
UPCAST(peak_core_DataStreamDescriptor)
UPCAST(peak_core_DataStream)
UPCAST(peak_core_Buffer)

// ---- DeviceDescriptor: access and opening ----------------------------------------------------------------
GET(int, peak_core_DeviceDescriptor_AccessStatus, DeviceDescObj, 0, o->openedDevice() ? 5 : 1)
// A device opens once at a time; it closes when its last handle goes.
PEAK_API BOOL CSharp_peak_core_DeviceDescriptor_IsOpenable__SWIG_0(void* h, int type) {
  GUARD;
  auto* o = get<DeviceDescObj>(h);
  return o && type >= 2 && type <= 4 && !o->openedDevice();
}
PEAK_API BOOL CSharp_peak_core_DeviceDescriptor_IsOpenable__SWIG_1(void* h) { return CSharp_peak_core_DeviceDescriptor_IsOpenable__SWIG_0(h, 3); }
PEAK_API void* CSharp_peak_core_DeviceDescriptor_OpenDevice(void* h, int type) {
  GUARD;
  auto* o = get<DeviceDescObj>(h);
  if (!o) return nullptr;
  if (type < 2 || type > 4) { fail("INVALID_ARGUMENT", "Access type " + std::to_string(type) + " is not supported"); return nullptr; }
  if (o->openedDevice()) { fail("ACCESS_DENIED", "The device " + o->serial + " is already open"); return nullptr; }
  auto d = openDevice(*o, type == 2);
  fireObj(o->openedCbs, d);
  return handle(d);
}
PEAK_API void* CSharp_peak_core_DeviceDescriptor_OpenedDevice(void* h) {
  GUARD;
  auto* o = get<DeviceDescObj>(h);
  return o ? handle(o->openedDevice()) : nullptr;
}

// ---- Device, RemoteDevice, Module, Port ----------------------------------------------------------------
STRING_OF(peak_core_Device_Key, DeviceObj, o->key)
STRING_OF(peak_core_Device_ID, DeviceObj, o->id)
STRING_OF(peak_core_Device_DisplayName, DeviceObj, o->displayName)
STRING_OF(peak_core_Device_VendorName, DeviceObj, o->vendor)
STRING_OF(peak_core_Device_ModelName, DeviceObj, o->model)
STRING_OF(peak_core_Device_Version, DeviceObj, o->version)
STRING_OF(peak_core_Device_TLType, DeviceObj, o->tlType)
STRING_OF(peak_core_Device_SerialNumber, DeviceObj, o->serial)
STRING_OF(peak_core_Device_UserDefinedName, DeviceObj, o->remote->nodeMap->find("DeviceUserID")->value().s)
GET(int, peak_core_Device_AccessStatus, DeviceObj, 0, o->readOnly ? 6 : 5)
GET(uint64_t, peak_core_Device_TimestampTickFrequency, DeviceObj, 0, 1000000000ull)
GET(void*, peak_core_Device_Handle, DeviceObj, nullptr, o)
PEAK_API void* CSharp_peak_core_Device_Info(void* h, int c) {
  GUARD;
  auto* o = get<DeviceObj>(h);
  return o ? moduleInfo(o, c) : nullptr;
}
GET(void*, peak_core_Device_RemoteDevice, DeviceObj, nullptr, handle(o->remote))
GET(void*, peak_core_Device_ParentInterface, DeviceObj, nullptr, handle(o->desc.lock()->iface.lock()))
GET(void*, peak_core_Device_DataStreams, DeviceObj, nullptr, coll(std::vector<P>(o->streams.begin(), o->streams.end())))
GET(void*, peak_core_RemoteDevice_LocalDevice, RemoteObj, nullptr, handle(o->device.lock()))
GET(void*, peak_core_Module_Port, Module, nullptr, handle(o->port))
STRING_OF(peak_core_Port_ModelName, PortObj, o->model)
PEAK_API void* CSharp_peak_core_Module_NodeMaps(void* h) {
  GUARD;
  auto* o = get<Module>(h);
  if (!o) return nullptr;
  auto* r = dynamic_cast<RemoteObj*>(o);
  return coll(r ? std::vector<P>{r->nodeMap} : std::vector<P>{});
}

// ---- DataStreamDescriptor, DataStream --------------------------------------------------------------------
STRING_OF(peak_core_DataStreamDescriptor_Key, StreamDescObj, o->key)
GET(void*, peak_core_DataStreamDescriptor_ParentDevice, StreamDescObj, nullptr, handle(o->device.lock()))
GET(void*, peak_core_DataStreamDescriptor_OpenedDataStream, StreamDescObj, nullptr, handle(o->opened.lock() && o->opened.lock()->alive() ? o->opened.lock() : nullptr))
// A stream that is open already is handed out again.
PEAK_API void* CSharp_peak_core_DataStreamDescriptor_OpenDataStream(void* h) {
  GUARD;
  auto* sd = get<StreamDescObj>(h);
  if (!sd) return nullptr;
  auto s = sd->opened.lock();
  if (s && s->alive()) return handle(s);
  s = make<StreamObj>();
  auto d = sd->device.lock();
  s->id = sd->id, s->key = sd->key, s->displayName = sd->displayName, s->device = d;
  s->setParent(d);
  sd->opened = s;
  return handle(s);
}

static StreamObj* stream(void* h) {
  auto* s = get<StreamObj>(h);
  if (s) advance(*s->device.lock());
  return s;
}
#define STREAM_GET(R, Name, expr) \
  PEAK_API R CSharp_peak_core_DataStream_##Name(void* h) { \
    GUARD; \
    StreamObj* o = stream(h); \
    return o ? (R)(expr) : (R)(0); \
  }
STRING_OF(peak_core_DataStream_Key, StreamObj, o->key)
STRING_OF(peak_core_DataStream_ID, StreamObj, o->id)
STRING_OF(peak_core_DataStream_TLType, StreamObj, o->tlType)
PEAK_API void* CSharp_peak_core_DataStream_Info(void* h, int c) {
  GUARD;
  auto* o = get<StreamObj>(h);
  return o ? moduleInfo(o, c) : nullptr;
}
STREAM_GET(unsigned, NumBuffersAnnouncedMinRequired, MIN_BUFFERS)
STREAM_GET(unsigned, NumBuffersAnnounced, o->announced.size())
STREAM_GET(unsigned, NumBuffersQueued, o->input.size())
STREAM_GET(unsigned, NumBuffersAwaitDelivery, o->output.size())
STREAM_GET(uint64_t, NumBuffersDelivered, o->delivered)
STREAM_GET(uint64_t, NumBuffersStarted, o->started)
STREAM_GET(uint64_t, NumUnderruns, o->underruns)
STREAM_GET(unsigned, NumChunksPerBufferMax, 0)
STREAM_GET(unsigned, BufferAlignment, 1)
STREAM_GET(unsigned, PayloadSize, intValue(*o->device.lock()->remote->nodeMap, "PayloadSize"))
STREAM_GET(BOOL, DefinesPayloadSize, false)
STREAM_GET(BOOL, IsGrabbing, o->grabbing)
STREAM_GET(void*, ParentDevice, handle(o->device.lock()))
STREAM_GET(void*, AnnouncedBuffers, coll(std::vector<P>(o->announced.begin(), o->announced.end())))
PEAK_API uint64_t CSharp_peak_core_DataStream_INFINITE_NUMBER_get() { return INFINITE; }

PEAK_API void* CSharp_peak_core_DataStream_AllocAndAnnounceBuffer(void* h, unsigned size, void* userPtr) {
  GUARD;
  StreamObj* s = stream(h);
  if (!s) return nullptr;
  if (size == 0) { fail("INVALID_ARGUMENT", "A buffer needs a size"); return nullptr; }
  auto b = make<BufferObj>();
  b->memory.assign(size, 0), b->userPtr = userPtr, b->stream = share(s);
  b->id = s->id + "_Buffer" + std::to_string(s->announced.size()), b->key = s->key + "|" + b->id;
  b->setParent(s->self.lock());
  s->announced.push_back(b);
  return handle(b);
}

static BufferObj* ownBuffer(StreamObj* s, void* b) {
  if (!b) { failArg("null buffer", "buffer"); return nullptr; }
  auto* o = get<BufferObj>(b);
  if (o && o->stream.lock().get() != s) { fail("INVALID_ARGUMENT", "The buffer belongs to another data stream"); return nullptr; }
  return o;
}

PEAK_API void CSharp_peak_core_DataStream_QueueBuffer(void* h, void* buffer) {
  GUARD;
  StreamObj* s = stream(h);
  BufferObj* b = s ? ownBuffer(s, buffer) : nullptr;
  if (!b) return;
  if (b->queued) { fail("ERROR", "The buffer is already queued"); return; }
  s->output.erase(std::remove(s->output.begin(), s->output.end(), b), s->output.end());
  b->queued = true, b->newData = false, b->finished = false;
  s->input.push_back(b);
  changed().notify_all();
}

PEAK_API void CSharp_peak_core_DataStream_RevokeBuffer(void* h, void* buffer) {
  GUARD;
  StreamObj* s = stream(h);
  BufferObj* b = s ? ownBuffer(s, buffer) : nullptr;
  if (!b) return;
  if (b->queued || std::find(s->output.begin(), s->output.end(), b) != s->output.end()) {
    fail("ERROR", "The buffer is queued; flush the data stream first");
    return;
  }
  b->valid = false;
  s->announced.erase(std::remove_if(s->announced.begin(), s->announced.end(), [b](auto& x) { return x.get() == b; }), s->announced.end());
}

// Flush modes: 0 input pool to output queue, 1 discard output queue, 2 all to input pool,
// 3 unqueued to input pool, 4 discard all.
PEAK_API void CSharp_peak_core_DataStream_Flush(void* h, int mode) {
  GUARD;
  StreamObj* s = stream(h);
  if (!s) return;
  auto unqueued = [s] {
    std::vector<BufferObj*> v;
    for (auto& b : s->announced)
      if (!b->queued && std::find(s->output.begin(), s->output.end(), b.get()) == s->output.end()) v.push_back(b.get());
    return v;
  };
  auto toInput = [s](BufferObj* b) { b->queued = true, b->newData = false, s->input.push_back(b); };
  switch (mode) {
    case 0:
      for (BufferObj* b : s->input) b->queued = false, b->newData = false, s->output.push_back(b);
      s->input.clear();
      break;
    case 1: s->output.clear(); break;
    case 2: {
      auto idle = unqueued();
      for (BufferObj* b : s->output) toInput(b);
      s->output.clear();
      for (BufferObj* b : idle) toInput(b);
      break;
    }
    case 3:
      for (BufferObj* b : unqueued()) toInput(b);
      break;
    case 4:
      for (BufferObj* b : s->input) b->queued = false;
      s->input.clear(), s->output.clear();
      break;
    default: fail("INVALID_ARGUMENT", "Flush mode " + std::to_string(mode) + " is not supported"); return;
  }
  changed().notify_all();
}

PEAK_API void CSharp_peak_core_DataStream_StartAcquisition__SWIG_0(void* h, int mode, uint64_t count) {
  GUARD;
  StreamObj* s = stream(h);
  if (!s) return;
  if (mode != 0) { fail("INVALID_ARGUMENT", "Start mode " + std::to_string(mode) + " is not supported"); return; }
  if (s->grabbing) { fail("ERROR", "Stream is already started"); return; }
  if (s->announced.size() < MIN_BUFFERS) {
    fail("ERROR", "At least " + std::to_string(MIN_BUFFERS) + " buffers must be announced");
    return;
  }
  s->grabbing = true, s->toAcquire = count, s->acquiredSinceStart = 0;
  changed().notify_all();
}
PEAK_API void CSharp_peak_core_DataStream_StartAcquisition__SWIG_1(void* h, int mode) { CSharp_peak_core_DataStream_StartAcquisition__SWIG_0(h, mode, INFINITE); }
PEAK_API void CSharp_peak_core_DataStream_StartAcquisition__SWIG_2(void* h) { CSharp_peak_core_DataStream_StartAcquisition__SWIG_0(h, 0, INFINITE); }

// Mode 1 (Kill) also aborts the waits running now.
PEAK_API void CSharp_peak_core_DataStream_StopAcquisition__SWIG_0(void* h, int mode) {
  GUARD;
  StreamObj* s = stream(h);
  if (!s) return;
  if (!s->grabbing) { fail("ERROR", "Stream is not started"); return; }
  s->grabbing = false;
  if (mode == 1) s->killPending += s->waiting;
  changed().notify_all();
}
PEAK_API void CSharp_peak_core_DataStream_StopAcquisition__SWIG_1(void* h) { CSharp_peak_core_DataStream_StopAcquisition__SWIG_0(h, 0); }

// Waits for the next finished buffer until the timeout (ms); KillWait aborts one wait (a kill that
// finds no wait running aborts the next one).
PEAK_API void* CSharp_peak_core_DataStream_WaitForFinishedBuffer(void* h, uint64_t* timeout) {
  GUARD;
  StreamObj* o = get<StreamObj>(h);
  if (!o) return nullptr;
  auto s = share(o);
  auto d = s->device.lock();
  uint64_t ms = timeout ? *timeout : 0;
  auto deadline = ms >= uint64_t(1) << 40 ? Clock::time_point::max() : Clock::now() + std::chrono::milliseconds(ms);
  ++s->waiting;
  void* result = nullptr;
  for (;;) {
    if (!s->alive()) { fail("INVALID_HANDLE", "The data stream was closed while waiting"); break; }
    if (s->killPending > 0) { --s->killPending; fail("ABORTED", "The wait was aborted"); break; }
    advance(*d);
    if (!s->output.empty()) {
      BufferObj* b = s->output.front();
      s->output.pop_front();
      result = handle(b->self.lock());
      break;
    }
    auto now = Clock::now();
    if (now >= deadline) { fail("TIMEOUT", "No buffer finished within " + std::to_string(ms) + " ms"); break; }
    auto wake = deadline;
    if (d->acquiring && s->grabbing && !s->input.empty()) wake = std::min(wake, d->nextDue);
    changed().wait_until(guard_.lk, std::max(wake, now + std::chrono::microseconds(100)));
  }
  --s->waiting;
  return result;
}
PEAK_API void CSharp_peak_core_DataStream_KillWait(void* h) {
  GUARD;
  if (StreamObj* s = get<StreamObj>(h)) ++s->killPending;
  changed().notify_all();
}
PEAK_API void CSharp_peak_core_DataStream_FlushPendingKillWaits(void* h) {
  GUARD;
  if (StreamObj* s = get<StreamObj>(h)) s->killPending = 0;
}

// ---- Buffer --------------------------------------------------------------------------------------------------
#define BUFFER_GET(R, Name, expr) GET(R, peak_core_Buffer_##Name, BufferObj, 0, expr)
BUFFER_GET(void*, BasePtr, o->memory.data())
BUFFER_GET(unsigned, Size, o->memory.size())
BUFFER_GET(void*, UserPtr, o->userPtr)
BUFFER_GET(int, PayloadType, 1)
BUFFER_GET(uint64_t, PixelFormat, BAYER_RG8)
BUFFER_GET(int, PixelFormatNamespace, 4)
BUFFER_GET(int, PixelEndianness, 1)
BUFFER_GET(unsigned, ExpectedDataSize, o->expected)
BUFFER_GET(unsigned, DeliveredDataSize, o->delivered)
BUFFER_GET(uint64_t, FrameID, o->frameId)
BUFFER_GET(unsigned, ImageOffset, 0)
BUFFER_GET(unsigned, DeliveredImageHeight, o->width ? o->delivered / o->width : 0)
BUFFER_GET(unsigned, DeliveredChunkPayloadSize, 0)
BUFFER_GET(uint64_t, ChunkLayoutID, 0)
BUFFER_GET(unsigned, Width, o->width)
BUFFER_GET(unsigned, Height, o->height)
BUFFER_GET(unsigned, XOffset, o->xOffset)
BUFFER_GET(unsigned, YOffset, o->yOffset)
BUFFER_GET(unsigned, XPadding, 0)
BUFFER_GET(unsigned, YPadding, 0)
BUFFER_GET(uint64_t, Timestamp_ticks, o->timestampNs)
BUFFER_GET(uint64_t, Timestamp_ns, o->timestampNs)
BUFFER_GET(BOOL, IsQueued, o->queued)
BUFFER_GET(BOOL, IsAcquiring, false)
BUFFER_GET(BOOL, IsIncomplete, o->incomplete)
BUFFER_GET(BOOL, HasNewData, o->newData)
BUFFER_GET(BOOL, HasImage, o->finished)
BUFFER_GET(BOOL, HasParts, false)
BUFFER_GET(BOOL, HasChunks, false)
BUFFER_GET(void*, Parts, coll({}))
BUFFER_GET(void*, Chunks, coll({}))
BUFFER_GET(void*, ParentDataStream, handle(o->stream.lock()))
STRING_OF(peak_core_Buffer_TLType, BufferObj, o->tlType)
STRING_OF(peak_core_Buffer_FileName, BufferObj, "")
PEAK_API void* CSharp_peak_core_Buffer_Info(void* h, int c) {
  GUARD;
  auto* o = get<BufferObj>(h);
  return o ? moduleInfo(o, c) : nullptr;
}

// ---- DeviceReconnectInformation, reconnect ------------------------------------------------------------------
struct ReconnectInfo {
  BOOL successful = 0, acquisitionRunning = 0, configurationRestored = 0;
};
PEAK_API void* CSharp_new_peak_core_DeviceReconnectInformation__SWIG_0() { return new ReconnectInfo(); }
PEAK_API void* CSharp_new_peak_core_DeviceReconnectInformation__SWIG_2(ReconnectInfo* o) {
  if (!o) { failArg("null reconnect information", "arg0"); return nullptr; }
  return new ReconnectInfo(*o);
}
PEAK_API void CSharp_delete_peak_core_DeviceReconnectInformation(ReconnectInfo* o) { delete o; }
PEAK_API BOOL CSharp_peak_core_DeviceReconnectInformation_IsSuccessful(ReconnectInfo* o) { return o->successful; }
PEAK_API BOOL CSharp_peak_core_DeviceReconnectInformation_IsRemoteDeviceAcquisitionRunning(ReconnectInfo* o) { return o->acquisitionRunning; }
PEAK_API BOOL CSharp_peak_core_DeviceReconnectInformation_IsRemoteDeviceConfigurationRestored(ReconnectInfo* o) { return o->configurationRestored; }
// The error flags, a new value the caller owns: bit 0 when the reconnect failed.
PEAK_API void* CSharp_peak_core_DeviceReconnectInformation_GetErrorFlags(ReconnectInfo* o) { return new int32_t(o->successful ? 0 : 1); }

// Control entry for tests and tries (not part of the SDK): every device with this serial number drops
// off and comes back. For an open device DeviceLost and DeviceDisconnected fire, the camera returns
// with a new remote device and node map (handles of the old ones then fail with
// PEAK_RETURN_CODE_INVALID_HANDLE; the device, its data stream and buffers stay), with its settings
// (configurationRestored) or its power-on values, acquiring or not (acquisitionRunning), and
// DeviceReconnected fires with that information. A device that is not open is lost and found again.
// The callbacks run on a thread of the library, as a camera's would; returns the number of devices.
PEAK_API int peak_standin_ReconnectDevice(const char* serial, BOOL successful, BOOL acquisitionRunning, BOOL configurationRestored) {
  int count = 0;
  std::thread t([&] {
    GUARD;
    if (!initialized() || !serial) return;
    Manager& m = manager();
    for (auto& desc : allDevices()) {
      if (desc->serial != serial) continue;
      ++count;
      auto iface = desc->iface.lock();
      fireStr(m.deviceLost, desc->key);
      fireStr(iface->devLost, desc->key);
      auto dev = desc->openedDevice();
      if (!dev) {
        fireObj(m.deviceFound, desc);
        fireObj(iface->devFound, desc);
        continue;
      }
      fireObj(m.deviceDisconnected, desc);
      fireObj(iface->devDisconnected, desc);
      advance(*dev);
      bool wasAcquiring = dev->acquiring;
      if (!configurationRestored) desc->state.clear();
      rebuildRemote(*dev);
      dev->acquiring = wasAcquiring && acquisitionRunning;
      dev->nextDue = Clock::now(), dev->pendingTriggers = 0;
      for (auto* list : {&m.deviceReconnected, &iface->devReconnected})
        for (Director* cb : *list)
          if (!cb->dead && cb->fn) {
            void *fn = cb->fn, *arg0 = handle(desc), *arg1 = new ReconnectInfo{successful, acquisitionRunning, configurationRestored};
            post([fn, arg0, arg1] { reinterpret_cast<void (*)(void*, void*)>(fn)(arg0, arg1); });
          }
      changed().notify_all();
    }
  });
  t.join();
  return count;
}
