// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: the sub-object helpers (Module1's point/blend/colour/factor list calls and the
// Class_Method calls of Ixvotix.SignalLab.Native.NativeMethods).
//  - A list sub-object (points, colours, interpolation colours, factors) keeps its items as pairs
//    in the object: (x, y), (colour, 0), (colour, position), (value, 0); a blend list is only
//    counted. Begin/EndUpdate count in the integer property "UpdateCount"; nothing waits on it.
//  - Values (a point's X/Y, a size's Width/Height, a layer's HasEnable/CanDisable/LayerIndex)
//    are properties of the object's bag, read back as written.
//  - An image holds the bytes of the file it loaded and writes them back as they are; its size is
//    read from a PNG or BMP header (0 for other formats), the two formats GetFormats names.
//  - Calls with no state of their own (InvalidateBackground, SendStartCommand, SendStopCommand,
//    ClearQueue) count themselves in an integer property named after the call; a start command
//    keeps its rate in "SampleRate" and raises the start notice "OnStart" with it (events.cpp).
#include "engine.h"
#include <cstdlib>
#include <fstream>
#include <iterator>

namespace {

std::vector<std::pair<double, double>>* Items(int handle)
{
    Object* object = FindObject(handle);
    return object ? &object->pairs : nullptr;
}

bool InRange(std::vector<std::pair<double, double>>* items, int index)
{
    return items && index >= 0 && index < (int)items->size();
}

void Add(int handle, double a, double b)
{
    if (auto items = Items(handle))
        items->push_back({a, b});
}

void Clear(int handle)
{
    if (auto items = Items(handle))
        items->clear();
}

int Count(int handle)
{
    auto items = Items(handle);
    return items ? (int)items->size() : 0;
}

std::pair<double, double> Get(int handle, int index)
{
    auto items = Items(handle);
    return InRange(items, index) ? (*items)[index] : std::pair<double, double>();
}

void Set(int handle, int index, double a, double b)
{
    auto items = Items(handle);
    if (InRange(items, index))
        (*items)[index] = {a, b};
}

void Update(int handle, int step)
{
    if (Value* value = FindProperty(handle, "UpdateCount", true))
        value->i += step;
}

double GetNumber(int handle, const char* name)
{
    Value* value = FindProperty(handle, name, false);
    return !value ? 0 : value->kind == Value::Double ? value->d : value->i;
}

void SetNumber(int handle, const char* name, double number)
{
    if (Value* value = FindProperty(handle, name, true))
    {
        value->kind = Value::Double;
        value->d = number;
    }
}

void Counted(int handle, const char* call)
{
    if (Value* value = FindProperty(handle, call, true))
        value->i++;
}

unsigned Read(const std::string& data, size_t at, int size, bool bigEndian)
{
    unsigned number = 0;
    for (int i = 0; i < size && at + i < data.size(); i++)
        number |= (unsigned)(unsigned char)data[at + i] << 8 * (bigEndian ? size - 1 - i : i);
    return number;
}

// The image's width (side 0) or height (side 1) from its PNG or BMP header.
int ImageSide(int handle, int side)
{
    Object* object = FindObject(handle);
    if (!object)
        return 0;
    const std::string& data = object->data;
    if (data.compare(0, 4, "\x89PNG") == 0)
        return Read(data, 16 + 4 * side, 4, true);
    if (data.compare(0, 2, "BM") == 0)
        return abs((int)Read(data, 18 + 4 * side, 4, false));
    return 0;
}

}

