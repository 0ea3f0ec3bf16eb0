// Stand-in for the camera SDK's native side (libvision_api_interface.so), its GenTL producers and the
// cameras they serve. It reads producer files: each producer path that exists is a text file listing
// the devices it serves (see README). This header holds the shared state every stand-in source uses:
// the SWIG contract (errors through the registered exception callbacks as pending exceptions, strings
// through the registered string callback), handles, the object tree (systems, interfaces, device
// descriptors, devices, remote devices, node maps, nodes, data streams, buffers) and the hook points
// other sources extend it through (node map hook, per-delivered-frame hook, per-object extension slot).
#pragma once

#include <algorithm>
#include <chrono>
#include <condition_variable>
#include <cstdint>
#include <deque>
#include <functional>
#include <map>
#include <memory>
#include <mutex>
#include <string>
#include <thread>
#include <vector>

#define PEAK_API extern "C" __attribute__((visibility("default")))

namespace standin {

using Clock = std::chrono::steady_clock;
using BOOL = int;  // a C# bool travels as 4 bytes
const uint64_t INFINITE = 0xFFFFFFFFFFFFFFFFull;

// ---- SWIG contract ---------------------------------------------------------------------------
// fail("INVALID_HANDLE", "text") sets a pending ApplicationException "PEAK_RETURN_CODE_INVALID_HANDLE: text";
// the entry point then returns normally with a default value.
void fail(const std::string& code, const std::string& text);
void failArg(const std::string& text, const char* param);  // pending ArgumentException
char* ret(const std::string& s);                           // string returned to .NET (string callback)

// ---- lock and deferred managed callbacks -----------------------------------------------------
// Every entry point takes GUARD once. Managed callbacks (directors) are not called under the lock:
// post() queues them and they run when the outermost Guard of this thread unlocks.
std::recursive_mutex& mtx();
std::condition_variable_any& changed();  // notified on every change a waiting call may wait for
struct Guard {
  std::unique_lock<std::recursive_mutex> lk;
  Guard();
  ~Guard();
};
#define GUARD standin::Guard guard_
void post(std::function<void()> call);

// ---- objects and handles ---------------------------------------------------------------------
// A handle (what .NET holds as swigCPtr) is a heap Ref to a shared object; every wrapper level owns
// its own Ref (SWIGSmartPtrUpcast makes another). When the last Ref of an object goes, lastHandle()
// runs (a device or data stream closes then).
unsigned epoch();  // bumped when the library closes for good: all older objects are dead
struct Obj {
  Obj();
  virtual ~Obj() {}
  bool valid = true;
  unsigned born;
  int handles = 0;
  std::weak_ptr<Obj> self;    // set by make()
  std::weak_ptr<Obj> parent;  // an object lives only while its parent lives
  bool hasParent = false;
  std::map<std::string, std::shared_ptr<void>> ext;  // state other sources attach to an object
  void setParent(const std::shared_ptr<Obj>& p) { parent = p; hasParent = true; }
  bool alive() const;
  virtual void lastHandle() {}
};
using P = std::shared_ptr<Obj>;
struct Ref {
  P p;
  explicit Ref(P q);
  ~Ref();
};
void* handle(const P& p);  // new owning handle, null for null
bool initialized();
// Resolves a handle: NOT_INITIALIZED before Initialize/after Close, INVALID_HANDLE for a null, dead or
// foreign handle; returns null after raising.
template <class T> T* get(void* h) {
  if (!initialized()) { fail("NOT_INITIALIZED", "The library is not initialized"); return nullptr; }
  Ref* r = static_cast<Ref*>(h);
  T* o = r ? dynamic_cast<T*>(r->p.get()) : nullptr;
  if (!o || !o->alive()) { fail("INVALID_HANDLE", "The given handle is invalid"); return nullptr; }
  return o;
}
template <class T> std::shared_ptr<T> share(T* o) {  // the shared_ptr of an object reached through a handle
  return std::static_pointer_cast<T>(o->self.lock());
}

// Common module/descriptor data.
struct PortObj;
struct Module : Obj {
  std::string id, key, displayName, vendor = "Stand-in", model, version = "1.0", tlType = "Custom",
      userName, serial;
  std::shared_ptr<PortObj> port;  // Module.Port(); null for modules without one
};
template <class T, class... A> std::shared_ptr<T> make(A&&... a) {
  auto o = std::make_shared<T>(std::forward<A>(a)...);
  o->self = o;
  return o;
}

// ---- directors (managed callbacks) -----------------------------------------------------------
struct Director {
  void* fn = nullptr;  // the managed delegate; null when the subclass does not override call
  bool dead = false;   // deleted by .NET: never called again (kept so late events cannot touch freed memory)
};
using Registry = std::vector<Director*>;
void fireVoid(const Registry& r);
void fireStr(const Registry& r, const std::string& s);
void fireObj(const Registry& r, const P& o);

// ---- raw information, collections ------------------------------------------------------------
struct RawInfo {
  int dataType = 0;  // 1 string (bytes with a final 0), 5 int32, 8 uint64, 13 buffer
  std::vector<uint8_t> data;
};
RawInfo* infoString(const std::string& s);
RawInfo* infoU64(uint64_t v);
RawInfo* infoI32(int32_t v);
RawInfo* infoBuffer(const std::vector<uint8_t>& bytes);
RawInfo* moduleInfo(Module* o, int command);  // Info(command) of modules and descriptors
RawInfo* noInfo(int command);                 // raises NOT_AVAILABLE for an Info command an object lacks
// Object collections (std_*Collection of wrapper objects, including FirmwareUpdateInformationCollection
// and PortURLCollection) are ObjColl; their getitem hands out a new handle. Value collections are plain
// vectors: ByteCollection std::vector<uint8_t>, LongCollection std::vector<int64_t>, DoubleCollection
// std::vector<double>, StringCollection std::vector<std::string>. A Timeout is a uint64_t* (ms).
struct ObjColl {
  std::vector<P> v;
};
void* coll(const std::vector<P>& v);

// ---- the object tree ---------------------------------------------------------------------------
struct SystemObj;
struct InterfaceObj;
struct DeviceDescObj;
struct DeviceObj;
struct RemoteObj;
struct NodeMapObj;
struct NodeObj;
struct StreamDescObj;
struct StreamObj;
struct BufferObj;

struct Value {
  int64_t i = 0;
  double f = 0;
  std::string s;
};

struct DeviceLine {  // one line of a producer file
  std::string serial, model, iface;
  int64_t width = 0, height = 0;
};
// Reads a producer file; false (with a message) when it cannot be loaded.
bool readProducer(const std::string& path, std::vector<DeviceLine>& out, std::string& error);

struct PortObj : Module {
  std::weak_ptr<Obj> module;  // the module this is the port of
};
struct ProducerObj : Module {  // an opened producer library
  std::string path;
  std::shared_ptr<SystemObj> system;
};
struct SystemObj : Module {  // system descriptor and system module
  std::string path;
  bool opened = false;
  std::vector<std::shared_ptr<InterfaceObj>> interfaces;
  std::weak_ptr<ProducerObj> library;
  Registry ifFound, ifLost;
};
struct InterfaceObj : Module {  // interface descriptor and interface module
  bool opened = false;
  std::weak_ptr<SystemObj> system;
  std::vector<std::shared_ptr<DeviceDescObj>> devices;
  Registry devFound, devLost, devDisconnected, devReconnected;
};
using NodeValues = std::map<std::string, Value>;  // per selector entry ("" without selector)
using CameraState = std::map<std::string, NodeValues>;  // per node name
struct DeviceDescObj : Module {  // also the camera: its settings outlive an opened device
  DeviceLine line;
  CameraState state;
  std::map<std::string, CameraState> userSets;
  std::weak_ptr<InterfaceObj> iface;
  std::weak_ptr<DeviceObj> opened;
  Registry openedCbs;
  std::shared_ptr<DeviceObj> openedDevice() const;
};
struct DeviceObj : Module {
  std::weak_ptr<DeviceDescObj> desc;
  bool readOnly = false;
  std::shared_ptr<RemoteObj> remote;
  std::vector<std::shared_ptr<StreamDescObj>> streams;
  // acquisition on the camera
  bool acquiring = false;
  uint64_t frameId = 0;
  Clock::time_point nextDue;
  int pendingTriggers = 0;
  void lastHandle() override;
  void close();
};
struct RemoteObj : Module {
  std::weak_ptr<DeviceObj> device;
  std::shared_ptr<NodeMapObj> nodeMap;
};
struct StreamDescObj : Module {
  std::weak_ptr<DeviceObj> device;
  std::weak_ptr<StreamObj> opened;
};
struct StreamObj : Module {
  std::weak_ptr<DeviceObj> device;
  std::vector<std::shared_ptr<BufferObj>> announced;
  std::deque<BufferObj*> input, output;
  bool grabbing = false;
  uint64_t toAcquire = 0, started = 0, delivered = 0, underruns = 0, acquiredSinceStart = 0;
  int killPending = 0, waiting = 0;
  void lastHandle() override;
};
struct BufferObj : Module {
  std::weak_ptr<StreamObj> stream;
  std::vector<uint8_t> memory;
  void* userPtr = nullptr;
  bool queued = false, finished = false, newData = false, incomplete = false;
  uint32_t width = 0, height = 0, xOffset = 0, yOffset = 0, delivered = 0, expected = 0;
  uint64_t frameId = 0, timestampNs = 0;
};

// ---- nodes -------------------------------------------------------------------------------------
enum NodeType { Integer = 0, Boolean = 1, Command = 2, Float = 3, String = 4, Register = 5, Category = 6,
                Enumeration = 7, EnumerationEntry = 8 };
enum Access { NotImplemented = 0, NotAvailable = 1, WriteOnly = 2, ReadOnly = 3, ReadWrite = 4 };
struct NodeObj : Obj {
  NodeMapObj* map = nullptr;  // valid while the node is alive (the map is its parent)
  std::string name, displayName, description, unit;
  NodeType type = Integer;
  Access access = ReadWrite;  // before the dynamic rules below
  int visibility = 0, representation = 3, notation = 0, incType = 0;  // Beginner, PureNumber, Automatic, none
  bool streamable = false;
  int64_t imin = 0, imax = 0, iinc = 1, maxLength = 64;
  double fmin = 0, fmax = 0, finc = 0;
  std::vector<int64_t> validValues;  // list increment
  std::vector<std::shared_ptr<NodeObj>> entries, subNodes;
  NodeObj* selector = nullptr;  // values kept per current entry of this selector
  std::vector<NodeObj*> selected, invalidates, invalidatedBy;
  Value def;                 // default value (power-on and the Default user set)
  NodeValues* store = nullptr;  // the camera's values of this node
  uint64_t address = 0;  // register nodes
  uint32_t length = 0;
  Registry changedCbs;
  // dynamic behaviour (empty = static)
  std::function<Access()> dynAccess;
  std::function<int64_t()> dynMin, dynMax, getter;
  std::function<double()> dynFMax, fgetter;
  std::function<void()> onWrite, onExecute;
  Value& value();
  Access accessStatus() const;
};
struct NodeMapObj : Obj {
  std::weak_ptr<DeviceObj> device;
  std::vector<std::shared_ptr<NodeObj>> nodes;  // in creation (and store) order
  std::map<std::string, NodeObj*> byName;
  int lockCount = 0;
  std::thread::id lockOwner;
  NodeObj* find(const std::string& name) const;
};
// Runs for every remote node map built (open and reconnect), after the standard feature set; nodes it
// adds with addNode get their default (NodeObj::def) and the camera's store like the others. Register
// at load time, e.g. `static int hooked = (standin::addNodeMapHook(...), 0);`.
using NodeMapHook = std::function<void(NodeMapObj&, DeviceObj&)>;
void addNodeMapHook(NodeMapHook hook);
std::shared_ptr<NodeObj> addNode(NodeMapObj& m, const std::string& name, NodeType type, Access access);
std::shared_ptr<NodeMapObj> buildNodeMap(DeviceObj& d);
int64_t intValue(NodeMapObj& m, const std::string& name);
double floatValue(NodeMapObj& m, const std::string& name);
std::string enumValue(NodeMapObj& m, const std::string& name);
// Writes with the node's rules (access, range, increment, entries); false (raised when raise) on error.
bool setInt(NodeObj& n, int64_t v, bool raise = true);
bool setFloat(NodeObj& n, double v, bool raise = true);
bool setEntry(NodeObj& n, NodeObj* entry, bool raise = true);
bool setString(NodeObj& n, const std::string& v, bool raise = true);

// ---- frames --------------------------------------------------------------------------------------
// Frames are produced lazily: advance() delivers every frame due until now into the queued buffers
// of the device's open stream (each at its own due time, DeviceObj::nextDue is the next one). A wait
// calls advance() and then waits on changed() until nextDue or its deadline; so can other sources.
using FrameHook = std::function<void(DeviceObj&, BufferObj* /*null when no buffer took it*/, uint64_t frameId,
                                     uint64_t timestampNs)>;
void addFrameHook(FrameHook hook);  // runs under the lock for every frame the camera produces
void advance(DeviceObj& d);
void rebuildRemote(DeviceObj& d);  // a new remote device and node map; the old ones become invalid

// ---- library state -------------------------------------------------------------------------------
struct Manager {
  std::vector<std::string> paths;
  std::vector<std::shared_ptr<ProducerObj>> libraries;
  std::vector<std::shared_ptr<SystemObj>> systems;
  uint64_t interfaceTimeout = 100, deviceTimeout = 100;
  Registry systemFound, interfaceFound, interfaceLost, deviceFound, deviceLost, deviceDisconnected,
      deviceReconnected, deviceListChanged;
};
Manager& manager();
std::vector<std::shared_ptr<DeviceDescObj>> allDevices();
std::shared_ptr<ProducerObj> loadProducer(const std::string& path, std::string& error);
std::shared_ptr<PortObj> makePort(const Module& m);

}  // namespace standin

