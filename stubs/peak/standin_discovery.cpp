// Stand-in for the camera SDK's native side (libvision_api_interface.so): producer libraries, the
// device manager, systems, interfaces and device descriptors. Reads the producer files: each is a text
// file listing the devices it serves, one per line "serial; model; interface display name; width;
// height" ('#' starts a comment line). The files are read again on every update.
#include "peak_standin.h"

#include <cstdlib>
#include <filesystem>
#include <fstream>
#include <sstream>

namespace fs = std::filesystem;

namespace standin {

static std::string trim(const std::string& s) {
  size_t a = s.find_first_not_of(" \t\r"), b = s.find_last_not_of(" \t\r");
  return a == std::string::npos ? "" : s.substr(a, b - a + 1);
}

bool readProducer(const std::string& path, std::vector<DeviceLine>& out, std::string& error) {
  std::error_code ec;
  std::ifstream in(path);
  if (!fs::is_regular_file(path, ec) || !in) {
    error = "Could not load the producer library " + path;
    return false;
  }
  std::string text;
  for (int n = 1; std::getline(in, text); ++n) {
    text = trim(text);
    if (text.empty() || text[0] == '#') continue;
    std::vector<std::string> f;
    std::stringstream ss(text);
    for (std::string part; std::getline(ss, part, ';');) f.push_back(trim(part));
    DeviceLine d;
    if (f.size() == 5) {
      d.serial = f[0], d.model = f[1], d.iface = f[2];
      d.width = std::atoll(f[3].c_str()), d.height = std::atoll(f[4].c_str());
    }
    if (d.serial.empty() || d.width <= 0 || d.height <= 0) {
      error = path + " line " + std::to_string(n) + ": expected 'serial; model; interface; width; height'";
      return false;
    }
    out.push_back(d);
  }
  return true;
}

std::shared_ptr<PortObj> makePort(const Module& m) {
  auto p = make<PortObj>();
  p->module = m.self;
  p->id = m.id + "_Port", p->key = m.key + "|Port", p->displayName = m.displayName;
  p->vendor = m.vendor, p->model = m.model, p->version = m.version, p->tlType = m.tlType;
  return p;
}

std::shared_ptr<ProducerObj> loadProducer(const std::string& path, std::string& error) {
  std::vector<DeviceLine> lines;
  if (!readProducer(path, lines, error)) return nullptr;
  std::error_code ec;
  std::string full = fs::absolute(path, ec).lexically_normal().string();
  auto lib = make<ProducerObj>();
  lib->path = full, lib->key = full, lib->id = fs::path(full).stem().string();
  auto sys = make<SystemObj>();
  sys->path = full, sys->key = full, sys->id = lib->id, sys->displayName = lib->id, sys->model = lib->id;
  sys->library = lib;
  sys->port = makePort(*sys);
  lib->system = sys;
  return lib;
}

std::vector<std::shared_ptr<DeviceDescObj>> allDevices() {
  std::vector<std::shared_ptr<DeviceDescObj>> all;
  for (auto& s : manager().systems)
    for (auto& i : s->interfaces)
      for (auto& d : i->devices) all.push_back(d);
  return all;
}

std::shared_ptr<DeviceObj> DeviceDescObj::openedDevice() const {
  auto d = opened.lock();
  return d && d->alive() ? d : nullptr;
}

static void loseDevice(InterfaceObj& i, DeviceDescObj& d) {
  if (auto dev = d.openedDevice()) dev->close();
  d.valid = false;
  fireStr(i.devLost, d.key);
  fireStr(manager().deviceLost, d.key);
}

// Reads the system's file again: interfaces that are new are found, those gone are lost with their
// devices. True when devices were lost.
static bool updateInterfaces(SystemObj& s) {
  std::vector<DeviceLine> lines;
  std::string error;
  readProducer(s.path, lines, error);
  Manager& m = manager();
  std::vector<std::shared_ptr<InterfaceObj>> now;
  bool lost = false;
  for (auto& l : lines) {
    bool seen = false;
    for (auto& i : now) seen = seen || i->displayName == l.iface;
    if (seen) continue;
    std::shared_ptr<InterfaceObj> found;
    for (auto& i : s.interfaces)
      if (i->displayName == l.iface) found = i;
    if (!found) {
      found = make<InterfaceObj>();
      found->displayName = l.iface, found->id = "IF_" + l.iface, found->key = s.key + "|" + l.iface;
      found->model = s.model;
      found->system = std::static_pointer_cast<SystemObj>(s.self.lock());
      found->setParent(s.self.lock());
      found->port = makePort(*found);
      fireObj(s.ifFound, found);
      fireObj(m.interfaceFound, found);
    }
    now.push_back(found);
  }
  for (auto& i : s.interfaces) {
    bool kept = false;
    for (auto& k : now) kept = kept || k == i;
    if (kept) continue;
    for (auto& d : i->devices) loseDevice(*i, *d);
    lost = lost || !i->devices.empty();
    i->valid = false;
    fireStr(s.ifLost, i->key);
    fireStr(m.interfaceLost, i->key);
  }
  s.interfaces = now;
  return lost;
}

// Reads the interface's devices again: new ones are found, those gone are lost (an open one closes).
// True when the list changed.
static bool updateDevices(InterfaceObj& i) {
  auto s = i.system.lock();
  std::vector<DeviceLine> lines;
  std::string error;
  if (s) readProducer(s->path, lines, error);
  Manager& m = manager();
  std::vector<std::shared_ptr<DeviceDescObj>> now;
  bool listChanged = false;
  for (auto& l : lines) {
    if (l.iface != i.displayName) continue;
    std::shared_ptr<DeviceDescObj> found;
    for (auto& d : i.devices)
      if (d->serial == l.serial) found = d;
    if (found) {
      found->line = l;
    } else {
      found = make<DeviceDescObj>();
      found->line = l, found->serial = l.serial, found->id = l.serial, found->model = l.model;
      found->key = i.key + "|" + l.serial, found->displayName = l.model + " (" + l.serial + ")";
      found->iface = std::static_pointer_cast<InterfaceObj>(i.self.lock());
      found->setParent(i.self.lock());
      fireObj(i.devFound, found);
      fireObj(m.deviceFound, found);
      listChanged = true;
    }
    now.push_back(found);
  }
  for (auto& d : i.devices) {
    bool kept = false;
    for (auto& k : now) kept = kept || k == d;
    if (kept) continue;
    loseDevice(i, *d);
    listChanged = true;
  }
  i.devices = now;
  return listChanged;
}

static std::vector<std::string> ctiPaths() {
  std::vector<std::string> paths;
  const char* env = std::getenv("GENICAM_GENTL64_PATH");
  std::stringstream ss(env ? env : "");
  for (std::string dir; std::getline(ss, dir, ':');) {
    std::error_code ec;
    if (dir.empty() || !fs::is_directory(dir, ec)) continue;
    std::vector<std::string> found;
    for (auto& e : fs::directory_iterator(dir, ec))
      if (e.is_regular_file() && e.path().extension() == ".cti") found.push_back(e.path().string());
    std::sort(found.begin(), found.end());
    paths.insert(paths.end(), found.begin(), found.end());
  }
  return paths;
}

// The manager's update: every producer (added paths, added libraries, and with policy 0 those of
// GENICAM_GENTL64_PATH) is loaded once; one that cannot be loaded goes to the error callback.
static void update(int policy, Director* errorCallback) {
  Manager& m = manager();
  std::vector<std::string> paths = m.paths;
  if (policy == 0)
    for (auto& p : ctiPaths()) paths.push_back(p);
  auto known = [&](const std::string& key) {
    for (auto& s : m.systems)
      if (s->key == key) return true;
    return false;
  };
  auto addSystem = [&](const std::shared_ptr<ProducerObj>& lib) {
    if (known(lib->system->key)) return;
    m.systems.push_back(lib->system);
    if (std::find(m.libraries.begin(), m.libraries.end(), lib) == m.libraries.end()) m.libraries.push_back(lib);
    fireObj(m.systemFound, lib->system);
  };
  for (auto& lib : m.libraries) addSystem(lib);
  for (auto& p : paths) {
    std::error_code ec;
    if (known(fs::absolute(p, ec).lexically_normal().string())) continue;
    std::string error;
    if (auto lib = loadProducer(p, error)) addSystem(lib);
    else if (errorCallback) fireStr({errorCallback}, error);
  }
  bool listChanged = false;
  for (auto& s : m.systems) {
    s->opened = true;
    listChanged = updateInterfaces(*s) || listChanged;
    for (auto& i : s->interfaces) {
      i->opened = true;
      listChanged = updateDevices(*i) || listChanged;
    }
  }
  if (listChanged) fireVoid(m.deviceListChanged);
}

RawInfo* moduleInfo(Module* o, int command) {
  switch (command) {
    case 0: return infoString(o->id);
    case 1: return infoString(o->vendor);
    case 2: return infoString(o->model);
    case 3: return infoString(o->tlType);
    case 4: return infoString(o->displayName);
    case 6: return infoString(o->userName);
    case 7: return infoString(o->serial);
    case 8: return infoString(o->version);
    case 9: return infoU64(1000000000ull);
  }
  return noInfo(command);
}

RawInfo* noInfo(int command) {
  fail("NOT_AVAILABLE", "Info command " + std::to_string(command) + " is not available");
  return nullptr;
}

}  // namespace standin

