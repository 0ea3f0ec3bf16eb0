// Stand-in for the native calibration reader of Resonon imagers on GigE cameras, reading
// <cameraId>.txt in the folder named by the environment variable VIMBA_STANDIN_DIR.
#include <cstdio>
#include <cstdlib>
#include <filesystem>
#include <string>

// Copies the camera's calibration text (at most 511 characters) into dest, which holds 512.
// Returns 0, or -2 when the folder is missing, -3 when the camera has no file there (dest left empty).
extern "C" int get_resonon_data(const char* cameraId, char* dest) {
    dest[0] = '\0';
    const char* dir = std::getenv("VIMBA_STANDIN_DIR");
    if (dir == nullptr || !std::filesystem::is_directory(dir)) return -2;
    std::string path = std::string(dir) + "/" + cameraId + ".txt";
    FILE* file = std::fopen(path.c_str(), "rb");
    if (file == nullptr) return -3;
    size_t n = std::fread(dest, 1, 511, file);
    dest[n] = '\0';
    std::fclose(file);
    return 0;
}
