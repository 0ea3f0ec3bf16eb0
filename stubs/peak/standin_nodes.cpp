// Stand-in for the camera SDK's native side (libvision_api_interface.so): the camera's feature set
// (built per device from the sensor size of its producer-file line), node maps and all node types.
// Values live with the camera (the device descriptor), so they outlive an opened device.
#include "peak_standin.h"

#include <cmath>
#include <cstdio>
#include <fstream>
#include <sstream>

namespace standin {

static std::vector<NodeMapHook>& nodeMapHooks() {
  static std::vector<NodeMapHook> hooks;
  return hooks;
}
void addNodeMapHook(NodeMapHook hook) { nodeMapHooks().push_back(std::move(hook)); }

NodeObj* NodeMapObj::find(const std::string& name) const {
  auto it = byName.find(name);
  return it == byName.end() ? nullptr : it->second;
}

Value& NodeObj::value() {
  std::string key = selector ? selector->value().s : "";
  auto it = store->find(key);
  if (it == store->end()) it = store->emplace(key, def).first;
  return it->second;
}

Access NodeObj::accessStatus() const {
  Access a = dynAccess ? dynAccess() : access;
  auto d = map ? map->device.lock() : nullptr;
  if (a == ReadWrite && d && d->readOnly) a = ReadOnly;
  return a;
}

static std::string spaced(const std::string& name) {
  std::string s;
  for (size_t i = 0; i < name.size(); ++i) {
    if (i > 0 && isupper(name[i]) && islower(name[i - 1])) s += ' ';
    s += name[i];
  }
  return s;
}

std::shared_ptr<NodeObj> addNode(NodeMapObj& m, const std::string& name, NodeType type, Access access) {
  auto n = make<NodeObj>();
  n->name = name, n->type = type, n->access = access, n->map = &m;
  n->displayName = spaced(name), n->description = spaced(name) + " of the camera.";
  n->streamable = access == ReadWrite && type != Command && type != Category;
  n->setParent(m.self.lock());
  m.nodes.push_back(n);
  m.byName[name] = n.get();
  return n;
}

int64_t intValue(NodeMapObj& m, const std::string& name) {
  NodeObj* n = m.find(name);
  return n->getter ? n->getter() : n->value().i;
}
double floatValue(NodeMapObj& m, const std::string& name) {
  NodeObj* n = m.find(name);
  return n->fgetter ? n->fgetter() : n->value().f;
}
std::string enumValue(NodeMapObj& m, const std::string& name) { return m.find(name)->value().s; }

static int64_t imin(NodeObj& n) { return n.dynMin ? n.dynMin() : n.imin; }
static int64_t imax(NodeObj& n) { return n.dynMax ? n.dynMax() : n.imax; }
static double fmax(NodeObj& n) { return n.dynFMax ? n.dynFMax() : n.fmax; }
static int64_t gridMax(int64_t min, int64_t inc, int64_t limit) { return limit < min ? min : min + (limit - min) / inc * inc; }

static void changedNode(NodeObj& n) {
  fireObj(n.changedCbs, n.self.lock());
  for (NodeObj* i : n.invalidates) fireObj(i->changedCbs, i->self.lock());
  changed().notify_all();
}

static bool writable(NodeObj& n, bool raise) {
  Access a = n.accessStatus();
  if (a == ReadWrite || a == WriteOnly) return true;
  if (raise) fail("ACCESS_DENIED", "Node " + n.name + " is not writeable");
  return false;
}
static bool readable(NodeObj& n) {
  Access a = n.accessStatus();
  if (a == ReadWrite || a == ReadOnly) return true;
  fail("ACCESS_DENIED", "Node " + n.name + " is not readable");
  return false;
}
static bool outOfRange(NodeObj& n, const std::string& v, const std::string& rule, bool raise) {
  if (raise) fail("OUT_OF_RANGE", "Value " + v + " of node " + n.name + " " + rule);
  return false;
}

bool setInt(NodeObj& n, int64_t v, bool raise) {
  if (!writable(n, raise)) return false;
  if (n.type == Boolean) {
    n.value().i = v != 0;
  } else {
    int64_t lo = imin(n), hi = imax(n);
    std::string text = std::to_string(v);
    if (v < lo || v > hi)
      return outOfRange(n, text, "is out of range [" + std::to_string(lo) + ", " + std::to_string(hi) + "]", raise);
    if (!n.validValues.empty() && std::find(n.validValues.begin(), n.validValues.end(), v) == n.validValues.end())
      return outOfRange(n, text, "is not one of its valid values", raise);
    if (n.validValues.empty() && n.iinc > 1 && (v - lo) % n.iinc != 0)
      return outOfRange(n, text, "does not match the increment " + std::to_string(n.iinc), raise);
    n.value().i = v;
  }
  if (n.onWrite) n.onWrite();
  changedNode(n);
  return true;
}

bool setFloat(NodeObj& n, double v, bool raise) {
  if (!writable(n, raise)) return false;
  double lo = n.fmin, hi = fmax(n);
  if (!(v >= lo && v <= hi))
    return outOfRange(n, std::to_string(v), "is out of range [" + std::to_string(lo) + ", " + std::to_string(hi) + "]", raise);
  n.value().f = v;
  if (n.onWrite) n.onWrite();
  changedNode(n);
  return true;
}

bool setEntry(NodeObj& n, NodeObj* e, bool raise) {
  if (!writable(n, raise)) return false;
  if (!e || e->accessStatus() < ReadOnly) {
    if (raise) fail("OUT_OF_RANGE", "The entry is not available for node " + n.name);
    return false;
  }
  n.value().s = e->def.s, n.value().i = e->def.i;
  if (n.onWrite) n.onWrite();
  changedNode(n);
  return true;
}

bool setString(NodeObj& n, const std::string& v, bool raise) {
  if (!writable(n, raise)) return false;
  if (int64_t(v.size()) > n.maxLength) return outOfRange(n, v, "is longer than " + std::to_string(n.maxLength), raise);
  n.value().s = v;
  changedNode(n);
  return true;
}

static NodeObj* entryOf(NodeObj& n, const std::string& symbol) {
  for (auto& e : n.entries)
    if (e->def.s == symbol) return e.get();
  return nullptr;
}
static NodeObj* entryOf(NodeObj& n, int64_t v) {
  for (auto& e : n.entries)
    if (e->def.i == v) return e.get();
  return nullptr;
}

// ---- the feature set ----------------------------------------------------------------------------
using Entries = std::vector<std::pair<std::string, int64_t>>;

std::shared_ptr<NodeMapObj> buildNodeMap(DeviceObj& d) {
  auto desc = d.desc.lock();
  auto m = make<NodeMapObj>();
  m->device = std::static_pointer_cast<DeviceObj>(d.self.lock());
  m->setParent(d.remote);
  NodeMapObj& map = *m;
  DeviceLine line = desc->line;
  NodeObj* cat = nullptr;
  auto add = [&](const std::string& name, NodeType type, Access access) -> NodeObj& {
    auto n = addNode(map, name, type, access);
    if (cat) cat->subNodes.push_back(n);
    return *n;
  };
  auto I = [&](const std::string& name, Access a, int64_t lo, int64_t hi, int64_t inc, int64_t def) -> NodeObj& {
    NodeObj& n = add(name, Integer, a);
    n.imin = lo, n.imax = hi, n.iinc = inc, n.def.i = def, n.incType = inc > 1 ? 1 : 0;
    return n;
  };
  auto F = [&](const std::string& name, Access a, double lo, double hi, double def, const std::string& unit) -> NodeObj& {
    NodeObj& n = add(name, Float, a);
    n.fmin = lo, n.fmax = hi, n.def.f = def, n.unit = unit, n.representation = 0;
    return n;
  };
  auto S = [&](const std::string& name, Access a, const std::string& def) -> NodeObj& {
    NodeObj& n = add(name, String, a);
    n.def.s = def;
    return n;
  };
  auto E = [&](const std::string& name, const Entries& entries) -> NodeObj& {
    NodeObj& n = add(name, Enumeration, ReadWrite);
    NodeObj* saved = cat;
    cat = nullptr;
    for (auto& en : entries) {
      auto e = addNode(map, "EnumEntry_" + name + "_" + en.first, EnumerationEntry, ReadOnly);
      e->def.s = en.first, e->def.i = en.second, e->displayName = en.first, e->streamable = false;
      n.entries.push_back(e);
    }
    cat = saved;
    n.def.s = entries[0].first, n.def.i = entries[0].second;
    return n;
  };
  auto C = [&](const std::string& name, std::function<void()> run) -> NodeObj& {
    NodeObj& n = add(name, Command, WriteOnly);
    n.onExecute = std::move(run);
    return n;
  };
  auto Cat = [&](const std::string& name) {
    cat = nullptr;
    NodeObj& c = add(name, Category, ReadOnly);
    map.find("Root")->subNodes.push_back(std::static_pointer_cast<NodeObj>(c.self.lock()));
    cat = &c;
  };
  auto find = [&](const std::string& name) { return map.find(name); };
  auto selects = [&](NodeObj& selector, std::vector<std::string> names) {
    for (auto& name : names) {
      NodeObj* n = find(name);
      n->selector = &selector;
      selector.selected.push_back(n);
      selector.invalidates.push_back(n);
    }
  };
  auto invalidates = [&](const std::string& from, std::vector<std::string> names) {
    for (auto& name : names) find(from)->invalidates.push_back(find(name));
  };
  auto locked = [&map]() { return intValue(map, "TLParamsLocked") != 0; };
  auto lockedWhileStreaming = [locked]() { return locked() ? ReadOnly : ReadWrite; };
  std::weak_ptr<DeviceObj> wd = m->device;

  add("Root", Category, ReadOnly);
  Cat("DeviceControl");
  S("DeviceVendorName", ReadOnly, desc->vendor);
  S("DeviceModelName", ReadOnly, line.model);
  S("DeviceFamilyName", ReadOnly, line.model.substr(0, line.model.find('-')));
  S("DeviceSerialNumber", ReadOnly, line.serial);
  S("DeviceFirmwareVersion", ReadOnly, "1.0.0");
  S("DeviceUserID", ReadWrite, "").maxLength = 16;
  F("DeviceTemperature", ReadOnly, -20, 100, 35, "C").fgetter = [wd] {
    auto dev = wd.lock();
    return dev && dev->acquiring ? 41.5 : 35.0;
  };
  add("ReconnectEnable", Boolean, ReadWrite);
  I("DeviceLinkThroughputLimit", ReadWrite, 5000000, 125000000, 1000, 125000000).unit = "B/s";
  unsigned hash = 0;
  for (char c : line.serial) hash = hash * 31 + uint8_t(c);
  I("GevCurrentIPAddress", ReadOnly, 0, 0xFFFFFFFFll, 1, 0xA9FE0000ll | (hash % 254 + 1) << 8 | (hash / 254 % 254 + 1))
      .representation = 5;
  I("GevSCPSPacketSize", ReadWrite, 576, 9000, 4, 1500).unit = "B";
  I("TLParamsLocked", ReadWrite, 0, 1, 1, 0).visibility = 3;

  Cat("ImageFormatControl");
  I("SensorWidth", ReadOnly, line.width, line.width, 1, line.width).visibility = 2;
  I("SensorHeight", ReadOnly, line.height, line.height, 1, line.height).visibility = 2;
  I("BinningHorizontal", ReadWrite, 1, 4, 1, 1).validValues = {1, 2, 4};
  I("BinningVertical", ReadWrite, 1, 4, 1, 1).validValues = {1, 2, 4};
  I("WidthMax", ReadOnly, 0, 0, 1, 0).getter = [&map, line] { return line.width / intValue(map, "BinningHorizontal"); };
  I("HeightMax", ReadOnly, 0, 0, 1, 0).getter = [&map, line] { return line.height / intValue(map, "BinningVertical"); };
  I("Width", ReadWrite, 8, 0, 8, gridMax(8, 8, line.width)).dynMax = [&map] {
    return gridMax(8, 8, intValue(map, "WidthMax") - intValue(map, "OffsetX"));
  };
  I("Height", ReadWrite, 2, 0, 2, gridMax(2, 2, line.height)).dynMax = [&map] {
    return gridMax(2, 2, intValue(map, "HeightMax") - intValue(map, "OffsetY"));
  };
  I("OffsetX", ReadWrite, 0, 0, 8, 0).dynMax = [&map] { return gridMax(0, 8, intValue(map, "WidthMax") - intValue(map, "Width")); };
  I("OffsetY", ReadWrite, 0, 0, 2, 0).dynMax = [&map] { return gridMax(0, 2, intValue(map, "HeightMax") - intValue(map, "Height")); };
  E("PixelFormat", {{"BayerRG8", 0x01080009}});
  I("PayloadSize", ReadOnly, 0, 0, 1, 0).getter = [&map] { return intValue(map, "Width") * intValue(map, "Height"); };
  for (auto name : {"Width", "Height", "BinningHorizontal", "BinningVertical", "PixelFormat"}) find(name)->dynAccess = lockedWhileStreaming;
  // A coarser binning shrinks the image to fit the smaller sensor grid.
  auto fit = [&map] {
    for (auto axis : {std::make_pair("Width", "OffsetX"), std::make_pair("Height", "OffsetY")}) {
      NodeObj *size = map.find(axis.first), *offset = map.find(axis.second);
      offset->value().i = 0;
      size->value().i = std::min(size->value().i, imax(*size));
    }
  };
  find("BinningHorizontal")->onWrite = fit;
  find("BinningVertical")->onWrite = fit;
  invalidates("Width", {"PayloadSize", "OffsetX"});
  invalidates("Height", {"PayloadSize", "OffsetY"});
  invalidates("OffsetX", {"Width"});
  invalidates("OffsetY", {"Height"});
  invalidates("BinningHorizontal", {"WidthMax", "Width", "OffsetX", "PayloadSize"});
  invalidates("BinningVertical", {"HeightMax", "Height", "OffsetY", "PayloadSize"});
  invalidates("TLParamsLocked", {"Width", "Height", "BinningHorizontal", "BinningVertical", "PixelFormat"});

  Cat("AcquisitionControl");
  E("AcquisitionMode", {{"Continuous", 0}});
  C("AcquisitionStart", [wd] {
    auto dev = wd.lock();
    advance(*dev);
    if (!dev->acquiring) dev->nextDue = Clock::now();
    dev->acquiring = true;
  });
  C("AcquisitionStop", [wd] {
    auto dev = wd.lock();
    advance(*dev);
    dev->acquiring = false;
  });
  F("AcquisitionFrameRate", ReadWrite, 1, 200, 30, "Hz").dynFMax = [&map] {
    return std::min(200.0, 1e6 / floatValue(map, "ExposureTime"));
  };
  F("AcquisitionLineRate", ReadWrite, 1, 100000, 10000, "Hz");
  E("ExposureAuto", {{"Off", 0}, {"Once", 1}, {"Continuous", 2}});
  E("ExposureMode", {{"Timed", 1}, {"TriggerWidth", 2}});
  F("ExposureTime", ReadWrite, 10, 2000000, 10000, "us").onWrite = [&map] {
    NodeObj* rate = map.find("AcquisitionFrameRate");
    rate->value().f = std::min(rate->value().f, fmax(*rate));
  };
  invalidates("ExposureTime", {"AcquisitionFrameRate"});
  E("TriggerSelector", {{"ExposureStart", 0}, {"AcquisitionStart", 1}, {"LineStart", 2}});
  E("TriggerMode", {{"Off", 0}, {"On", 1}});
  E("TriggerSource", {{"Software", 0}, {"Line0", 1}, {"Line1", 2}, {"Line2", 3}, {"Line3", 4}});
  E("TriggerActivation", {{"RisingEdge", 0}, {"FallingEdge", 1}, {"AnyEdge", 2}, {"LevelHigh", 3}, {"LevelLow", 4}});
  F("TriggerDelay", ReadWrite, 0, 1000000, 0, "us");
  // A software trigger with trigger mode On for ExposureStart makes one frame.
  C("TriggerSoftware", [wd, &map] {
    auto dev = wd.lock();
    if (enumValue(map, "TriggerSelector") != "ExposureStart" || enumValue(map, "TriggerMode") != "On" ||
        enumValue(map, "TriggerSource") != "Software")
      return;
    advance(*dev);
    if (dev->pendingTriggers++ == 0) dev->nextDue = Clock::now();
  });
  selects(*find("TriggerSelector"), {"TriggerMode", "TriggerSource", "TriggerActivation", "TriggerDelay", "TriggerSoftware"});
  F("TriggerControlledExposureTimeMin", ReadWrite, 10, 2000000, 10, "us");
  F("TriggerControlledExposureTimeMax", ReadWrite, 10, 2000000, 2000000, "us");

  Cat("AnalogControl");
  E("GainSelector", {{"AnalogAll", 0}, {"DigitalAll", 1}, {"DigitalRed", 2}, {"DigitalGreen", 3}, {"DigitalBlue", 4}});
  F("Gain", ReadWrite, 1, 16, 1, "").dynFMax = [&map] { return enumValue(map, "GainSelector") == "AnalogAll" ? 8.0 : 16.0; };
  selects(*find("GainSelector"), {"Gain"});

  Cat("UserSetControl");
  E("UserSetSelector", {{"Default", 0}, {"Linescan", 1}, {"UserSet0", 2}, {"UserSet1", 3}});
  std::weak_ptr<DeviceDescObj> wdesc = desc;
  // UserSetLoad brings back what UserSetSave stored in the selected set (a set never saved, and
  // Default, hold the power-on values); the selector itself keeps its entry.
  C("UserSetLoad", [&map, wdesc] {
    auto ds = wdesc.lock();
    std::string set = enumValue(map, "UserSetSelector");
    auto saved = ds->userSets.find(set);
    for (auto& n : map.nodes)
      if (n->streamable && n->name != "UserSetSelector" && n->store) {
        if (saved != ds->userSets.end() && saved->second.count(n->name)) *n->store = saved->second[n->name];
        else *n->store = NodeValues{{"", n->def}};
      }
    changed().notify_all();
  });
  C("UserSetSave", [&map, wdesc] {
    auto ds = wdesc.lock();
    std::string set = enumValue(map, "UserSetSelector");
    if (set == "Default") { fail("ACCESS_DENIED", "The Default user set cannot be overwritten"); return; }
    CameraState& s = ds->userSets[set];
    for (auto& n : map.nodes)
      if (n->streamable && n->name != "UserSetSelector") s[n->name] = *n->store;
  });
  selects(*find("UserSetSelector"), {"UserSetLoad", "UserSetSave"});
  cat = nullptr;

  for (auto& h : nodeMapHooks()) h(map, d);
  for (auto& n : map.nodes) {
    for (NodeObj* i : n->invalidates) i->invalidatedBy.push_back(n.get());
    auto it = desc->state.find(n->name);
    if (it == desc->state.end()) it = desc->state.emplace(n->name, NodeValues{{"", n->def}}).first;
    n->store = &it->second;
  }
  return m;
}

}  // namespace standin

