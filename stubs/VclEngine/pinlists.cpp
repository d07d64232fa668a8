// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: pin lists. A pin list is the sub-object of its owner named after the list; its
// count is that sub-object's integer property Count ("Inputs.Count" on the owner) and its pins
// are the owner's pins "<list>.0", "<list>.1"... Setting the count tells the pin list notifiers
// of each new index (a change notice) and, when it shrinks, deletes the pins past the end with
// their connections and tells of each removed index (a delete notice, last first); while it
// tells, the count reads as far as its notices have come. A negative count is refused (the count
// goes back to what it was). Knowing no classes, the kind (PIN_TYPE) of every pin of a list is
// the list's integer property PinType (0, a plain pin, when unset).
#include "engine.h"

typedef void (*PinListNotify)(int action, int list, int index1, int index2, void* data);
enum { ListChange, ListDelete };

static std::map<int, int> g_counts;     // a list's object -> the pins it has told of
static std::map<int, std::pair<void*, void*>> g_listNotifiers;

static void Notify(int action, int list, int index1, int index2)
{
    auto notifiers = g_listNotifiers;
    for (auto& entry : notifiers)
        ((PinListNotify)entry.second.first)(action, list, index1, index2, entry.second.second);
}

void ForgetPinList(int list)
{
    g_counts.erase(list);
}

void IntegerPropertySet(int handle, const char* path)
{
    std::string text = path ? path : "", last;
    const std::string tail = ".Count";
    if (text.size() <= tail.size() || text.compare(text.size() - tail.size(), tail.size(), tail) != 0)
        return;
    std::string name = text.substr(0, text.size() - tail.size());
    int list = ResolvePath(handle, path, last);
    Value* value = FindProperty(handle, path, false);
    if (!list || !value)
        return;
    int count = (int)value->i, known = g_counts[list];
    if (count < 0)   // refused: the list keeps its count and pins
    {
        value->i = known;
        return;
    }
    while (known != count)
    {
        int index = known < count ? known++ : --known;
        g_counts[list] = known;
        if (!(value = FindProperty(handle, path, false)))
            return;
        value->i = known;
        if (index < known)
            Notify(ListChange, list, index, 0);
        else
        {
            DeletePin(FindPin(handle, (name + "." + std::to_string(index)).c_str()));
            Notify(ListDelete, list, index, 0);
        }
    }
}

extern "C" {

EXPORT int VCL_GetPinListPinType(int owner, const char* name, int index)
{
    (void)index;
    Value* value = FindProperty(owner, (std::string(name ? name : "") + ".PinType").c_str(), false);
    return value && value->kind == Value::Integer ? (int)value->i : 0;
}

EXPORT int VCL_AddPinListNotifier(void* code, void* data)
{
    int handle = NewHandle();
    g_listNotifiers[handle] = { code, data };
    return handle;
}

EXPORT void VCL_RemovePinListNotifier(int handle)
{
    if (g_listNotifiers.erase(handle))
        FreeHandle(handle);
}

}
