// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: AnsiStrings (a handle to a copy of a text; the managed side reads it with
// VCL_GetCString and destroys it) and string lists (objects whose string list is the list).
#include "engine.h"

static std::map<int, std::string> g_texts;

int NewAnsiString(const std::string& text)
{
    int handle = NewHandle();
    g_texts[handle] = text;
    return handle;
}

const char* AnsiText(int handle)
{
    auto it = g_texts.find(handle);
    return it == g_texts.end() ? nullptr : it->second.c_str();
}

static std::vector<std::string>* List(int handle)
{
    Object* object = FindObject(handle);
    return object ? &object->strings : nullptr;
}

static bool InRange(std::vector<std::string>* list, int index)
{
    return list && index >= 0 && index < (int)list->size();
}

extern "C" {

EXPORT const char* VCL_GetCString(int handle)
{
    return AnsiText(handle);
}

EXPORT void VCL_DestroyAnsiString(int handle)
{
    if (g_texts.erase(handle))
        FreeHandle(handle);
}

EXPORT int VCL_CreateStringList()
{
    return NewObject("TStringList", 0, 0);
}

EXPORT int VCL_GetStringsCount(int handle)
{
    std::vector<std::string>* list = List(handle);
    return list ? (int)list->size() : 0;
}

// The item comes back as an AnsiString handle (0 for an index out of range).
EXPORT int VCL_GetStringsItem(int handle, int index)
{
    std::vector<std::string>* list = List(handle);
    return InRange(list, index) ? NewAnsiString((*list)[index]) : 0;
}

EXPORT void VCL_SetStringsItem(int handle, int index, const char* text)
{
    std::vector<std::string>* list = List(handle);
    if (InRange(list, index))
        (*list)[index] = text ? text : "";
}

EXPORT int VCL_AddStringsItem(int handle, const char* text)
{
    std::vector<std::string>* list = List(handle);
    if (!list)
        return -1;
    list->push_back(text ? text : "");
    return (int)list->size() - 1;
}

EXPORT void VCL_DeleteStringsItem(int handle, int index)
{
    std::vector<std::string>* list = List(handle);
    if (InRange(list, index))
        list->erase(list->begin() + index);
}

EXPORT void VCL_ClearStrings(int handle)
{
    std::vector<std::string>* list = List(handle);
    if (list)
        list->clear();
}

}
