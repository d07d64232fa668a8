// Stand-in for the native component engine that SignalLabBasicVCL was built against.
// The real engine is not part of this repository; this small library only does what the
// managed callers in src/ ask of it, written from those callers. Every handle it gives out is a
// small positive number from its own tables (0 means "none"), never a pointer.
//
// This file: loading and start-up. Later files in this folder hold objects, properties, pins,
// collections, editors and events.
#include "engine.h"

extern "C" {

// The engine "library" handle: there is only this one library.
EXPORT void* VCL_LoadLibrary(const char* name)
{
    (void)name;
    return (void*)1;
}

// Start-up: the stand-in has nothing to set up.
EXPORT void InitializeLibrary()
{
}

}
