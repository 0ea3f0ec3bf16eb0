// Stand-in for the camera SDK's native side (libvision_api_interface.so): GenTL events. EnableEvents on
// a module gives an event controller; the camera raises a remote-device event (ExposureEnd, ID 0x9001)
// for every frame it produces, which the RemoteDevice controllers of that device queue. Its data is the
// frame ID and the timestamp (ns), 8 bytes each, little endian; the raw data is the 8-byte event ID and
// then the data. The remote node map's EventExposureEnd* nodes take them in UpdateEventNodes. Reads no
// input of its own (the cameras come from the producer files, see peak_standin.h).
#include "peak_standin.h"

namespace standin {

const int REMOTE_DEVICE = 4;  // EventType.RemoteDevice
const uint64_t EXPOSURE_END = 0x9001;
const unsigned DATA_SIZE = 16;

struct EventObj : Obj {
  int type = 0;
  uint64_t id = 0;
  std::vector<uint8_t> data, raw;
};

struct ControllerObj : Obj {
  int type = 0;
  std::weak_ptr<Module> module;
  std::deque<std::shared_ptr<EventObj>> queue;
  uint64_t fired = 0;
  int killPending = 0;
  // Deleting the controller disables its events.
  void lastHandle() override {
    valid = false;
    changed().notify_all();
  }
};

using Controllers = std::vector<std::weak_ptr<ControllerObj>>;
static Controllers& controllers(Module& m) {
  auto& slot = m.ext["events"];
  if (!slot) slot = std::make_shared<Controllers>();
  return *std::static_pointer_cast<Controllers>(slot);
}

static void put(std::vector<uint8_t>& v, uint64_t x) {
  for (int i = 0; i < 8; ++i) v.push_back(uint8_t(x >> (8 * i)));
}
static uint64_t take(const std::vector<uint8_t>& v, size_t at) {
  uint64_t x = 0;
  for (int i = 0; i < 8; ++i) x |= uint64_t(v[at + i]) << (8 * i);
  return x;
}

static int hooks = (addFrameHook([](DeviceObj& d, BufferObj*, uint64_t frameId, uint64_t timestampNs) {
                      for (auto& w : controllers(d)) {
                        auto c = w.lock();
                        if (!c || !c->alive() || c->type != REMOTE_DEVICE) continue;
                        auto e = make<EventObj>();
                        e->type = REMOTE_DEVICE, e->id = EXPOSURE_END;
                        put(e->data, frameId), put(e->data, timestampNs);
                        put(e->raw, EXPOSURE_END);
                        e->raw.insert(e->raw.end(), e->data.begin(), e->data.end());
                        c->queue.push_back(e);
                        ++c->fired;
                      }
                    }),
                    addNodeMapHook([](NodeMapObj& m, DeviceObj&) {
                      auto cat = addNode(m, "EventControl", Category, ReadOnly);
                      m.find("Root")->subNodes.push_back(cat);
                      for (auto name : {"EventExposureEnd", "EventExposureEndFrameID", "EventExposureEndTimestamp"}) {
                        auto n = addNode(m, name, Integer, ReadOnly);
                        n->imax = INT64_MAX, n->streamable = false;
                        cat->subNodes.push_back(n);
                      }
                      m.find("EventExposureEnd")->def.i = EXPOSURE_END;
                    }),
                    0);

// Lets the camera deliver what is due, so queues and counters are current.
static ControllerObj* controller(void* h) {
  auto* c = get<ControllerObj>(h);
  if (c)
    if (auto d = std::dynamic_pointer_cast<DeviceObj>(c->module.lock())) advance(*d);
  return c;
}

static bool supported(NodeMapObj& m, EventObj& e) {
  return e.type == REMOTE_DEVICE && e.id == uint64_t(intValue(m, "EventExposureEnd")) && e.data.size() == DATA_SIZE;
}

}  // namespace standin

using namespace standin;

PEAK_API void* CSharp_peak_core_EventSupportingModule_EnableEvents(void* h, int type) {
  GUARD;
  auto* m = get<Module>(h);
  if (!m) return nullptr;
  auto c = make<ControllerObj>();
  c->type = type, c->module = share(m);
  c->setParent(m->self.lock());
  controllers(*m).push_back(c);
  return handle(c);
}

PEAK_API void CSharp_delete_peak_core_EventController(Ref* r) {
  GUARD;
  delete r;
}

#define CONTROLLER_GET(R, Name, expr)                                                                \
  PEAK_API R CSharp_peak_core_EventController_##Name(void* h) {                                      \
    GUARD;                                                                                           \
    ControllerObj* c = controller(h);                                                                \
    return c ? (R)(expr) : (R)(0);                                                                   \
  }
