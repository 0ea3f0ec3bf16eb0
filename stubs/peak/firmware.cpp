// Stand-in for the camera SDK's native side (libvision_api_interface.so): firmware updates. It reads a
// firmware file of its own text format, "Key: value" lines ('#' starts a comment):
//   Version, Models (comma-separated models it fits), Description, ReleaseNotes, ReleaseNotesURL,
//   VersionExtractionPattern, VersionStyle (Dotted|Semantic), UserSetPersistence and
//   SequencerSetPersistence (None|Full), and one "Step: <FirmwareUpdateStep name> <ms> [text]" per step.
// UpdateDevice runs the steps in real time (each for its ms, reporting progress in quarters) through the
// progress observer's events, then the camera reports the new DeviceFirmwareVersion.
#include "peak_standin.h"

#include <fstream>
#include <sstream>

namespace standin {

static const char* STEPS[] = {"CheckPreconditions", "AcquireUpdateData", "WriteFeature", "ExecuteFeature",
                              "AssertFeature", "UploadFile", "ResetDevice"};

struct Step {
  int step;
  uint32_t ms;
  std::string text;
};
struct UpdaterObj : Obj {};
struct InfoObj : Obj {
  bool valid = false;
  std::string file, description, version, pattern, notes, notesUrl;
  int style = 0, userSets = 0, sequencerSets = 0;
  std::vector<std::string> models;
  std::vector<Step> steps;
};
struct ObserverObj : Obj {
  Registry started, stepStarted, stepProgress, stepFinished, finished, failed;
};

static std::string trim(const std::string& s) {
  size_t a = s.find_first_not_of(" \t\r"), b = s.find_last_not_of(" \t\r");
  return a == std::string::npos ? "" : s.substr(a, b - a + 1);
}

static int choice(const std::string& v, const char* zero, const char* one, std::string& error) {
  if (v == zero) return 0;
  if (v == one) return 1;
  error = "'" + v + "' is neither " + zero + " nor " + one;
  return 0;
}

// Reads a firmware file; null (raised) when it cannot be read. The information is valid when it names a
// version and steps and, for a given device, fits its model.
static std::shared_ptr<InfoObj> collect(void* h, const char* path, void* device) {
  if (!get<UpdaterObj>(h)) return nullptr;
  DeviceDescObj* d = device ? get<DeviceDescObj>(device) : nullptr;
  if (device && !d) return nullptr;
  if (!path) { failArg("null string", "gufPath"); return nullptr; }
  std::ifstream in(path);
  if (!in) { fail("NOT_FOUND", std::string("Cannot read the firmware file ") + path); return nullptr; }
  auto info = make<InfoObj>();
  info->file = path;
  std::string line, error;
  for (int n = 1; error.empty() && std::getline(in, line); ++n) {
    line = trim(line);
    if (line.empty() || line[0] == '#') continue;
    size_t colon = line.find(':');
    std::string key = trim(line.substr(0, colon)), v = colon == std::string::npos ? "" : trim(line.substr(colon + 1));
    if (key == "Version") info->version = v;
    else if (key == "Description") info->description = v;
    else if (key == "ReleaseNotes") info->notes = v;
    else if (key == "ReleaseNotesURL") info->notesUrl = v;
    else if (key == "VersionExtractionPattern") info->pattern = v;
    else if (key == "VersionStyle") info->style = choice(v, "Dotted", "Semantic", error);
    else if (key == "UserSetPersistence") info->userSets = choice(v, "None", "Full", error);
    else if (key == "SequencerSetPersistence") info->sequencerSets = choice(v, "None", "Full", error);
    else if (key == "Models") {
      std::stringstream ss(v);
      for (std::string m; std::getline(ss, m, ',');) info->models.push_back(trim(m));
    } else if (key == "Step") {
      std::stringstream ss(v);
      std::string name, text;
      long ms = -1;
      ss >> name >> ms;
      std::getline(ss, text);
      int step = -1;
      for (int i = 0; i < 7; ++i)
        if (name == STEPS[i]) step = i;
      if (step < 0 || ms < 0) error = "expected 'Step: <step> <ms> [text]'";
      info->steps.push_back({step, uint32_t(ms), trim(text)});
    } else error = "unknown key '" + key + "'";
    if (!error.empty()) error = std::string(path) + " line " + std::to_string(n) + ": " + error;
  }
  if (!error.empty()) { fail("INVALID_ARGUMENT", error); return nullptr; }
  info->valid = !info->version.empty() && !info->steps.empty() &&
                (!d || std::find(info->models.begin(), info->models.end(), d->model) != info->models.end());
  return info;
}

// Calls the live directors of a registry on this thread, outside the lock.
static void notify(const Registry& r, const std::function<void(void*)>& call) {
  std::vector<void*> fns;
  {
    GUARD;
    for (Director* d : r)
      if (!d->dead && d->fn) fns.push_back(d->fn);
  }
  for (void* fn : fns) call(fn);
}

static void update(void* h, void* device, void* information, void* observer, uint64_t* resetTimeout) {
  std::shared_ptr<DeviceDescObj> d;
  std::shared_ptr<InfoObj> info;
  auto o = make<ObserverObj>();  // none given: nobody to tell
  {
    GUARD;
    if (!get<UpdaterObj>(h)) return;
    auto* dp = get<DeviceDescObj>(device);
    auto* ip = dp ? get<InfoObj>(information) : nullptr;
    auto* op = ip && observer ? get<ObserverObj>(observer) : nullptr;
    if (!ip || (observer && !op)) return;
    d = share(dp), info = share(ip);
    if (op) o = share(op);
  }
  auto failed = [&](const std::string& why) {
    notify(o->failed, [&](void* fn) { reinterpret_cast<void (*)(const char*)>(fn)(why.c_str()); });
    GUARD;
    fail("ERROR", why);
  };
  if (!info->valid || std::find(info->models.begin(), info->models.end(), d->model) == info->models.end())
    return failed("The firmware file " + info->file + " does not fit the device " + d->serial + " (" + d->model + ")");
  uint32_t total = 0;
  for (auto& s : info->steps) total += s.ms;
  notify(o->started, [&](void* fn) {
    void* arg = nullptr;
    {
      GUARD;
      arg = handle(info);
    }
    reinterpret_cast<void (*)(void*, uint32_t)>(fn)(arg, total);
  });
  for (auto& s : info->steps) {
    if (s.step == 6 && resetTimeout && s.ms > *resetTimeout)
      return failed("The device did not come back within " + std::to_string(*resetTimeout) + " ms after its reset");
    notify(o->stepStarted, [&](void* fn) { reinterpret_cast<void (*)(int, uint32_t, const char*)>(fn)(s.step, s.ms, s.text.c_str()); });
    for (int quarter = 1; quarter <= 4; ++quarter) {
      std::this_thread::sleep_for(std::chrono::milliseconds(s.ms / 4));
      notify(o->stepProgress, [&](void* fn) { reinterpret_cast<void (*)(int, double)>(fn)(s.step, 25.0 * quarter); });
    }
    notify(o->stepFinished, [&](void* fn) { reinterpret_cast<void (*)(int)>(fn)(s.step); });
  }
  {
    GUARD;
    d->ext["firmware"] = std::make_shared<std::string>(info->version);
    d->state["DeviceFirmwareVersion"][""].s = info->version;
    changed().notify_all();
  }
  notify(o->finished, [](void* fn) { reinterpret_cast<void (*)()>(fn)(); });
}

// A camera keeps its firmware version also when it comes back with its power-on values.
static int hooked = (addNodeMapHook([](NodeMapObj& m, DeviceObj& d) {
                       auto desc = d.desc.lock();
                       auto it = desc->ext.find("firmware");
                       if (it != desc->ext.end()) m.find("DeviceFirmwareVersion")->def.s = *std::static_pointer_cast<std::string>(it->second);
                     }),
                     0);

}  // namespace standin