using namespace standin;

// ---- NodeMap ------------------------------------------------------------------------------------------
PEAK_API void CSharp_delete_peak_core_NodeMap(Ref* r) {
  GUARD;
  delete r;
}

static NodeObj* findIn(void* h, const char* name, int type, bool tryOnly) {
  auto* m = get<NodeMapObj>(h);
  if (!m) return nullptr;
  if (!name) { failArg("null string", "name"); return nullptr; }
  NodeObj* n = m->find(name);
  if (!n) {
    if (!tryOnly) fail("NOT_FOUND", std::string("Node ") + name + " does not exist");
    return nullptr;
  }
  if (type >= 0 && n->type != type) {
    if (!tryOnly) fail("INVALID_CAST", std::string("Node ") + name + " is not of the requested type");
    return nullptr;
  }
  return n;
}

#define FIND_NODE(Suffix, type) \
  PEAK_API void* CSharp_peak_core_NodeMap_FindNode##Suffix(void* h, const char* name) { \
    GUARD; \
    NodeObj* n = findIn(h, name, type, false); \
    return n ? handle(n->self.lock()) : nullptr; \
  } \
  PEAK_API void* CSharp_peak_core_NodeMap_TryFindNode##Suffix(void* h, const char* name) { \
    GUARD; \
    NodeObj* n = findIn(h, name, type, true); \
    return n ? handle(n->self.lock()) : nullptr; \
  }
