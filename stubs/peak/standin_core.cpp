// Stand-in for the camera SDK's native side (libvision_api_interface.so): the SWIG contract (exception
// and string callbacks), handles, library start/close/version, Timeout, RawInformation, the std
// collections and the director (callback) objects. Reads nothing itself; see peak_standin.h.
#include "peak_standin.h"
#include "../swig_vector.h"

#include <cstring>

namespace standin {

typedef void (*ExceptionCallback)(const char*);
typedef void (*ArgumentCallback)(const char*, const char*);
typedef char* (*StringCallback)(const char*);
static ExceptionCallback applicationCallback = nullptr;
static ArgumentCallback argumentCallback = nullptr;
static StringCallback stringCallback = nullptr;

void fail(const std::string& code, const std::string& text) {
  std::string message = "PEAK_RETURN_CODE_" + code + ": " + text;
  if (applicationCallback) applicationCallback(message.c_str());
}

void failArg(const std::string& text, const char* param) {
  if (argumentCallback) argumentCallback(text.c_str(), param);
}

char* ret(const std::string& s) { return stringCallback ? stringCallback(s.c_str()) : nullptr; }

std::recursive_mutex& mtx() {
  static std::recursive_mutex m;
  return m;
}

std::condition_variable_any& changed() {
  static std::condition_variable_any cv;
  return cv;
}

static thread_local int depth = 0;
static thread_local std::vector<std::function<void()>>* posted = nullptr;

Guard::Guard() : lk(mtx()) { ++depth; }

Guard::~Guard() {
  lk.unlock();
  if (--depth == 0 && posted) {
    std::vector<std::function<void()>> calls;
    calls.swap(*posted);
    for (auto& call : calls) call();
  }
}

void post(std::function<void()> call) {
  if (!posted) posted = new std::vector<std::function<void()>>();
  posted->push_back(std::move(call));
}

static int initCount = 0;
static unsigned currentEpoch = 1;
unsigned epoch() { return currentEpoch; }
bool initialized() { return initCount > 0; }

Obj::Obj() : born(currentEpoch) {}

bool Obj::alive() const {
  if (!valid || born != currentEpoch) return false;
  if (!hasParent) return true;
  auto p = parent.lock();
  return p && p->alive();
}

Ref::Ref(P q) : p(std::move(q)) { ++p->handles; }

Ref::~Ref() {
  if (--p->handles == 0 && p->born == currentEpoch) p->lastHandle();
}

void* handle(const P& p) { return p ? new Ref(p) : nullptr; }

static void fire(const Registry& r, std::function<void(void*)> call) {
  for (Director* d : r)
    if (!d->dead && d->fn) {
      void* fn = d->fn;
      post([call, fn] { call(fn); });
    }
}

void fireVoid(const Registry& r) {
  fire(r, [](void* fn) { reinterpret_cast<void (*)()>(fn)(); });
}

void fireStr(const Registry& r, const std::string& s) {
  fire(r, [s](void* fn) { reinterpret_cast<void (*)(const char*)>(fn)(s.c_str()); });
}

void fireObj(const Registry& r, const P& o) {
  for (Director* d : r)
    if (!d->dead && d->fn) {
      void* fn = d->fn;
      void* arg = handle(o);  // each call hands .NET a new owning handle
      post([fn, arg] { reinterpret_cast<void (*)(void*)>(fn)(arg); });
    }
}

RawInfo* infoString(const std::string& s) {
  auto* r = new RawInfo();
  r->dataType = 1;
  r->data.assign(s.begin(), s.end());
  r->data.push_back(0);
  return r;
}

RawInfo* infoU64(uint64_t v) {
  auto* r = new RawInfo();
  r->dataType = 8;
  for (int i = 0; i < 8; ++i) r->data.push_back(uint8_t(v >> (8 * i)));
  return r;
}

RawInfo* infoI32(int32_t v) {
  auto* r = infoU64(uint32_t(v));
  r->dataType = 5;
  r->data.resize(4);
  return r;
}

RawInfo* infoBuffer(const std::vector<uint8_t>& bytes) {
  auto* r = new RawInfo();
  r->dataType = 13;
  r->data = bytes;
  return r;
}

void* coll(const std::vector<P>& v) { return new ObjColl{v}; }

Manager& manager() {
  static Manager m;
  return m;
}

}  // namespace standin

using namespace standin;

// ---- SWIG registration ---------------------------------------------------------------------------
PEAK_API void CSharp_SWIGRegisterExceptionCallbacks(ExceptionCallback cb) { applicationCallback = cb; }
PEAK_API void CSharp_SWIGRegisterExceptionArgumentCallbacks(ArgumentCallback cb) { argumentCallback = cb; }
PEAK_API void CSharp_SWIGRegisterStringCallback(StringCallback cb) { stringCallback = cb; }

// ---- Library, Version ----------------------------------------------------------------------------
struct Version {
  unsigned major, minor, subminor;
};

