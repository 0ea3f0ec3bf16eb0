// Stand-in for the camera SDK's native side (libvision_api_interface.so): module ports and registers.
// Every port has a 64 KiB register space, zero at first and writable, except that a text file describing
// its module (ID, vendor, model, version and, for a remote device, one "Node: <name>" line per node) sits
// read-only at 0x8000; the port's one URL (local scheme) points to it. The remote node map's UserRegister
// is a 16-byte register node at 0x1000 of the remote device's port. Reads no input of its own (the
// modules come from the producer files, see peak_standin.h).
#include "peak_standin.h"

#include <cstdio>

namespace standin {

const uint64_t SPACE = 0x10000, FILE_ADDRESS = 0x8000;

struct Space {
  std::vector<uint8_t> bytes;
  uint64_t fileSize = 0;
  std::string fileName;
};

static Space& space(PortObj& p) {
  auto& slot = p.ext["registers"];
  if (!slot) {
    auto s = std::make_shared<Space>();
    std::string text = "ID: " + p.id + "\nVendor: " + p.vendor + "\nModel: " + p.model + "\nVersion: " + p.version + "\n";
    auto remote = std::dynamic_pointer_cast<RemoteObj>(p.module.lock());
    if (remote)
      for (auto& n : remote->nodeMap->nodes) text += "Node: " + n->name + "\n";
    text = text.substr(0, SPACE - FILE_ADDRESS);
    s->bytes.assign(SPACE, 0);
    std::copy(text.begin(), text.end(), s->bytes.begin() + FILE_ADDRESS);
    s->fileSize = text.size(), s->fileName = p.id + ".txt";
    slot = s;
  }
  return *std::static_pointer_cast<Space>(slot);
}

static bool writable(PortObj& p) {
  auto m = p.module.lock();
  auto d = std::dynamic_pointer_cast<DeviceObj>(m);
  if (auto r = std::dynamic_pointer_cast<RemoteObj>(m)) d = r->device.lock();
  return !d || !d->readOnly;
}

static bool inSpace(uint64_t address, uint64_t size) {
  if (address <= SPACE && size <= SPACE - address) return true;
  fail("OUT_OF_RANGE", "Address " + std::to_string(address) + " and size " + std::to_string(size) + " are outside the register space");
  return false;
}

static bool write(PortObj& p, uint64_t address, const uint8_t* bytes, uint64_t size) {
  if (!writable(p)) { fail("ACCESS_DENIED", "The port of " + p.id + " is read-only"); return false; }
  if (!inSpace(address, size)) return false;
  Space& s = space(p);
  if (size && address < FILE_ADDRESS + s.fileSize && address + size > FILE_ADDRESS) {
    fail("ACCESS_DENIED", "The description file at " + std::to_string(FILE_ADDRESS) + " is read-only");
    return false;
  }
  std::copy(bytes, bytes + size, s.bytes.begin() + address);
  return true;
}

struct PortURLObj : Obj {
  std::weak_ptr<PortObj> port;
  std::string url, fileName;
  uint64_t address = 0, size = 0;
  int version[3] = {0, 0, 0};
};

// The remote node map's register node, on the remote device's port.
static int hooked = (addNodeMapHook([](NodeMapObj& m, DeviceObj&) {
                       auto n = addNode(m, "UserRegister", Register, ReadWrite);
                       n->address = 0x1000, n->length = 16, n->streamable = false;
                     }),
                     0);

static PortObj* registerPort(NodeObj& n) { return n.map->device.lock()->remote->port.get(); }

}  // namespace standin

using namespace standin;

#define PORT_GET(R, Name, expr)                                                                      \
  PEAK_API R CSharp_peak_core_Port_##Name(void* h) {                                                 \
    GUARD;                                                                                           \
    PortObj* p = get<PortObj>(h);                                                                    \
    return p ? (R)(expr) : (R)(0);                                                                   \
  }
PORT_GET(char*, ID, ret(p->id))
PORT_GET(char*, Name, ret(p->displayName + " Port"))
PORT_GET(char*, VendorName, ret(p->vendor))
PORT_GET(char*, Version, ret(p->version))
PORT_GET(char*, TLType, ret(p->tlType))
PORT_GET(char*, ModuleName, ret(p->id.substr(0, p->id.rfind("_Port"))))
PORT_GET(int, DataEndianness, 1)
PORT_GET(BOOL, IsReadable, true)
PORT_GET(BOOL, IsWritable, writable(*p))
PORT_GET(BOOL, IsAvailable, true)
PORT_GET(BOOL, IsImplemented, true)
PEAK_API void* CSharp_peak_core_Port_Info(void* h, int c) {
  GUARD;
  auto* p = get<PortObj>(h);
  return p ? moduleInfo(p, c) : nullptr;
}

PEAK_API void* CSharp_peak_core_Port_Read(void* h, uint64_t address, unsigned size) {
  GUARD;
  auto* p = get<PortObj>(h);
  if (!p || !inSpace(address, size)) return nullptr;
  auto& bytes = space(*p).bytes;
  return new std::vector<uint8_t>(bytes.begin() + address, bytes.begin() + address + size);
}

PEAK_API void CSharp_peak_core_Port_Write(void* h, uint64_t address, std::vector<uint8_t>* bytes) {
  GUARD;
  auto* p = get<PortObj>(h);
  if (!p) return;
  if (!bytes) { failArg("null collection", "bytes"); return; }
  write(*p, address, bytes->data(), bytes->size());
}

