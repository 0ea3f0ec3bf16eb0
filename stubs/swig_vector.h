// Shared by the native stand-ins stubs/peak and stubs/melbetix: the members of SWIG's C# std::vector
// wrappers (the std/*Collection.cs classes) on a plain std::vector, with SWIG's argument checks. A failed
// check throws swigvector::ArgumentError naming the parameter; each stand-in's guard (CALL below) hands it
// to .NET as an ArgumentException.
#pragma once

#include <algorithm>
#include <stdexcept>
#include <string>
#include <vector>

namespace swigvector {

struct ArgumentError : std::runtime_error {
  std::string param;
  ArgumentError(const std::string& message, const std::string& paramName)
    : std::runtime_error(message), param(paramName) {}
};

inline void require(bool ok, const std::string& param) {
  if (!ok) throw ArgumentError(param + " out of range", param);
}

// The object behind a handle; a zero handle is an argument error naming the parameter.
template <class T>
T& ref(void* handle, const char* param) {
  if (!handle) throw ArgumentError(std::string(param) + " is null", param);
  return *static_cast<T*>(handle);
}

// index..index+count lies within a vector of this size.
inline void range(size_t size, int index, int count) {
  require(index >= 0, "index");
  require(count >= 0, "count");
  if (size_t(index) + size_t(count) > size) throw ArgumentError("invalid range", "");
}

template <class T>
void insert(std::vector<T>& v, int index, const std::vector<T>& values) {
  require(index >= 0 && size_t(index) <= v.size(), "index");
  std::vector<T> copy(values);  // values may be v itself
  v.insert(v.begin() + index, copy.begin(), copy.end());
}

template <class T>
void setRange(std::vector<T>& v, int index, const std::vector<T>& values) {
  require(index >= 0 && size_t(index) + values.size() <= v.size(), "index");
  std::vector<T> copy(values);
  std::copy(copy.begin(), copy.end(), v.begin() + index);
}

}  // namespace swigvector