// ---- entry point shapes shared by the .cpp files (used after `using namespace standin;`) ----------
#define DELETE_HANDLE(Name) \
  PEAK_API void CSharp_delete_##Name(Ref* r) { \
    GUARD; \
    delete r; \
  }
#define UPCAST(Name) \
  PEAK_API void* CSharp_##Name##_SWIGSmartPtrUpcast(Ref* r) { \
    GUARD; \
    return r ? new Ref(r->p) : nullptr; \
  }
#define GET(R, Name, T, fallback, expr) \
  PEAK_API R CSharp_##Name(void* h) { \
    GUARD; \
    T* o = get<T>(h); \
    return o ? (R)(expr) : (R)(fallback); \
  }
#define STRING_OF(Name, T, expr) \
  PEAK_API char* CSharp_##Name(void* h) { \
    GUARD; \
    T* o = get<T>(h); \
    return o ? ret(expr) : nullptr; \
  }
#define DIRECTOR(Name) \
  PEAK_API void* CSharp_new_##Name() { return new Director(); } \
  PEAK_API void CSharp_delete_##Name(Director* d) { \
    GUARD; \
    d->dead = true; \
    d->fn = nullptr; \
  } \
  PEAK_API void CSharp_##Name##_director_connect(Director* d, void* fn) { \
    GUARD; \
    d->fn = fn; \
  }