PEAK_API void* CSharp_peak_core_Port_URLs(void* h) {
  GUARD;
  auto* p = get<PortObj>(h);
  if (!p) return nullptr;
  Space& s = space(*p);
  auto u = make<PortURLObj>();
  u->port = share(p), u->fileName = s.fileName, u->address = FILE_ADDRESS, u->size = s.fileSize;
  sscanf(p->version.c_str(), "%d.%d.%d", &u->version[0], &u->version[1], &u->version[2]);
  char text[64];
  snprintf(text, sizeof text, ";%llx;%llx?SchemaVersion=1.1.0", (unsigned long long)u->address, (unsigned long long)u->size);
  u->url = "local:///" + u->fileName + text;
  return coll({u});
}

PEAK_API void CSharp_delete_peak_core_PortURL(Ref* r) {
  GUARD;
  delete r;
}
#define URL_GET(R, Name, expr)                                                                       \
  PEAK_API R CSharp_peak_core_PortURL_##Name(void* h) {                                              \
    GUARD;                                                                                           \
    PortURLObj* u = get<PortURLObj>(h);                                                              \
    return u ? (R)(expr) : (R)(0);                                                                   \
  }
URL_GET(char*, URL, ret(u->url))
URL_GET(int, Scheme, 0)
URL_GET(char*, FileName, ret(u->fileName))
URL_GET(uint64_t, FileRegisterAddress, u->address)
URL_GET(uint64_t, FileSize, u->size)
URL_GET(void*, FileSHA1Hash, new std::vector<uint8_t>())
URL_GET(int, FileVersionMajor, u->version[0])
URL_GET(int, FileVersionMinor, u->version[1])
URL_GET(int, FileVersionSubminor, u->version[2])
URL_GET(int, FileSchemaVersionMajor, 1)
URL_GET(int, FileSchemaVersionMinor, 1)
URL_GET(void*, ParentPort, handle(u->port.lock()))
// Info commands in GenTL numbering, answering as the getters above.
PEAK_API void* CSharp_peak_core_PortURL_Info(void* h, int command) {
  GUARD;
  PortURLObj* u = get<PortURLObj>(h);
  if (!u) return nullptr;
  switch (command) {
    case 0: return infoString(u->url);
    case 1: case 2: return infoI32(1);  // schema version 1.1
    case 3: case 4: case 5: return infoI32(u->version[command - 3]);
    case 6: return infoBuffer({});
    case 7: return infoU64(u->address);
    case 8: return infoU64(u->size);
    case 9: return infoI32(0);
    case 10: return infoString(u->fileName);
  }
  return noInfo(command);
}

// ---- RegisterNode -----------------------------------------------------------------------------------
#define REGISTER_GET(R, Name, expr)                                                                  \
  PEAK_API R CSharp_peak_core_nodes_RegisterNode_##Name(void* h) {                                   \
    GUARD;                                                                                           \
    NodeObj* n = get<NodeObj>(h);                                                                    \
    return n ? (R)(expr) : (R)(0);                                                                   \
  }
REGISTER_GET(uint64_t, Address, n->address)
REGISTER_GET(unsigned, Length, n->length)

// Reads the first numBytes of the register.
PEAK_API void* CSharp_peak_core_nodes_RegisterNode_Read__SWIG_1(void* h, unsigned size) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n) return nullptr;
  if (n->accessStatus() != ReadOnly && n->accessStatus() != ReadWrite) { fail("ACCESS_DENIED", "Node " + n->name + " is not readable"); return nullptr; }
  if (size > n->length) { fail("OUT_OF_RANGE", "Node " + n->name + " has " + std::to_string(n->length) + " bytes"); return nullptr; }
  auto& bytes = space(*registerPort(*n)).bytes;
  return new std::vector<uint8_t>(bytes.begin() + n->address, bytes.begin() + n->address + size);
}
PEAK_API void* CSharp_peak_core_nodes_RegisterNode_Read__SWIG_0(void* h, unsigned size, int) {
  return CSharp_peak_core_nodes_RegisterNode_Read__SWIG_1(h, size);
}

// Writes from the start of the register.
static void writeRegister(void* h, const uint8_t* bytes, uint64_t size) {
  GUARD;
  NodeObj* n = get<NodeObj>(h);
  if (!n) return;
  if (!bytes && size) { failArg("null bytes", "bytes"); return; }
  if (n->accessStatus() != WriteOnly && n->accessStatus() != ReadWrite) { fail("ACCESS_DENIED", "Node " + n->name + " is not writeable"); return; }
  if (size > n->length) { fail("OUT_OF_RANGE", "Node " + n->name + " has " + std::to_string(n->length) + " bytes"); return; }
  if (write(*registerPort(*n), n->address, bytes, size)) fireObj(n->changedCbs, n->self.lock());
}
PEAK_API void CSharp_peak_core_nodes_RegisterNode_Write__SWIG_0(void* h, std::vector<uint8_t>* bytes) {
  if (bytes) return writeRegister(h, bytes->data(), bytes->size());
  GUARD;
  failArg("null collection", "bytes");
}
PEAK_API void CSharp_peak_core_nodes_RegisterNode_Write__SWIG_1(void* h, const uint8_t* bytes, unsigned size) {
  writeRegister(h, bytes, size);
}