FIND_NODE(, -1)
FIND_NODE(Boolean, Boolean)
FIND_NODE(Category, Category)
FIND_NODE(Command, Command)
FIND_NODE(Enumeration, Enumeration)
FIND_NODE(EnumerationEntry, EnumerationEntry)
FIND_NODE(Float, Float)
FIND_NODE(Integer, Integer)
FIND_NODE(Register, Register)
FIND_NODE(String, String)

PEAK_API BOOL CSharp_peak_core_NodeMap_HasNode(void* h, const char* name) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  return m && name && m->find(name);
}

PEAK_API void* CSharp_peak_core_NodeMap_Nodes(void* h) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  return m ? coll(std::vector<P>(m->nodes.begin(), m->nodes.end())) : nullptr;
}

// Node values are read from the camera on every access; nothing is cached to invalidate or poll.
PEAK_API void CSharp_peak_core_NodeMap_InvalidateNodes(void* h) {
  GUARD;
  get<NodeMapObj>(h);
}
PEAK_API void CSharp_peak_core_NodeMap_PollNodes(void* h, int64_t) {
  GUARD;
  get<NodeMapObj>(h);
}
PEAK_API void* CSharp_peak_core_NodeMap_Handle(void* h) {
  GUARD;
  return get<NodeMapObj>(h);
}
// Buffers of the stand-in carry no chunks: none is supported and there is nothing to update.
PEAK_API BOOL CSharp_peak_core_NodeMap_HasBufferSupportedChunks(void* h, void* b) {
  GUARD;
  if (get<NodeMapObj>(h)) get<BufferObj>(b);
  return 0;
}
PEAK_API void CSharp_peak_core_NodeMap_UpdateChunkNodes(void* h, void* b) {
  GUARD;
  if (get<NodeMapObj>(h)) get<BufferObj>(b);
}