// The entry points of the collection std_<Name> with elements T that cross as Arg. VEC(T, handle, param) is the
// std::vector<T>& behind a collection handle, ELEM(T, x) the element an Arg stands for, NEW(T, vector) a new
// collection handle holding a copy, CALL(lambda) the stand-in's guard. bool crosses as a 4-byte int.
#define SWIG_VECTOR_EDIT(EXPORT, CALL, Name, T, Arg, VEC, ELEM, NEW)                                           \
  EXPORT void* CSharp_new_std_##Name##__SWIG_0() { return NEW(T, std::vector<T>()); }                          \
  EXPORT void* CSharp_new_std_##Name##__SWIG_1(void* o) { return CALL([&]() -> void* { return NEW(T, VEC(T, o, "other")); }); } \
  EXPORT void* CSharp_new_std_##Name##__SWIG_2(int n) {                                                        \
    return CALL([&]() -> void* {                                                                               \
      swigvector::require(n >= 0, "capacity");                                                                 \
      std::vector<T> v;                                                                                        \
      v.reserve(n);                                                                                            \
      return NEW(T, v);                                                                                        \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT int CSharp_std_##Name##_empty(void* c) { return CALL([&] { return int(VEC(T, c, "self").empty()); }); } \
  EXPORT unsigned CSharp_std_##Name##_capacity(void* c) { return CALL([&] { return unsigned(VEC(T, c, "self").capacity()); }); } \
  EXPORT void CSharp_std_##Name##_reserve(void* c, unsigned n) { CALL([&] { VEC(T, c, "self").reserve(n); }); } \
  EXPORT void CSharp_std_##Name##_Clear(void* c) { CALL([&] { VEC(T, c, "self").clear(); }); }                 \
  EXPORT void CSharp_std_##Name##_Add(void* c, Arg x) { CALL([&] { VEC(T, c, "self").push_back(ELEM(T, x)); }); } \
  EXPORT void CSharp_std_##Name##_setitem(void* c, int i, Arg x) {                                             \
    CALL([&] {                                                                                                 \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::require(i >= 0 && size_t(i) < v.size(), "index");                                            \
      v[i] = ELEM(T, x);                                                                                       \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_AddRange(void* c, void* o) {                                                 \
    CALL([&] { auto& v = VEC(T, c, "self"); swigvector::insert(v, int(v.size()), VEC(T, o, "values")); });     \
  }                                                                                                            \
  EXPORT void* CSharp_std_##Name##_GetRange(void* c, int i, int n) {                                           \
    return CALL([&]() -> void* {                                                                               \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::range(v.size(), i, n);                                                                       \
      return NEW(T, std::vector<T>(v.begin() + i, v.begin() + i + n));                                         \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_Insert(void* c, int i, Arg x) {                                              \
    CALL([&] {                                                                                                 \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::require(i >= 0 && size_t(i) <= v.size(), "index");                                           \
      v.insert(v.begin() + i, ELEM(T, x));                                                                     \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_InsertRange(void* c, int i, void* o) {                                       \
    CALL([&] { swigvector::insert(VEC(T, c, "self"), i, VEC(T, o, "values")); });                              \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_RemoveAt(void* c, int i) {                                                   \
    CALL([&] {                                                                                                 \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::require(i >= 0 && size_t(i) < v.size(), "index");                                            \
      v.erase(v.begin() + i);                                                                                  \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_RemoveRange(void* c, int i, int n) {                                         \
    CALL([&] {                                                                                                 \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::range(v.size(), i, n);                                                                       \
      v.erase(v.begin() + i, v.begin() + i + n);                                                               \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void* CSharp_std_##Name##_Repeat(Arg x, int n) {                                                      \
    return CALL([&]() -> void* {                                                                               \
      swigvector::require(n >= 0, "count");                                                                    \
      return NEW(T, std::vector<T>(size_t(n), ELEM(T, x)));                                                    \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_Reverse__SWIG_0(void* c) {                                                   \
    CALL([&] { auto& v = VEC(T, c, "self"); std::reverse(v.begin(), v.end()); });                              \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_Reverse__SWIG_1(void* c, int i, int n) {                                     \
    CALL([&] {                                                                                                 \
      auto& v = VEC(T, c, "self");                                                                             \
      swigvector::range(v.size(), i, n);                                                                       \
      std::reverse(v.begin() + i, v.begin() + i + n);                                                          \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT void CSharp_std_##Name##_SetRange(void* c, int i, void* o) {                                          \
    CALL([&] { swigvector::setRange(VEC(T, c, "self"), i, VEC(T, o, "values")); });                            \
  }

// Element access for a collection that is a plain std::vector<T> of values.
#define SWIG_VECTOR_OF(T, c, param) swigvector::ref<std::vector<T>>(c, param)
#define SWIG_VECTOR_NEW(T, items) new std::vector<T>(items)
#define SWIG_VECTOR_VALUE(T, x) T(x)

// Searching members, for collections whose elements compare with == (beside SWIG_VECTOR_EDIT).
#define SWIG_VECTOR_FIND(EXPORT, CALL, Name, T, Arg, VEC, ELEM)                                                \
  EXPORT int CSharp_std_##Name##_IndexOf(void* c, Arg x) {                                                     \
    return CALL([&] {                                                                                          \
      auto& v = VEC(T, c, "self");                                                                             \
      auto at = std::find(v.begin(), v.end(), ELEM(T, x));                                                     \
      return at == v.end() ? -1 : int(at - v.begin());                                                         \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT int CSharp_std_##Name##_Contains(void* c, Arg x) { return int(CSharp_std_##Name##_IndexOf(c, x) >= 0); } \
  EXPORT int CSharp_std_##Name##_LastIndexOf(void* c, Arg x) {                                                 \
    return CALL([&] {                                                                                          \
      auto& v = VEC(T, c, "self");                                                                             \
      auto at = std::find(v.rbegin(), v.rend(), ELEM(T, x));                                                   \
      return at == v.rend() ? -1 : int(v.rend() - at) - 1;                                                     \
    });                                                                                                        \
  }                                                                                                            \
  EXPORT int CSharp_std_##Name##_Remove(void* c, Arg x) {                                                      \
    int i = CSharp_std_##Name##_IndexOf(c, x);                                                                 \
    if (i >= 0) CSharp_std_##Name##_RemoveAt(c, i);                                                            \
    return int(i >= 0);                                                                                        \
  }
