// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: collections, component lists and collection notices.
//  - A collection is an object whose `items` are its items in order. VCL_Add makes an item (an
//    object of class TCollectionItem owned by the collection) at the end; writing an item's
//    "Index" moves it; VCL_DeleteItem and VCL_Clear delete items; deleting an item any other way
//    takes it out of its collection too. A binary image brings a collection's items back
//    (objects.cpp), made as VCL_Add makes them but with no notice.
//  - A component list is an object whose `items` are the components VCL_SetComponentList put in
//    it; a component is in one list at most, and leaves it when it is deleted.
//  - Notices: every notifier registered with VCL_AddCollectionNotifier hears every add to and
//    removal from a collection or list (removal while the item is still in it); the managed side
//    picks out its own collection.
#include "engine.h"
#include <algorithm>
#include <cstdlib>

typedef void (*CollectionNotify)(int action, int collection, int item, void* data);
enum { NotifyAdd, NotifyRemove };

struct Notifier
{
    CollectionNotify code;
    void* data;
};

static std::map<int, Notifier> g_notifiers;

static void Notify(int action, int collection, int item)
{
    std::map<int, Notifier> notifiers = g_notifiers;   // a notice may remove a notifier
    for (auto& entry : notifiers)
        if (g_notifiers.count(entry.first))
            entry.second.code(action, collection, item, entry.second.data);
}

static void Unlink(int handle)
{
    Object* object = FindObject(handle);
    Object* list = object ? FindObject(object->list) : nullptr;
    if (list)
        list->items.erase(std::remove(list->items.begin(), list->items.end(), handle), list->items.end());
    if (object)
        object->list = 0;
}

void LeaveList(int handle)
{
    Object* object = FindObject(handle);
    if (!object || !FindObject(object->list))
        return;
    Notify(NotifyRemove, object->list, handle);
    Unlink(handle);
}

int ListItem(int handle, const std::string& name)
{
    Object* object = FindObject(handle);
    size_t index = strtoul(name.c_str(), nullptr, 10);
    return object && index < object->items.size() ? object->items[index] : 0;
}

bool MoveItem(int item, int index)
{
    Object* object = FindObject(item);
    Object* list = object ? FindObject(object->list) : nullptr;
    if (!list || index < 0 || index >= (int)list->items.size())
        return false;
    list->items.erase(std::find(list->items.begin(), list->items.end(), item));
    list->items.insert(list->items.begin() + index, item);
    return true;
}

int AddItem(int collection)
{
    Object* object = FindObject(collection);
    if (!object)
        return 0;
    int item = NewObject("TCollectionItem", object->root, collection);
    FindObject(item)->list = collection;
    FindObject(collection)->items.push_back(item);
    return item;
}

extern "C" {

EXPORT int VCL_Add(int collection)
{
    int item = AddItem(collection);
    if (item)
        Notify(NotifyAdd, collection, item);
    return item;
}

EXPORT void VCL_DeleteItem(int collection, int index)
{
    if (index >= 0)
        DeleteObject(ListItem(collection, std::to_string(index)));
}

EXPORT void VCL_Clear(int collection)
{
    Object* object = FindObject(collection);
    while (object && !object->items.empty() && DeleteObject(object->items.back()))
        object = FindObject(collection);
}

EXPORT int VCL_SetComponentList(int component, int list)
{
    Object* object = FindObject(component);
    if (!object || !FindObject(list))
        return 0;
    if (object->list == list)
        return 1;
    Unlink(component);
    FindObject(component)->list = list;
    FindObject(list)->items.push_back(component);
    return 1;
}

EXPORT int VCL_AddCollectionNotifier(CollectionNotify code, void* data)
{
    int handle = NewHandle();
    g_notifiers[handle] = Notifier{ code, data };
    return handle;
}

EXPORT void VCL_RemoveCollectionNotifier(int handle)
{
    if (g_notifiers.erase(handle))
        FreeHandle(handle);
}

}