static std::string text(NodeObj& n, const Value& v) {
  if (n.type == Float) {
    char buf[64];
    snprintf(buf, sizeof buf, "%.17g", v.f);
    return buf;
  }
  if (n.type == Enumeration || n.type == String) return v.s;
  return std::to_string(v.i);
}

// One line per streamable node and selector entry: "Name=value" or "Name[entry]=value".
PEAK_API void CSharp_peak_core_NodeMap_StoreToFile(void* h, const char* path) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  if (!m) return;
  std::ofstream out(path ? path : "");
  if (!out) { fail("ERROR", std::string("Cannot write ") + (path ? path : "")); return; }
  out << "# node map of " << enumValue(*m, "DeviceModelName") << " " << m->find("DeviceSerialNumber")->value().s << "\n";
  for (auto& n : m->nodes) {
    if (!n->streamable || !n->store) continue;
    if (!n->selector) { out << n->name << "=" << text(*n, n->value()) << "\n"; continue; }
    for (auto& e : n->selector->entries) {
      auto it = n->store->find(e->value().s);
      out << n->name << "[" << e->value().s << "]=" << text(*n, it == n->store->end() ? n->def : it->second) << "\n";
    }
  }
}

static bool apply(NodeObj& n, const std::string& v, bool raise) {
  switch (n.type) {
    case Integer:
    case Boolean: return setInt(n, std::atoll(v.c_str()), raise);
    case Float: return setFloat(n, std::atof(v.c_str()), raise);
    case String: return setString(n, v, raise);
    case Enumeration: return setEntry(n, entryOf(n, v), raise);
    default: return true;
  }
}