using namespace standin;

#define REGISTER(Name, T, Event, list) \
  PEAK_API void CSharp_##Name##_Register##Event(void* h, Director* cb) { \
    GUARD; \
    if (T* o = get<T>(h)) o->list.push_back(cb); \
  } \
  PEAK_API void CSharp_##Name##_Unregister##Event(void* h, Director* cb) { \
    GUARD; \
    if (T* o = get<T>(h)) o->list.erase(std::remove(o->list.begin(), o->list.end(), cb), o->list.end()); \
  }

DELETE_HANDLE(peak_core_ModuleDescriptor)
DELETE_HANDLE(peak_core_Module)
DELETE_HANDLE(peak_core_EventSupportingModule)
DELETE_HANDLE(peak_core_ProducerLibrary)
DELETE_HANDLE(peak_core_SystemDescriptor)
DELETE_HANDLE(peak_core_System)
DELETE_HANDLE(peak_core_InterfaceDescriptor)
DELETE_HANDLE(peak_core_Interface)
DELETE_HANDLE(peak_core_DeviceDescriptor)
UPCAST(peak_core_SystemDescriptor)
UPCAST(peak_core_System)
UPCAST(peak_core_InterfaceDescriptor)
UPCAST(peak_core_Interface)
UPCAST(peak_core_DeviceDescriptor)
UPCAST(peak_core_EventSupportingModule)

