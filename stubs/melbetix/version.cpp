// Stand-in for the image library's native side: the Version_t value type (major.minor.subminor).
#include "melbetix_standin.h"

using namespace mbx;

namespace {
struct Version {
  unsigned major = 0, minor = 0, subminor = 0;
};
}

MBX_EXPORT void* CSharp_new_peak_ipl_Version_t() { return new Version(); }
MBX_EXPORT void CSharp_delete_peak_ipl_Version_t(void* p) { delete static_cast<Version*>(p); }
MBX_EXPORT void CSharp_peak_ipl_Version_t_major_set(void* p, unsigned v) { guard([&] { ref<Version>(p, "self").major = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Version_t_major_get(void* p) { return guard([&] { return ref<Version>(p, "self").major; }); }
MBX_EXPORT void CSharp_peak_ipl_Version_t_minor_set(void* p, unsigned v) { guard([&] { ref<Version>(p, "self").minor = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Version_t_minor_get(void* p) { return guard([&] { return ref<Version>(p, "self").minor; }); }
MBX_EXPORT void CSharp_peak_ipl_Version_t_subminor_set(void* p, unsigned v) { guard([&] { ref<Version>(p, "self").subminor = v; }); }
MBX_EXPORT unsigned CSharp_peak_ipl_Version_t_subminor_get(void* p) { return guard([&] { return ref<Version>(p, "self").subminor; }); }
MBX_EXPORT char* CSharp_peak_ipl_Version_t_ToString(void* p) {
  return guard([&] {
    const Version& v = ref<Version>(p, "self");
    return returnString(std::to_string(v.major) + "." + std::to_string(v.minor) + "." + std::to_string(v.subminor));
  });
}