// Loads what StoreToFile wrote with the nodes' rules; lines that fail once (an order dependency such
// as an offset before its size) are tried again, and raise then.
PEAK_API void CSharp_peak_core_NodeMap_LoadFromFile(void* h, const char* path) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  if (!m) return;
  std::ifstream in(path ? path : "");
  if (!in) { fail("NOT_FOUND", std::string("Cannot read ") + (path ? path : "")); return; }
  std::vector<std::pair<std::string, std::string>> lines;
  for (std::string l; std::getline(in, l);)
    if (!l.empty() && l[0] != '#' && l.find('=') != std::string::npos) lines.push_back({l.substr(0, l.find('=')), l.substr(l.find('=') + 1)});
  for (int pass = 0; pass < 2 && !lines.empty(); ++pass) {
    std::vector<std::pair<std::string, std::string>> failed;
    for (auto& l : lines) {
      std::string name = l.first, entry;
      if (name.find('[') != std::string::npos) entry = name.substr(name.find('[') + 1, name.find(']') - name.find('[') - 1), name = name.substr(0, name.find('['));
      NodeObj* n = m->find(name);
      if (!n) { fail("NOT_FOUND", "Node " + name + " does not exist"); return; }
      Value before;
      NodeObj* e = n->selector ? entryOf(*n->selector, entry) : nullptr;
      if (e) before = n->selector->value(), n->selector->value() = e->def;
      bool ok = apply(*n, l.second, pass == 1);
      if (e) n->selector->value() = before;
      if (!ok) {
        if (pass == 1) return;
        failed.push_back(l);
      }
    }
    lines = failed;
  }
}

