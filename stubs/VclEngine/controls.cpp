// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: native controls. A control is an object made on a parent window (not kept) with
// its bounds (the integer properties Left, Top, Width and Height); VCL_GetControlHandle gives the
// control an object is (itself), 0 for an object that is no control.
#include "engine.h"

extern "C" int VCL_NewComponent(const char* className, int root, int design, bool formInitSection);
extern "C" int VCL_SetIntegerProperty(int handle, const char* name, int number);

extern "C" {

EXPORT int VCL_NewControlSize(void* parent, const char* className, int root, int left, int top, int width, int height, int design, bool formInitSection)
{
    (void)parent;
    int handle = VCL_NewComponent(className, root, design, formInitSection);
    FindObject(handle)->control = true;
    VCL_SetIntegerProperty(handle, "Left", left);
    VCL_SetIntegerProperty(handle, "Top", top);
    VCL_SetIntegerProperty(handle, "Width", width);
    VCL_SetIntegerProperty(handle, "Height", height);
    return handle;
}

EXPORT int VCL_GetControlHandle(int handle)
{
    Object* object = FindObject(handle);
    return object && object->control ? handle : 0;
}

}
