// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: events. An event is a method property (VCL_SetMethodProperty: function and data);
// raising it calls the function with the data, the object's handle and the event's arguments.
// The engine raises "OnStart" with the rate when a generic component gets its start command
// (subobjects.cpp). Input on a native control comes from outside the engine: VCL_RaiseEvent plays
// the host's part and raises a named event with up to four integer-sized arguments (a key's
// address, a button, a shift state, a position...), which the function reads as its own
// parameters; those it does not declare it never reads.
#include "engine.h"

Value* FindEvent(int handle, const char* name)
{
    Value* value = FindProperty(handle, name, false);
    return value && value->kind == Value::Method && value->code ? value : nullptr;
}

extern "C" {

EXPORT int VCL_RaiseEvent(int handle, const char* name, intptr_t a, intptr_t b, intptr_t c, intptr_t d)
{
    Value* event = FindEvent(handle, name);
    if (!event)
        return 0;
    ((void (*)(void*, int, intptr_t, intptr_t, intptr_t, intptr_t))event->code)(event->data, handle, a, b, c, d);
    return 1;
}

}