using namespace standin;

DIRECTOR(FirmwareUpdateProgressObserverUpdateStarted)
DIRECTOR(FirmwareUpdateProgressObserverUpdateStepStarted)
DIRECTOR(FirmwareUpdateProgressObserverUpdateStepProgressChanged)
DIRECTOR(FirmwareUpdateProgressObserverUpdateStepFinished)
DIRECTOR(FirmwareUpdateProgressObserverUpdateFinished)
DIRECTOR(FirmwareUpdateProgressObserverUpdateFailed)

DELETE_HANDLE(peak_core_FirmwareUpdater)
DELETE_HANDLE(peak_core_FirmwareUpdateInformation)
DELETE_HANDLE(peak_core_FirmwareUpdateProgressObserver)

PEAK_API void* CSharp_new_peak_core_FirmwareUpdater() {
  GUARD;
  return initialized() ? handle(make<UpdaterObj>()) : (fail("NOT_INITIALIZED", "The library is not initialized"), nullptr);
}
PEAK_API void* CSharp_new_peak_core_FirmwareUpdateProgressObserver() {
  GUARD;
  return initialized() ? handle(make<ObserverObj>()) : (fail("NOT_INITIALIZED", "The library is not initialized"), nullptr);
}

PEAK_API void* CSharp_peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_0(void* h, const char* path) {
  GUARD;
  auto info = collect(h, path, nullptr);
  return info ? coll({info}) : nullptr;
}
PEAK_API void* CSharp_peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_1(void* h, const char* path, void* device) {
  GUARD;
  auto info = collect(h, path, device);
  return info ? coll({info}) : nullptr;
}