struct NodeMapLock {
  std::shared_ptr<NodeMapObj> map;
};
static void* lockMap(void* h, bool wait) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  if (!m) return nullptr;
  auto me = std::this_thread::get_id();
  while (m->lockCount > 0 && m->lockOwner != me) {
    if (!wait) return nullptr;
    changed().wait(guard_.lk);
  }
  m->lockOwner = me;
  ++m->lockCount;
  return new NodeMapLock{std::static_pointer_cast<NodeMapObj>(m->self.lock())};
}
PEAK_API void* CSharp_peak_core_NodeMap_Lock(void* h) { return lockMap(h, true); }
PEAK_API void* CSharp_peak_core_NodeMap_TryLock(void* h) { return lockMap(h, false); }
PEAK_API void CSharp_delete_peak_core_NodeMap_ScopedNodeMapLock(NodeMapLock* l) {
  GUARD;
  if (l && l->map->lockCount > 0) --l->map->lockCount;
  delete l;
  changed().notify_all();
}

// ---- Node -----------------------------------------------------------------------------------------
#define NODE_DELETE(Name) \
  PEAK_API void CSharp_delete_peak_core_nodes_##Name(Ref* r) { \
    GUARD; \
    delete r; \
  }
#define NODE_UPCAST(Name) \
  PEAK_API void* CSharp_peak_core_nodes_##Name##_SWIGSmartPtrUpcast(Ref* r) { \
    GUARD; \
    return r ? new Ref(r->p) : nullptr; \
  }
#define NODE_TYPE(Name, type) \
  NODE_DELETE(Name) \
  NODE_UPCAST(Name) \
  PEAK_API int CSharp_peak_core_nodes_##Name##_NodeType_get() { return type; }
NODE_DELETE(Node)
NODE_TYPE(IntegerNode, Integer)
NODE_TYPE(BooleanNode, Boolean)
NODE_TYPE(CommandNode, Command)
NODE_TYPE(FloatNode, Float)
NODE_TYPE(StringNode, String)
NODE_TYPE(RegisterNode, Register)
NODE_TYPE(CategoryNode, Category)
NODE_TYPE(EnumerationNode, Enumeration)
NODE_TYPE(EnumerationEntryNode, EnumerationEntry)

#define NODE_GET(R, Name, fallback, expr) \
  PEAK_API R CSharp_peak_core_nodes_##Name(void* h) { \
    GUARD; \
    NodeObj* n = get<NodeObj>(h); \
    return n ? (R)(expr) : (R)(fallback); \
  }
#define NODE_STRING(Name, expr) \
  PEAK_API char* CSharp_peak_core_nodes_##Name(void* h) { \
    GUARD; \
    NodeObj* n = get<NodeObj>(h); \
    return n ? ret(expr) : nullptr; \
  }
NODE_STRING(Node_Name, n->name)
NODE_STRING(Node_DisplayName, n->displayName)
NODE_STRING(Node_Description, n->description)
NODE_STRING(Node_ToolTip, n->description)
NODE_GET(int, Node_Namespace, 0, 1)
NODE_GET(int, Node_Visibility, 0, n->visibility)
NODE_GET(int, Node_AccessStatus, 0, n->accessStatus())
NODE_GET(int, Node_Type, 0, n->type)
NODE_GET(BOOL, Node_IsReadable, 0, n->accessStatus() == ReadOnly || n->accessStatus() == ReadWrite)
NODE_GET(BOOL, Node_IsWriteable, 0, n->accessStatus() == WriteOnly || n->accessStatus() == ReadWrite)
NODE_GET(BOOL, Node_IsAvailable, 0, n->accessStatus() >= WriteOnly)
NODE_GET(BOOL, Node_IsImplemented, 0, n->accessStatus() != NotImplemented)
NODE_GET(BOOL, Node_IsCacheable, 0, !n->getter && !n->fgetter)
NODE_GET(BOOL, Node_IsAccessStatusCacheable, 0, !n->dynAccess)
NODE_GET(BOOL, Node_IsStreamable, 0, n->streamable)
NODE_GET(BOOL, Node_IsDeprecated, 0, false)
NODE_GET(BOOL, Node_IsFeature, 0, n->type != EnumerationEntry)
NODE_GET(int, Node_CachingMode, 0, n->getter || n->fgetter ? 0 : 1)
NODE_GET(int64_t, Node_PollingTime, 0, n->fgetter ? 1000 : -1)
PEAK_API void* CSharp_peak_core_nodes_Node_ParentNodeMap(void* h) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  return n ? handle(n->map->self.lock()) : nullptr;
}

static void* nodes(const std::vector<NodeObj*>& v) {
  std::vector<P> out;
  for (NodeObj* n : v) out.push_back(n->self.lock());
  return coll(out);
}
NODE_GET(void*, Node_InvalidatedNodes, nullptr, nodes(n->invalidates))
NODE_GET(void*, Node_InvalidatingNodes, nullptr, nodes(n->invalidatedBy))
NODE_GET(void*, Node_SelectedNodes, nullptr, nodes(n->selected))
NODE_GET(void*, Node_SelectingNodes, nullptr, nodes(n->selector ? std::vector<NodeObj*>{n->selector} : std::vector<NodeObj*>{}))