// Initialize and Close are counted: the library runs until every Initialize has its Close.
PEAK_API void CSharp_peak_Library_Initialize() {
  GUARD;
  ++initCount;
}

PEAK_API void CSharp_peak_Library_Close() {
  std::vector<std::shared_ptr<SystemObj>> systems;
  {
    GUARD;
    if (initCount == 0) { fail("NOT_INITIALIZED", "The library is not initialized"); return; }
    if (--initCount > 0) return;
    Manager& m = manager();
    systems.swap(m.systems);
    m = Manager();
    ++currentEpoch;  // every object of this run is dead from now on
    changed().notify_all();
  }
}

PEAK_API void* CSharp_peak_Library_Version() {
  GUARD;
  if (!initialized()) { fail("NOT_INITIALIZED", "The library is not initialized"); return nullptr; }
  return new Version{1, 0, 0};
}
PEAK_API void* CSharp_new_peak_core_Version__SWIG_0(unsigned a, unsigned b, unsigned c) { return new Version{a, b, c}; }
PEAK_API void* CSharp_new_peak_core_Version__SWIG_1(Version* v) {
  if (!v) { failArg("null version", "other"); return nullptr; }
  return new Version(*v);
}
PEAK_API void CSharp_delete_peak_core_Version(Version* v) { delete v; }
PEAK_API unsigned CSharp_peak_core_Version_Major(Version* v) { return v->major; }
PEAK_API unsigned CSharp_peak_core_Version_Minor(Version* v) { return v->minor; }
PEAK_API unsigned CSharp_peak_core_Version_Subminor(Version* v) { return v->subminor; }
PEAK_API char* CSharp_peak_core_Version_ToString(Version* v) {
  return ret(std::to_string(v->major) + "." + std::to_string(v->minor) + "." + std::to_string(v->subminor));
}

// ---- Timeout ---------------------------------------------------------------------------------------
PEAK_API void* CSharp_new_peak_core_Timeout__SWIG_0(uint64_t ms) { return new uint64_t(ms); }
PEAK_API void* CSharp_new_peak_core_Timeout__SWIG_1() { return new uint64_t(0); }
PEAK_API void CSharp_delete_peak_core_Timeout(uint64_t* t) { delete t; }
PEAK_API uint64_t CSharp_peak_core_Timeout_INFINITE_TIMEOUT_get() { return INFINITE; }

// ---- RawInformation --------------------------------------------------------------------------------
PEAK_API void* CSharp_new_peak_core_RawInformation() { return new RawInfo(); }
PEAK_API void CSharp_delete_peak_core_RawInformation(RawInfo* r) { delete r; }
PEAK_API int CSharp_peak_core_RawInformation_DataType_get(RawInfo* r) { return r->dataType; }
PEAK_API void CSharp_peak_core_RawInformation_DataType_set(RawInfo* r, int t) { r->dataType = t; }
PEAK_API void* CSharp_peak_core_RawInformation_Data_get(RawInfo* r) { return &r->data; }
PEAK_API void CSharp_peak_core_RawInformation_Data_set(RawInfo* r, std::vector<uint8_t>* d) {
  r->data = d ? *d : std::vector<uint8_t>();
}

// ---- std collections -------------------------------------------------------------------------------
template <class V> static bool inRange(V* v, int i) {
  if (i >= 0 && size_t(i) < v->size()) return true;
  failArg("index out of range", "index");
  return false;
}

#define OBJ_COLLECTION(Name) \
  PEAK_API void CSharp_delete_std_##Name(ObjColl* c) { delete c; } \
  PEAK_API unsigned CSharp_std_##Name##_size(ObjColl* c) { return unsigned(c->v.size()); } \
  PEAK_API void* CSharp_std_##Name##_getitem(ObjColl* c, int i) { \
    GUARD; \
    return inRange(&c->v, i) ? handle(c->v[i]) : nullptr; \
  }
OBJ_COLLECTION(SystemCollection)
OBJ_COLLECTION(InterfaceCollection)
OBJ_COLLECTION(InterfaceDescriptorCollection)
OBJ_COLLECTION(DeviceDescriptorCollection)
OBJ_COLLECTION(DataStreamDescriptorCollection)
OBJ_COLLECTION(NodeMapCollection)
OBJ_COLLECTION(NodeCollection)
OBJ_COLLECTION(EnumerationEntryNodeCollection)
OBJ_COLLECTION(BufferCollection)
OBJ_COLLECTION(BufferPartCollection)
OBJ_COLLECTION(BufferChunkCollection)
OBJ_COLLECTION(FirmwareUpdateInformationCollection)
OBJ_COLLECTION(PortURLCollection)
PEAK_API void* CSharp_std_SystemCollection_getitemcopy(ObjColl* c, int i) { return CSharp_std_SystemCollection_getitem(c, i); }
PEAK_API void* CSharp_std_DeviceDescriptorCollection_getitemcopy(ObjColl* c, int i) {
  return CSharp_std_DeviceDescriptorCollection_getitem(c, i);
}
PEAK_API void* CSharp_std_EnumerationEntryNodeCollection_getitemcopy(ObjColl* c, int i) {
  return CSharp_std_EnumerationEntryNodeCollection_getitem(c, i);
}