PEAK_API void CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_0(void* h, void* device, void* info, void* observer, uint64_t* timeout) {
  update(h, device, info, observer, timeout);
}
PEAK_API void CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_1(void* h, void* device, void* info, void* observer) {
  update(h, device, info, observer, nullptr);
}
PEAK_API void CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_2(void* h, void* device, void* info) {
  update(h, device, info, nullptr, nullptr);
}

#define INFO_GET(R, Name, expr)                                                                      \
  PEAK_API R CSharp_peak_core_FirmwareUpdateInformation_##Name(void* h) {                            \
    GUARD;                                                                                           \
    InfoObj* i = get<InfoObj>(h);                                                                    \
    return i ? (R)(expr) : (R)(0);                                                                   \
  }
INFO_GET(BOOL, IsValid, i->valid)
INFO_GET(int, VersionStyle, i->style)
INFO_GET(int, UserSetPersistence, i->userSets)
INFO_GET(int, SequencerSetPersistence, i->sequencerSets)
INFO_GET(char*, FileName, ret(i->file))
INFO_GET(char*, Description, ret(i->description))
INFO_GET(char*, Version, ret(i->version))
INFO_GET(char*, VersionExtractionPattern, ret(i->pattern))
INFO_GET(char*, ReleaseNotes, ret(i->notes))
INFO_GET(char*, ReleaseNotesURL, ret(i->notesUrl))

#define OBSERVER_EVENT(Event, list)                                                                  \
  PEAK_API void CSharp_peak_core_FirmwareUpdateProgressObserver_Register##Event(void* h, Director* cb) { \
    GUARD;                                                                                           \
    if (ObserverObj* o = get<ObserverObj>(h)) o->list.push_back(cb);                                 \
  }                                                                                                  \
  PEAK_API void CSharp_peak_core_FirmwareUpdateProgressObserver_Unregister##Event(void* h, Director* cb) { \
    GUARD;                                                                                           \
    if (ObserverObj* o = get<ObserverObj>(h)) o->list.erase(std::remove(o->list.begin(), o->list.end(), cb), o->list.end()); \
  }
OBSERVER_EVENT(UpdateStarted, started)
OBSERVER_EVENT(UpdateStepStarted, stepStarted)
OBSERVER_EVENT(UpdateStepProgressChanged, stepProgress)
OBSERVER_EVENT(UpdateStepFinished, stepFinished)
OBSERVER_EVENT(UpdateFinished, finished)
OBSERVER_EVENT(UpdateFailed, failed)