static void* findRelated(void* h, const char* name, int type, int relation) {
  NodeObj* n = get<NodeObj>(h);
  if (!n) return nullptr;
  std::vector<NodeObj*> v = relation == 0 ? n->invalidates : relation == 1 ? n->invalidatedBy : relation == 2 ? n->selected
                          : n->selector ? std::vector<NodeObj*>{n->selector} : std::vector<NodeObj*>{};
  for (NodeObj* r : v)
    if (name && r->name == name) {
      if (type >= 0 && r->type != type) { fail("INVALID_CAST", "Node " + r->name + " is not of the requested type"); return nullptr; }
      return handle(r->self.lock());
    }
  fail("NOT_FOUND", std::string("Node ") + (name ? name : "") + " is not related to " + n->name);
  return nullptr;
}
#define FIND_RELATED(Rel, rel, Suffix, type) \
  PEAK_API void* CSharp_peak_core_nodes_Node_Find##Rel##Node##Suffix(void* h, const char* name) { \
    GUARD; \
    return findRelated(h, name, type, rel); \
  }
#define FIND_RELATED_ALL(Rel, rel) \
  FIND_RELATED(Rel, rel, , -1) \
  FIND_RELATED(Rel, rel, Boolean, Boolean) \
  FIND_RELATED(Rel, rel, Category, Category) \
  FIND_RELATED(Rel, rel, Command, Command) \
  FIND_RELATED(Rel, rel, Enumeration, Enumeration) \
  FIND_RELATED(Rel, rel, EnumerationEntry, EnumerationEntry) \
  FIND_RELATED(Rel, rel, Float, Float) \
  FIND_RELATED(Rel, rel, Integer, Integer) \
  FIND_RELATED(Rel, rel, Register, Register) \
  FIND_RELATED(Rel, rel, String, String)
FIND_RELATED_ALL(Invalidated, 0)
FIND_RELATED_ALL(Invalidating, 1)
FIND_RELATED_ALL(Selected, 2)
FIND_RELATED_ALL(Selecting, 3)

PEAK_API void CSharp_peak_core_nodes_Node_RegisterChanged(void* h, Director* cb) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) n->changedCbs.push_back(cb);
}
PEAK_API void CSharp_peak_core_nodes_Node_UnregisterChanged(void* h, Director* cb) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) n->changedCbs.erase(std::remove(n->changedCbs.begin(), n->changedCbs.end(), cb), n->changedCbs.end());
}

// ---- typed nodes ----------------------------------------------------------------------------------------
static NodeObj* readNode(void* h) {
  NodeObj* n = get<NodeObj>(h);
  return n && readable(*n) ? n : nullptr;
}

PEAK_API int64_t CSharp_peak_core_nodes_IntegerNode_Value__SWIG_1(void* h) {
  GUARD;
  NodeObj* n = readNode(h);
  return n ? (n->getter ? n->getter() : n->value().i) : 0;
}
PEAK_API int64_t CSharp_peak_core_nodes_IntegerNode_Value__SWIG_0(void* h, int) { return CSharp_peak_core_nodes_IntegerNode_Value__SWIG_1(h); }
PEAK_API void CSharp_peak_core_nodes_IntegerNode_SetValue(void* h, int64_t v) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) setInt(*n, v);
}
NODE_GET(int64_t, IntegerNode_Minimum, 0, imin(*n))
NODE_GET(int64_t, IntegerNode_Maximum, 0, n->getter ? n->getter() : imax(*n))
NODE_GET(int64_t, IntegerNode_Increment, 0, n->iinc)
NODE_GET(int, IntegerNode_IncrementType, 0, n->validValues.empty() ? n->incType : 2)
NODE_GET(int, IntegerNode_Representation, 0, n->representation)
NODE_STRING(IntegerNode_Unit, n->unit)
NODE_GET(void*, IntegerNode_ValidValues, nullptr, new std::vector<int64_t>(n->validValues))

PEAK_API double CSharp_peak_core_nodes_FloatNode_Value__SWIG_1(void* h) {
  GUARD;
  NodeObj* n = readNode(h);
  return n ? (n->fgetter ? n->fgetter() : n->value().f) : 0;
}
PEAK_API double CSharp_peak_core_nodes_FloatNode_Value__SWIG_0(void* h, int) { return CSharp_peak_core_nodes_FloatNode_Value__SWIG_1(h); }
PEAK_API void CSharp_peak_core_nodes_FloatNode_SetValue(void* h, double v) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) setFloat(*n, v);
}
NODE_GET(double, FloatNode_Minimum, 0, n->fmin)
NODE_GET(double, FloatNode_Maximum, 0, fmax(*n))
NODE_GET(double, FloatNode_Increment, 0, n->finc)
NODE_GET(int, FloatNode_IncrementType, 0, n->finc > 0 ? 1 : 0)
NODE_GET(BOOL, FloatNode_HasConstantIncrement, 0, n->finc > 0)
NODE_GET(int, FloatNode_Representation, 0, n->representation)
NODE_GET(int, FloatNode_DisplayNotation, 0, n->notation)
NODE_GET(int64_t, FloatNode_DisplayPrecision, 0, 6)
NODE_STRING(FloatNode_Unit, n->unit)
NODE_GET(void*, FloatNode_ValidValues, nullptr, new std::vector<double>())

PEAK_API BOOL CSharp_peak_core_nodes_BooleanNode_Value__SWIG_1(void* h) {
  GUARD;
  NodeObj* n = readNode(h);
  return n ? n->value().i != 0 : 0;
}
PEAK_API BOOL CSharp_peak_core_nodes_BooleanNode_Value__SWIG_0(void* h, int) { return CSharp_peak_core_nodes_BooleanNode_Value__SWIG_1(h); }
PEAK_API void CSharp_peak_core_nodes_BooleanNode_SetValue(void* h, BOOL v) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) setInt(*n, v != 0);
}