CONTROLLER_GET(unsigned, NumEventsInQueue, c->queue.size())
CONTROLLER_GET(uint64_t, NumEventsFired, c->fired)
CONTROLLER_GET(unsigned, EventMaxSize, 8 + DATA_SIZE)
CONTROLLER_GET(unsigned, EventDataMaxSize, DATA_SIZE)
CONTROLLER_GET(int, ControlledEventType, c->type)

// Info commands: 0 event type, 1 events in queue, 2 events fired, 3 event size, 4 data size (GenTL numbering).
PEAK_API void* CSharp_peak_core_EventController_Info(void* h, int command) {
  GUARD;
  ControllerObj* c = controller(h);
  if (!c) return nullptr;
  switch (command) {
    case 0: return infoI32(c->type);
    case 1: return infoU64(c->queue.size());
    case 2: return infoU64(c->fired);
    case 3: return infoU64(8 + DATA_SIZE);
    case 4: return infoU64(DATA_SIZE);
  }
  return noInfo(command);
}

PEAK_API void CSharp_peak_core_EventController_FlushEvents(void* h) {
  GUARD;
  if (ControllerObj* c = controller(h)) c->queue.clear();
}

// A kill that finds no wait running aborts the next one.
PEAK_API void CSharp_peak_core_EventController_KillWait(void* h) {
  GUARD;
  if (ControllerObj* c = get<ControllerObj>(h)) ++c->killPending;
  changed().notify_all();
}

PEAK_API void CSharp_peak_core_EventController_FlushPendingKillWaits(void* h) {
  GUARD;
  if (ControllerObj* c = get<ControllerObj>(h)) c->killPending = 0;
}

// Waits for the next event until the timeout (ms).
PEAK_API void* CSharp_peak_core_EventController_WaitForEvent(void* h, uint64_t* timeout) {
  GUARD;
  ControllerObj* o = get<ControllerObj>(h);
  if (!o) return nullptr;
  auto c = share(o);
  uint64_t ms = timeout ? *timeout : 0;
  auto deadline = ms >= uint64_t(1) << 40 ? Clock::time_point::max() : Clock::now() + std::chrono::milliseconds(ms);
  for (;;) {
    if (!c->alive()) { fail("INVALID_HANDLE", "The module was closed while waiting"); return nullptr; }
    if (c->killPending > 0) { --c->killPending; fail("ABORTED", "The wait was aborted"); return nullptr; }
    auto d = std::dynamic_pointer_cast<DeviceObj>(c->module.lock());
    if (d) advance(*d);
    if (!c->queue.empty()) {
      auto e = c->queue.front();
      c->queue.pop_front();
      return handle(e);
    }
    auto now = Clock::now();
    if (now >= deadline) { fail("TIMEOUT", "No event within " + std::to_string(ms) + " ms"); return nullptr; }
    auto wake = deadline;
    if (d && d->acquiring) wake = std::min(wake, std::max(d->nextDue, now + std::chrono::milliseconds(1)));
    changed().wait_until(guard_.lk, wake);
  }
}

PEAK_API void CSharp_delete_peak_core_Event(Ref* r) {
  GUARD;
  delete r;
}
#define EVENT_GET(R, Name, expr)                                                                     \
  PEAK_API R CSharp_peak_core_Event_##Name(void* h) {                                                \
    GUARD;                                                                                           \
    EventObj* e = get<EventObj>(h);                                                                  \
    return e ? (R)(expr) : (R)(0);                                                                   \
  }
EVENT_GET(int, Type, e->type)
EVENT_GET(uint64_t, ID, e->id)
EVENT_GET(void*, Data, new std::vector<uint8_t>(e->data))
EVENT_GET(void*, RawData, new std::vector<uint8_t>(e->raw))
// Info commands: 0 event ID, 1 data, 2 numeric event ID (GenTL numbering).
PEAK_API void* CSharp_peak_core_Event_Info(void* h, int command) {
  GUARD;
  EventObj* e = get<EventObj>(h);
  if (!e) return nullptr;
  if (command == 0 || command == 2) return infoU64(e->id);
  return command == 1 ? infoBuffer(e->data) : noInfo(command);
}

PEAK_API BOOL CSharp_peak_core_NodeMap_HasEventSupportedData(void* h, void* event) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  auto* e = m ? get<EventObj>(event) : nullptr;
  return e && supported(*m, *e);
}

PEAK_API void CSharp_peak_core_NodeMap_UpdateEventNodes(void* h, void* event) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  auto* e = m ? get<EventObj>(event) : nullptr;
  if (!e) return;
  if (!supported(*m, *e)) { fail("INVALID_ARGUMENT", "The event carries no data for the nodes of this node map"); return; }
  NodeObj* frame = m->find("EventExposureEndFrameID");
  NodeObj* time = m->find("EventExposureEndTimestamp");
  frame->value().i = int64_t(take(e->data, 0));
  time->value().i = int64_t(take(e->data, 8));
  for (NodeObj* n : {frame, time}) fireObj(n->changedCbs, n->self.lock());
}