STRING_OF(peak_core_ModuleDescriptor_ID, Module, o->id)

// ---- DeviceManager ----------------------------------------------------------------------------------
static Manager* managerOf(void* h) {
  if (!initialized()) { fail("NOT_INITIALIZED", "The library is not initialized"); return nullptr; }
  if (h != &manager()) { fail("INVALID_HANDLE", "The given handle is invalid"); return nullptr; }
  return &manager();
}

PEAK_API void* CSharp_peak_DeviceManager_Instance() {
  GUARD;
  if (!initialized()) { fail("NOT_INITIALIZED", "The library is not initialized"); return nullptr; }
  return &manager();
}

PEAK_API void CSharp_peak_DeviceManager_AddProducerLibrary__SWIG_0(void* h, const char* path) {
  GUARD;
  Manager* m = managerOf(h);
  if (!m) return;
  if (!path) { failArg("null string", "ctiPath"); return; }
  if (std::find(m->paths.begin(), m->paths.end(), path) == m->paths.end()) m->paths.push_back(path);
}

PEAK_API void CSharp_peak_DeviceManager_AddProducerLibrary__SWIG_1(void* h, void* lib) {
  GUARD;
  Manager* m = managerOf(h);
  if (!m) return;
  auto* l = get<ProducerObj>(lib);
  if (!l) return;
  auto p = share(l);
  if (std::find(m->libraries.begin(), m->libraries.end(), p) == m->libraries.end()) m->libraries.push_back(p);
}

PEAK_API void CSharp_peak_DeviceManager_Update__SWIG_0(void* h, int policy, Director* cb) {
  GUARD;
  if (managerOf(h)) update(policy, cb);
}
PEAK_API void CSharp_peak_DeviceManager_Update__SWIG_1(void* h, int policy) {
  GUARD;
  if (managerOf(h)) update(policy, nullptr);
}
PEAK_API void CSharp_peak_DeviceManager_Update__SWIG_2(void* h) {
  GUARD;
  if (managerOf(h)) update(0, nullptr);
}