PEAK_API char* CSharp_peak_core_nodes_StringNode_Value__SWIG_1(void* h) {
  GUARD;
  NodeObj* n = readNode(h);
  return n ? ret(n->value().s) : nullptr;
}
PEAK_API char* CSharp_peak_core_nodes_StringNode_Value__SWIG_0(void* h, int) { return CSharp_peak_core_nodes_StringNode_Value__SWIG_1(h); }
PEAK_API void CSharp_peak_core_nodes_StringNode_SetValue(void* h, const char* v) {
  GUARD;
  if (NodeObj* n = get<NodeObj>(h)) setString(*n, v ? v : "");
}
NODE_GET(int64_t, StringNode_MaximumLength, 0, n->maxLength)

PEAK_API void CSharp_peak_core_nodes_CommandNode_Execute(void* h) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n || !writable(*n, true)) return;
  if (n->onExecute) n->onExecute();
  changedNode(*n);
}
NODE_GET(BOOL, CommandNode_IsDone, 0, true)
PEAK_API void CSharp_peak_core_nodes_CommandNode_WaitUntilDone__SWIG_0(void* h, void*) {
  GUARD;
  get<NodeObj>(h);
}
PEAK_API void CSharp_peak_core_nodes_CommandNode_WaitUntilDone__SWIG_1(void* h) {
  GUARD;
  get<NodeObj>(h);
}

NODE_GET(void*, CategoryNode_SubNodes, nullptr, coll(std::vector<P>(n->subNodes.begin(), n->subNodes.end())))

static void* entries(NodeObj* n, bool availableOnly) {
  std::vector<P> v;
  for (auto& e : n->entries)
    if (!availableOnly || e->accessStatus() >= ReadOnly) v.push_back(e);
  return coll(v);
}
NODE_GET(void*, EnumerationNode_Entries, nullptr, entries(n, false))
NODE_GET(void*, EnumerationNode_AvailableEntries, nullptr, entries(n, true))
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_1(void* h) {
  GUARD;
  NodeObj* n = readNode(h);
  NodeObj* e = n ? entryOf(*n, n->value().s) : nullptr;
  return e ? handle(e->self.lock()) : nullptr;
}
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_0(void* h, int) {
  return CSharp_peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_1(h);
}
static void* entryRef(void* h, NodeObj* (*pick)(NodeObj&, const void*), const void* key, bool tryOnly) {
  NodeObj* n = get<NodeObj>(h);
  if (!n) return nullptr;
  NodeObj* e = pick(*n, key);
  if (!e && !tryOnly) fail("NOT_FOUND", "Node " + n->name + " has no such entry");
  return e ? handle(e->self.lock()) : nullptr;
}
static NodeObj* bySymbol(NodeObj& n, const void* k) { return k ? entryOf(n, std::string(static_cast<const char*>(k))) : nullptr; }
static NodeObj* byValue(NodeObj& n, const void* k) { return entryOf(n, *static_cast<const int64_t*>(k)); }
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_FindEntry__SWIG_0(void* h, const char* s) { GUARD; return entryRef(h, bySymbol, s, false); }
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_FindEntry__SWIG_1(void* h, int64_t v) { GUARD; return entryRef(h, byValue, &v, false); }
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_0(void* h, const char* s) { GUARD; return entryRef(h, bySymbol, s, true); }
PEAK_API void* CSharp_peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_1(void* h, int64_t v) { GUARD; return entryRef(h, byValue, &v, true); }
PEAK_API BOOL CSharp_peak_core_nodes_EnumerationNode_HasEntry__SWIG_0(void* h, const char* s) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  return n && bySymbol(*n, s);
}
PEAK_API BOOL CSharp_peak_core_nodes_EnumerationNode_HasEntry__SWIG_1(void* h, int64_t v) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  return n && entryOf(*n, v);
}
PEAK_API void CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_0(void* h, void* entry) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n) return;
  NodeObj* e = get<NodeObj>(entry);
  if (!e) return;
  bool own = false;
  for (auto& x : n->entries) own = own || x.get() == e;
  if (!own) { fail("INVALID_ARGUMENT", "The entry does not belong to node " + n->name); return; }
  setEntry(*n, e);
}
PEAK_API void CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_1(void* h, const char* s) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n) return;
  NodeObj* e = bySymbol(*n, s);
  if (!e) { fail("NOT_FOUND", "Node " + n->name + " has no entry " + (s ? s : "")); return; }
  setEntry(*n, e);
}
PEAK_API void CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_2(void* h, int64_t v) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n) return;
  NodeObj* e = entryOf(*n, v);
  if (!e) { fail("NOT_FOUND", "Node " + n->name + " has no entry " + std::to_string(v)); return; }
  setEntry(*n, e);
}

NODE_GET(BOOL, EnumerationEntryNode_IsSelfClearing, 0, false)
NODE_GET(int64_t, EnumerationEntryNode_Value, 0, n->def.i)
NODE_GET(int64_t, EnumerationEntryNode_NumericValue, 0, n->def.i)
NODE_STRING(EnumerationEntryNode_SymbolicValue, n->def.s)
NODE_STRING(EnumerationEntryNode_StringValue, n->def.s)