extern "C" {

EXPORT void ClearPoints(int handle) { Clear(handle); }
EXPORT void TLPGPPoints_Add(int handle, float x, float y) { Add(handle, x, y); }
EXPORT int GetPointCount(int handle) { return Count(handle); }
EXPORT void BeginPointUpdate(int handle) { Update(handle, 1); }
EXPORT void EndPointUpdate(int handle) { Update(handle, -1); }

EXPORT int GetBlendCount(int handle) { return Count(handle); }

EXPORT void ClearColors(int handle) { Clear(handle); }
EXPORT void TLPGPColors_Add(int handle, int color) { Add(handle, color, 0); }
EXPORT int GetColorCount(int handle) { return Count(handle); }
EXPORT int GetColorItem(int handle, int index) { return (int)Get(handle, index).first; }
EXPORT void SetColorItem(int handle, int index, int color) { Set(handle, index, color, 0); }
EXPORT void BeginColorUpdate(int handle) { Update(handle, 1); }
EXPORT void EndColorUpdate(int handle) { Update(handle, -1); }

EXPORT void ClearInterpolationColors(int handle) { Clear(handle); }
EXPORT void AddColor(int handle, int color, float position) { Add(handle, color, position); }
EXPORT int GetInterpolationColorCount(int handle) { return Count(handle); }
EXPORT void BeginInterpolationUpdate(int handle) { Update(handle, 1); }
EXPORT void EndInterpolationUpdate(int handle) { Update(handle, -1); }

EXPORT void ClearFactors(int handle) { Clear(handle); }
EXPORT void AddFactor(int handle, float value) { Add(handle, value, 0); }
EXPORT int GetFactorCount(int handle) { return Count(handle); }
EXPORT float GetFactor(int handle, int index) { return (float)Get(handle, index).first; }
EXPORT void SetFactor(int handle, int index, float value) { Set(handle, index, value, 0); }
EXPORT void TLPGPSingleArray_BeginUpdate(int handle) { Update(handle, 1); }
EXPORT void TLPGPSingleArray_EndUpdate(int handle) { Update(handle, -1); }

EXPORT float TLPGPPoint_GetX(int handle) { return (float)GetNumber(handle, "X"); }
EXPORT void TLPGPPoint_SetX(int handle, float value) { SetNumber(handle, "X", value); }
EXPORT float TLPGPPoint_GetY(int handle) { return (float)GetNumber(handle, "Y"); }
EXPORT void TLPGPPoint_SetY(int handle, float value) { SetNumber(handle, "Y", value); }
EXPORT float TLPGPSize_GetWidth(int handle) { return (float)GetNumber(handle, "Width"); }
EXPORT void TLPGPSize_SetWidth(int handle, float value) { SetNumber(handle, "Width", value); }
EXPORT float TLPGPSize_GetHeight(int handle) { return (float)GetNumber(handle, "Height"); }
EXPORT void TLPGPSize_SetHeight(int handle, float value) { SetNumber(handle, "Height", value); }

EXPORT bool TLPDrawLayer_GetHasEnable(int handle) { return GetNumber(handle, "HasEnable") != 0; }
EXPORT bool TLPDrawLayer_GetCanDisable(int handle) { return GetNumber(handle, "CanDisable") != 0; }
EXPORT int TLPLayerCollectionItem_GetLayerIndex(int handle) { return (int)GetNumber(handle, "LayerIndex"); }
EXPORT void TLPLayerCollectionItem_SetLayerIndex(int handle, int index) { SetNumber(handle, "LayerIndex", index); }

EXPORT void TLPGPImage_LoadFromFile(int handle, const char* fileName)
{
    std::ifstream file(fileName, std::ios::binary);
    Object* object = FindObject(handle);
    if (object && file)
        object->data.assign(std::istreambuf_iterator<char>(file), std::istreambuf_iterator<char>());
}

EXPORT void TLPGPImage_SaveToFile(int handle, const char* fileName, const char* format)
{
    (void)format;
    Object* object = FindObject(handle);
    if (object)
        std::ofstream(fileName, std::ios::binary) << object->data;
}

EXPORT void TLPGPImage_GetFormats(int handle, int formats)
{
    (void)handle;
    if (Object* list = FindObject(formats))
        list->strings.insert(list->strings.end(), {"BMP", "PNG"});
}

EXPORT bool TLPGPImage_IsEmpty(int handle)
{
    Object* object = FindObject(handle);
    return !object || object->data.empty();
}

EXPORT void TLPGPImage_Clear(int handle)
{
    if (Object* object = FindObject(handle))
        object->data.clear();
}

EXPORT int TLPGPImage_GetWidth(int handle) { return ImageSide(handle, 0); }
EXPORT int TLPGPImage_GetHeight(int handle) { return ImageSide(handle, 1); }

EXPORT void TLPTransparentControl_InvalidateBackground(int handle) { Counted(handle, "InvalidateBackground"); }

EXPORT void TSLBasicGenericFilter_SendStartCommand(int handle, double rate)
{
    SetNumber(handle, "SampleRate", rate);
    Counted(handle, "SendStartCommand");
    if (Value* event = FindEvent(handle, "OnStart"))
        ((void (*)(void*, int, double))event->code)(event->data, handle, rate);
}
EXPORT void TSLBasicGenericFilter_SendStopCommand(int handle) { Counted(handle, "SendStopCommand"); }
EXPORT void TSLBasicGenericFilter_ClearQueue(int handle) { Counted(handle, "ClearQueue"); }
EXPORT void TSLBasicGenericComplex_SendStartCommand(int handle, double rate) { TSLBasicGenericFilter_SendStartCommand(handle, rate); }
EXPORT void TSLBasicGenericComplex_SendStopCommand(int handle) { Counted(handle, "SendStopCommand"); }
EXPORT void TSLBasicGenericComplex_ClearQueue(int handle) { Counted(handle, "ClearQueue"); }

}
