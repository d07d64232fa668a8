// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: function lookup by name (VCL_GetFunction). A function is one this library exports:
// library 0 (the engine itself, whose base classes end the managed Get*Function chains) holds the
// VCL_* functions, the library VCL_LoadLibrary gives out (1) the class functions (Class_Method
// and the rest). A found name gets a small number of its own (the same each time); 0: not found.
#include "engine.h"
#include <cstring>
#include <dlfcn.h>

static std::map<std::string, int> g_functions;

static bool Exported(const char* name)
{
    Dl_info self, found;
    if (!dladdr((void*)&Exported, &self))
        return false;
    void* library = dlopen(self.dli_fname, RTLD_LAZY | RTLD_NOLOAD);
    void* address = library ? dlsym(library, name) : nullptr;
    if (library)
        dlclose(library);
    return address && dladdr(address, &found) && found.dli_fbase == self.dli_fbase;
}

extern "C" {

EXPORT int VCL_GetFunction(int library, const char* name)
{
    if (!name || (library != 0 && library != 1) || (library == 0) != (strncmp(name, "VCL_", 4) == 0)
        || !Exported(name))
        return 0;
    auto it = g_functions.find(name);
    if (it != g_functions.end())
        return it->second;
    int number = (int)g_functions.size() + 1;
    g_functions[name] = number;
    return number;
}

}