// Reset drops all producers, systems, interfaces and devices; with policy 0 (ErrorOnOpenDevices) it
// fails while a device is open, with 1 it closes them.
PEAK_API void CSharp_peak_DeviceManager_Reset__SWIG_0(void* h, int policy) {
  GUARD;
  Manager* m = managerOf(h);
  if (!m) return;
  for (auto& d : allDevices())
    if (auto dev = d->openedDevice()) {
      if (policy == 0) { fail("BUSY", "There are open devices"); return; }
      dev->close();
    }
  for (auto& s : m->systems) s->valid = false;
  m->paths.clear(), m->libraries.clear(), m->systems.clear();
}
PEAK_API void CSharp_peak_DeviceManager_Reset__SWIG_1(void* h) { CSharp_peak_DeviceManager_Reset__SWIG_0(h, 0); }

PEAK_API void* CSharp_peak_DeviceManager_InterfaceUpdateTimeout(void* h) {
  GUARD;
  Manager* m = managerOf(h);
  return m ? new uint64_t(m->interfaceTimeout) : nullptr;
}
PEAK_API void* CSharp_peak_DeviceManager_DeviceUpdateTimeout(void* h) {
  GUARD;
  Manager* m = managerOf(h);
  return m ? new uint64_t(m->deviceTimeout) : nullptr;
}
PEAK_API void CSharp_peak_DeviceManager_SetInterfaceUpdateTimeout(void* h, uint64_t* t) {
  GUARD;
  if (Manager* m = managerOf(h)) m->interfaceTimeout = t ? *t : 0;
}
PEAK_API void CSharp_peak_DeviceManager_SetDeviceUpdateTimeout(void* h, uint64_t* t) {
  GUARD;
  if (Manager* m = managerOf(h)) m->deviceTimeout = t ? *t : 0;
}

PEAK_API void* CSharp_peak_DeviceManager_Systems(void* h) {
  GUARD;
  Manager* m = managerOf(h);
  return m ? coll(std::vector<P>(m->systems.begin(), m->systems.end())) : nullptr;
}
PEAK_API void* CSharp_peak_DeviceManager_Interfaces(void* h) {
  GUARD;
  Manager* m = managerOf(h);
  if (!m) return nullptr;
  std::vector<P> v;
  for (auto& s : m->systems) v.insert(v.end(), s->interfaces.begin(), s->interfaces.end());
  return coll(v);
}
PEAK_API void* CSharp_peak_DeviceManager_Devices(void* h) {
  GUARD;
  if (!managerOf(h)) return nullptr;
  auto all = allDevices();
  return coll(std::vector<P>(all.begin(), all.end()));
}

#define MANAGER_EVENT(Event, list) \
  PEAK_API void CSharp_peak_DeviceManager_Register##Event(void* h, Director* cb) { \
    GUARD; \
    if (Manager* m = managerOf(h)) m->list.push_back(cb); \
  } \
  PEAK_API void CSharp_peak_DeviceManager_Unregister##Event(void* h, Director* cb) { \
    GUARD; \
    if (Manager* m = managerOf(h)) m->list.erase(std::remove(m->list.begin(), m->list.end(), cb), m->list.end()); \
  }
MANAGER_EVENT(SystemFound, systemFound)
MANAGER_EVENT(InterfaceFound, interfaceFound)
MANAGER_EVENT(InterfaceLost, interfaceLost)
MANAGER_EVENT(DeviceFound, deviceFound)
MANAGER_EVENT(DeviceLost, deviceLost)
MANAGER_EVENT(DeviceDisconnected, deviceDisconnected)
MANAGER_EVENT(DeviceReconnected, deviceReconnected)
MANAGER_EVENT(DeviceListChanged, deviceListChanged)

// ---- EnvironmentInspector, ProducerLibrary ------------------------------------------------------------
PEAK_API void* CSharp_peak_core_EnvironmentInspector_CollectCTIPaths() {
  return new std::vector<std::string>(ctiPaths());
}

PEAK_API void* CSharp_peak_core_ProducerLibrary_Open(const char* path) {
  GUARD;
  if (!initialized()) { fail("NOT_INITIALIZED", "The library is not initialized"); return nullptr; }
  if (!path) { failArg("null string", "ctiPath"); return nullptr; }
  std::string error;
  auto lib = loadProducer(path, error);
  if (!lib) fail("CTI_LOADING_ERROR", error);
  return handle(lib);
}
STRING_OF(peak_core_ProducerLibrary_Key, ProducerObj, o->key)
PEAK_API void* CSharp_peak_core_ProducerLibrary_System(void* h) {
  GUARD;
  auto* l = get<ProducerObj>(h);
  return l ? handle(l->system) : nullptr;
}