// The editing and searching members (../swig_vector.h); an object element crosses as a handle (zero for
// none) and compares by the object it stands for.
template <class F> static auto vectorCall(F&& body) -> decltype(body()) {
  GUARD;
  try {
    return body();
  } catch (const swigvector::ArgumentError& e) {
    failArg(e.what(), e.param.c_str());
  }
  if constexpr (!std::is_void_v<decltype(body())>) return {};
}
#define OBJ_VEC(T, c, param) swigvector::ref<ObjColl>(c, param).v
#define OBJ_NEW(T, items) new ObjColl{items}
#define OBJ_ELEM(T, x) ((x) ? static_cast<Ref*>(x)->p : P())
SWIG_VECTOR_EDIT(PEAK_API, vectorCall, SystemCollection, P, void*, OBJ_VEC, OBJ_ELEM, OBJ_NEW)
SWIG_VECTOR_EDIT(PEAK_API, vectorCall, DeviceDescriptorCollection, P, void*, OBJ_VEC, OBJ_ELEM, OBJ_NEW)
SWIG_VECTOR_FIND(PEAK_API, vectorCall, DeviceDescriptorCollection, P, void*, OBJ_VEC, OBJ_ELEM)
SWIG_VECTOR_EDIT(PEAK_API, vectorCall, EnumerationEntryNodeCollection, P, void*, OBJ_VEC, OBJ_ELEM, OBJ_NEW)
SWIG_VECTOR_FIND(PEAK_API, vectorCall, EnumerationEntryNodeCollection, P, void*, OBJ_VEC, OBJ_ELEM)
SWIG_VECTOR_EDIT(PEAK_API, vectorCall, DoubleCollection, double, double, SWIG_VECTOR_OF, SWIG_VECTOR_VALUE, SWIG_VECTOR_NEW)
SWIG_VECTOR_FIND(PEAK_API, vectorCall, DoubleCollection, double, double, SWIG_VECTOR_OF, SWIG_VECTOR_VALUE)

#define VALUE_COLLECTION(Name, T) \
  PEAK_API void CSharp_delete_std_##Name(std::vector<T>* c) { delete c; } \
  PEAK_API unsigned CSharp_std_##Name##_size(std::vector<T>* c) { return unsigned(c->size()); } \
  PEAK_API T CSharp_std_##Name##_getitem(std::vector<T>* c, int i) { return inRange(c, i) ? (*c)[i] : T(); }
VALUE_COLLECTION(DoubleCollection, double)
VALUE_COLLECTION(LongCollection, int64_t)
VALUE_COLLECTION(ByteCollection, uint8_t)
PEAK_API double CSharp_std_DoubleCollection_getitemcopy(std::vector<double>* c, int i) { return CSharp_std_DoubleCollection_getitem(c, i); }
PEAK_API void* CSharp_new_std_ByteCollection__SWIG_0() { return new std::vector<uint8_t>(); }
PEAK_API void CSharp_std_ByteCollection_Add(std::vector<uint8_t>* c, uint8_t b) { c->push_back(b); }

PEAK_API void CSharp_delete_std_StringCollection(std::vector<std::string>* c) { delete c; }
PEAK_API unsigned CSharp_std_StringCollection_size(std::vector<std::string>* c) { return unsigned(c->size()); }
PEAK_API char* CSharp_std_StringCollection_getitem(std::vector<std::string>* c, int i) {
  return inRange(c, i) ? ret((*c)[i]) : nullptr;
}

// ---- directors ------------------------------------------------------------------------------------
DIRECTOR(DeviceManagerSystemFound)
DIRECTOR(DeviceManagerInterfaceFound)
DIRECTOR(DeviceManagerInterfaceLost)
DIRECTOR(DeviceManagerDeviceFound)
DIRECTOR(DeviceManagerDeviceLost)
DIRECTOR(DeviceManagerDeviceDisconnected)
DIRECTOR(DeviceManagerDeviceReconnected)
DIRECTOR(DeviceManagerDeviceListChanged)
DIRECTOR(DeviceManagerUpdateError)
DIRECTOR(SystemInterfaceFound)
DIRECTOR(SystemInterfaceLost)
DIRECTOR(InterfaceDeviceFound)
DIRECTOR(InterfaceDeviceLost)
DIRECTOR(InterfaceDeviceDisconnected)
DIRECTOR(InterfaceDeviceReconnected)
DIRECTOR(DeviceDescriptorDeviceOpened)
DIRECTOR(NodeChanged)
