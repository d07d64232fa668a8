// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: the native bitmap (TVLBasicBitmap). Its Width, Height and PixelFormat are integer
// properties of the object; its pixels are rows of ((Width * bits + 31) / 32) * 4 bytes, with the
// bits per pixel of the PixelFormat order (device, 1, 4, 8, 15, 16, 24, 32, custom) taken as
// 32, 1, 4, 8, 16, 16, 24, 32, 32. A change of size or format keeps the bytes that still fit in
// each row and the rows that still fit; new bytes are 0. No device context is made (GetDC: null).
#include "engine.h"
#include <algorithm>
#include <cstring>

namespace {

int Get(int handle, const char* name)
{
    Value* value = FindProperty(handle, name, false);
    return value ? (int)value->i : 0;
}

int RowBytes(int width, int format)
{
    static const int bits[] = {32, 1, 4, 8, 16, 16, 24, 32, 32};
    return (width * bits[format >= 0 && format <= 8 ? format : 0] + 31) / 32 * 4;
}

void Layout(int handle, int width, int height, int format)
{
    Object* object = FindObject(handle);
    if (!object || width < 0 || height < 0)
        return;
    int oldRow = RowBytes(Get(handle, "Width"), Get(handle, "PixelFormat"));
    int oldHeight = Get(handle, "Height");
    int row = RowBytes(width, format);
    std::string pixels((size_t)row * height, '\0');
    for (int y = 0; y < std::min(height, oldHeight); y++)
        memcpy(&pixels[(size_t)y * row], &object->data[(size_t)y * oldRow], std::min(row, oldRow));
    object->data.swap(pixels);
    FindProperty(handle, "Width", true)->i = width;
    FindProperty(handle, "Height", true)->i = height;
    FindProperty(handle, "PixelFormat", true)->i = format;
}

// Copies each row between the pixels and a buffer whose rows start `step` bytes apart.
void Copy(int handle, unsigned char* buffer, int step, bool toBuffer)
{
    Object* object = FindObject(handle);
    if (!object || !buffer)
        return;
    int row = RowBytes(Get(handle, "Width"), Get(handle, "PixelFormat"));
    int size = std::min(row, abs(step));
    for (int y = 0; y < Get(handle, "Height"); y++)
    {
        unsigned char* line = (unsigned char*)&object->data[(size_t)y * row];
        if (toBuffer)
            memcpy(buffer + (long)y * step, line, size);
        else
            memcpy(line, buffer + (long)y * step, size);
    }
}

}

extern "C" {

EXPORT void TVLBasicBitmap_Resize(int handle, int width, int height) { Layout(handle, width, height, Get(handle, "PixelFormat")); }
EXPORT void TVLBasicBitmap_SetSize(int handle, int width, int height) { Layout(handle, width, height, Get(handle, "PixelFormat")); }
EXPORT void TVLBasicBitmap_SetWidth(int handle, int width) { Layout(handle, width, Get(handle, "Height"), Get(handle, "PixelFormat")); }
EXPORT void TVLBasicBitmap_SetHeight(int handle, int height) { Layout(handle, Get(handle, "Width"), height, Get(handle, "PixelFormat")); }
EXPORT void TVLBasicBitmap_SetPixelFormat(int handle, unsigned char format) { Layout(handle, Get(handle, "Width"), Get(handle, "Height"), format); }
EXPORT unsigned char TVLBasicBitmap_GetPixelFormat(int handle) { return (unsigned char)Get(handle, "PixelFormat"); }
EXPORT int TVLBasicBitmap_GetWidth(int handle) { return Get(handle, "Width"); }
EXPORT int TVLBasicBitmap_GetHeight(int handle) { return Get(handle, "Height"); }
EXPORT void TVLBasicBitmap_FromBuffer(int handle, unsigned char* buffer, int step) { Copy(handle, buffer, step, false); }
EXPORT void TVLBasicBitmap_ToBuffer(int handle, unsigned char* buffer, int step) { Copy(handle, buffer, step, true); }
EXPORT void* TVLBasicBitmap_GetDC(int handle) { (void)handle; return nullptr; }

}