// ---- SystemDescriptor / System -------------------------------------------------------------------------
#define SYSTEM_STRINGS(Cls) \
  STRING_OF(peak_core_##Cls##_Key, SystemObj, o->key) \
  STRING_OF(peak_core_##Cls##_DisplayName, SystemObj, o->displayName) \
  STRING_OF(peak_core_##Cls##_VendorName, SystemObj, o->vendor) \
  STRING_OF(peak_core_##Cls##_ModelName, SystemObj, o->model) \
  STRING_OF(peak_core_##Cls##_Version, SystemObj, o->version) \
  STRING_OF(peak_core_##Cls##_TLType, SystemObj, o->tlType) \
  STRING_OF(peak_core_##Cls##_CTIFileName, SystemObj, fs::path(o->path).filename().string()) \
  STRING_OF(peak_core_##Cls##_CTIFullPath, SystemObj, o->path) \
  PEAK_API unsigned CSharp_peak_core_##Cls##_GenTLVersionMajor(void* h) { GUARD; return get<SystemObj>(h) ? 1 : 0; } \
  PEAK_API unsigned CSharp_peak_core_##Cls##_GenTLVersionMinor(void* h) { GUARD; return get<SystemObj>(h) ? 6 : 0; } \
  PEAK_API int CSharp_peak_core_##Cls##_CharacterEncoding(void* h) { GUARD; return get<SystemObj>(h) ? 1 : 0; } \
  PEAK_API void* CSharp_peak_core_##Cls##_Info(void* h, int c) { \
    GUARD; \
    auto* o = get<SystemObj>(h); \
    return o ? moduleInfo(o, c) : nullptr; \
  } \
  PEAK_API void* CSharp_peak_core_##Cls##_ParentLibrary(void* h) { \
    GUARD; \
    auto* o = get<SystemObj>(h); \
    return o ? handle(o->library.lock()) : nullptr; \
  }
SYSTEM_STRINGS(SystemDescriptor)
SYSTEM_STRINGS(System)
STRING_OF(peak_core_System_ID, SystemObj, o->id)

PEAK_API void* CSharp_peak_core_SystemDescriptor_OpenSystem(void* h) {
  GUARD;
  auto* s = get<SystemObj>(h);
  if (!s) return nullptr;
  s->opened = true;
  return handle(s->self.lock());
}
PEAK_API void* CSharp_peak_core_SystemDescriptor_OpenedSystem(void* h) {
  GUARD;
  auto* s = get<SystemObj>(h);
  return s && s->opened ? handle(s->self.lock()) : nullptr;
}
PEAK_API BOOL CSharp_peak_core_SystemDescriptor_IsOpened(void* h) {
  GUARD;
  auto* s = get<SystemObj>(h);
  return s && s->opened;
}
PEAK_API void CSharp_peak_core_System_UpdateInterfaces(void* h, uint64_t*) {
  GUARD;
  if (auto* s = get<SystemObj>(h))
    if (updateInterfaces(*s)) fireVoid(manager().deviceListChanged);
}
PEAK_API void* CSharp_peak_core_System_Interfaces(void* h) {
  GUARD;
  auto* s = get<SystemObj>(h);
  return s ? coll(std::vector<P>(s->interfaces.begin(), s->interfaces.end())) : nullptr;
}
REGISTER(peak_core_System, SystemObj, InterfaceFound, ifFound)
REGISTER(peak_core_System, SystemObj, InterfaceLost, ifLost)

// ---- InterfaceDescriptor / Interface -------------------------------------------------------------------
STRING_OF(peak_core_InterfaceDescriptor_Key, InterfaceObj, o->key)
STRING_OF(peak_core_InterfaceDescriptor_DisplayName, InterfaceObj, o->displayName)
STRING_OF(peak_core_InterfaceDescriptor_TLType, InterfaceObj, o->tlType)
STRING_OF(peak_core_Interface_Key, InterfaceObj, o->key)
STRING_OF(peak_core_Interface_ID, InterfaceObj, o->id)
STRING_OF(peak_core_Interface_DisplayName, InterfaceObj, o->displayName)
STRING_OF(peak_core_Interface_TLType, InterfaceObj, o->tlType)
PEAK_API void* CSharp_peak_core_InterfaceDescriptor_Info(void* h, int c) {
  GUARD;
  auto* o = get<InterfaceObj>(h);
  return o ? moduleInfo(o, c) : nullptr;
}
PEAK_API void* CSharp_peak_core_Interface_Info(void* h, int c) { return CSharp_peak_core_InterfaceDescriptor_Info(h, c); }
PEAK_API void* CSharp_peak_core_InterfaceDescriptor_ParentSystem(void* h) {
  GUARD;
  auto* o = get<InterfaceObj>(h);
  return o ? handle(o->system.lock()) : nullptr;
}
PEAK_API void* CSharp_peak_core_Interface_ParentSystem(void* h) { return CSharp_peak_core_InterfaceDescriptor_ParentSystem(h); }
PEAK_API void* CSharp_peak_core_InterfaceDescriptor_OpenInterface(void* h) {
  GUARD;
  auto* o = get<InterfaceObj>(h);
  if (!o) return nullptr;
  o->opened = true;
  return handle(o->self.lock());
}
PEAK_API void* CSharp_peak_core_InterfaceDescriptor_OpenedInterface(void* h) {
  GUARD;
  auto* o = get<InterfaceObj>(h);
  return o && o->opened ? handle(o->self.lock()) : nullptr;
}
PEAK_API void CSharp_peak_core_Interface_UpdateDevices(void* h, uint64_t*) {
  GUARD;
  if (auto* o = get<InterfaceObj>(h))
    if (updateDevices(*o)) fireVoid(manager().deviceListChanged);
}
PEAK_API void* CSharp_peak_core_Interface_Devices(void* h) {
  GUARD;
  auto* o = get<InterfaceObj>(h);
  return o ? coll(std::vector<P>(o->devices.begin(), o->devices.end())) : nullptr;
}
REGISTER(peak_core_Interface, InterfaceObj, DeviceFound, devFound)
REGISTER(peak_core_Interface, InterfaceObj, DeviceLost, devLost)
REGISTER(peak_core_Interface, InterfaceObj, DeviceDisconnected, devDisconnected)
REGISTER(peak_core_Interface, InterfaceObj, DeviceReconnected, devReconnected)

// ---- DeviceDescriptor (opening is in standin_device.cpp) --------------------------------------------
STRING_OF(peak_core_DeviceDescriptor_Key, DeviceDescObj, o->key)
STRING_OF(peak_core_DeviceDescriptor_DisplayName, DeviceDescObj, o->displayName)
STRING_OF(peak_core_DeviceDescriptor_VendorName, DeviceDescObj, o->vendor)
STRING_OF(peak_core_DeviceDescriptor_ModelName, DeviceDescObj, o->model)
STRING_OF(peak_core_DeviceDescriptor_Version, DeviceDescObj, o->version)
STRING_OF(peak_core_DeviceDescriptor_TLType, DeviceDescObj, o->tlType)
STRING_OF(peak_core_DeviceDescriptor_UserDefinedName, DeviceDescObj, o->userName)
STRING_OF(peak_core_DeviceDescriptor_SerialNumber, DeviceDescObj, o->serial)
PEAK_API uint64_t CSharp_peak_core_DeviceDescriptor_TimestampTickFrequency(void* h) {
  GUARD;
  return get<DeviceDescObj>(h) ? 1000000000ull : 0;
}
PEAK_API void* CSharp_peak_core_DeviceDescriptor_Info(void* h, int c) {
  GUARD;
  auto* o = get<DeviceDescObj>(h);
  if (!o) return nullptr;
  if (c == 5) {
    auto* r = new RawInfo();
    r->dataType = 5;
    int status = o->openedDevice() ? 5 : 1;
    for (int i = 0; i < 4; ++i) r->data.push_back(uint8_t(status >> (8 * i)));
    return r;
  }
  return moduleInfo(o, c);
}
PEAK_API void* CSharp_peak_core_DeviceDescriptor_ParentInterface(void* h) {
  GUARD;
  auto* o = get<DeviceDescObj>(h);
  return o ? handle(o->iface.lock()) : nullptr;
}
REGISTER(peak_core_DeviceDescriptor, DeviceDescObj, DeviceOpened, openedCbs)
