// Stand-in for the camera SDK's native side (libvision_api_interface.so): file access on the camera.
// The remote node map has a FileSelector whose entries are the camera's files (UserFile0, UserFile1, at
// most 64 KiB each); their contents stay with the camera while the library runs. Reads no input of its
// own (the cameras come from the producer files, see peak_standin.h).
#include "peak_standin.h"

namespace standin {

const uint64_t MAX_FILE_SIZE = 65536;

using Files = std::map<std::string, std::vector<uint8_t>>;

struct FileObj : Obj {
  std::weak_ptr<DeviceDescObj> camera;
  std::string name;
  std::vector<uint8_t>& data() {
    auto& slot = camera.lock()->ext["files"];
    if (!slot) slot = std::make_shared<Files>();
    return (*std::static_pointer_cast<Files>(slot))[name];
  }
};

static int hooked = (addNodeMapHook([](NodeMapObj& m, DeviceObj&) {
                       auto selector = addNode(m, "FileSelector", Enumeration, ReadWrite);
                       int64_t value = 0;
                       for (auto name : {"UserFile0", "UserFile1"}) {
                         auto e = addNode(m, std::string("EnumEntry_FileSelector_") + name, EnumerationEntry, ReadOnly);
                         e->def.s = name, e->def.i = value++, e->displayName = name, e->streamable = false;
                         selector->entries.push_back(e);
                       }
                       selector->def = selector->entries[0]->def;
                     }),
                     0);

static std::vector<std::string> fileNames(NodeMapObj& m) {
  std::vector<std::string> names;
  if (NodeObj* selector = m.find("FileSelector"))
    for (auto& e : selector->entries) names.push_back(e->def.s);
  return names;
}

static bool inFile(FileObj& f, uint64_t offset, uint64_t size, uint64_t limit) {
  if (offset <= limit && size <= limit - offset) return true;
  fail("OUT_OF_RANGE", "Offset " + std::to_string(offset) + " and size " + std::to_string(size) + " are outside file " + f.name +
                           " (" + std::to_string(limit) + " bytes)");
  return false;
}

}  // namespace standin

using namespace standin;

// An unknown file name is an error.
PEAK_API void* CSharp_new_peak_core_file_FileAdapter(void* h, const char* name) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  if (!m) return nullptr;
  if (!name) { failArg("null string", "fileName"); return nullptr; }
  auto names = fileNames(*m);
  if (std::find(names.begin(), names.end(), name) == names.end()) {
    fail("INVALID_ARGUMENT", std::string("The device has no file ") + name);
    return nullptr;
  }
  auto f = make<FileObj>();
  f->camera = m->device.lock()->desc, f->name = name;
  f->setParent(m->self.lock());
  return handle(f);
}

PEAK_API void CSharp_delete_peak_core_file_FileAdapter(Ref* r) {
  GUARD;
  delete r;
}

PEAK_API void* CSharp_peak_core_file_FileAdapter_AvailableFileNames(void* h) {
  GUARD;
  auto* m = get<NodeMapObj>(h);
  return m ? new std::vector<std::string>(fileNames(*m)) : nullptr;
}

PEAK_API void* CSharp_peak_core_file_FileAdapter_Read__SWIG_0(void* h, uint64_t size, uint64_t offset) {
  GUARD;
  auto* f = get<FileObj>(h);
  if (!f) return nullptr;
  auto& data = f->data();
  if (!inFile(*f, offset, 0, data.size())) return nullptr;
  size = std::min<uint64_t>(size, data.size() - offset);
  return new std::vector<uint8_t>(data.begin() + offset, data.begin() + offset + size);
}
PEAK_API void* CSharp_peak_core_file_FileAdapter_Read__SWIG_1(void* h, uint64_t size) {
  return CSharp_peak_core_file_FileAdapter_Read__SWIG_0(h, size, 0);
}

// Writes at an offset within the file (or at its end), growing it up to its maximum size.
PEAK_API void CSharp_peak_core_file_FileAdapter_Write__SWIG_0(void* h, std::vector<uint8_t>* bytes, uint64_t offset) {
  GUARD;
  auto* f = get<FileObj>(h);
  if (!f) return;
  if (!bytes) { failArg("null collection", "data"); return; }
  auto& data = f->data();
  if (!inFile(*f, offset, 0, data.size()) || !inFile(*f, offset, bytes->size(), MAX_FILE_SIZE)) return;
  if (offset + bytes->size() > data.size()) data.resize(offset + bytes->size());
  std::copy(bytes->begin(), bytes->end(), data.begin() + offset);
}
// Writes the whole file: it then holds these bytes only.
PEAK_API void CSharp_peak_core_file_FileAdapter_Write__SWIG_1(void* h, std::vector<uint8_t>* bytes) {
  GUARD;
  auto* f = get<FileObj>(h);
  if (!f) return;
  if (!bytes) { failArg("null collection", "data"); return; }
  if (inFile(*f, 0, bytes->size(), MAX_FILE_SIZE)) f->data() = *bytes;
}

PEAK_API uint64_t CSharp_peak_core_file_FileAdapter_Size(void* h) {
  GUARD;
  auto* f = get<FileObj>(h);
  return f ? f->data().size() : 0;
}
PEAK_API uint64_t CSharp_peak_core_file_FileAdapter_MaxSize(void* h) {
  GUARD;
  return get<FileObj>(h) ? MAX_FILE_SIZE : 0;
}
// The file stays available, empty.
PEAK_API void CSharp_peak_core_file_FileAdapter_Delete(void* h) {
  GUARD;
  if (auto* f = get<FileObj>(h)) f->data().clear();
}
