// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: pins, their connections and the state dispatchers.
//  - A pin is addressed by its object's handle and its name; knowing no classes, the stand-in
//    has every name as a pin of every object (made on first use, with a handle from the handle
//    table) and knows no pin kinds: any two pins of live objects can connect, except a pin to
//    itself or two pins already connected. A connection is kept on both pins, in order; a pin
//    connected after another is placed right after it and remembers it ("after" pin).
//  - Disconnecting a pin drops all its connections and its dispatcher memberships.
//  - State dispatchers: an ordered list; each has a name ("State<handle>" when made) and its
//    member pins in order (with the pin each was placed after). Connecting two pins by state
//    makes a new dispatcher of the two; a dispatcher left with no pins is deleted.
//  - Notices: a pin deleted with its object (or with a pin list's shrinking) is reported to the
//    pin notifiers; a dispatcher made or deleted to the dispatcher notifiers.
#include "engine.h"
#include <algorithm>

typedef void (*PinNotify)(int action, int owner, const char* name, int pin, void* data);
typedef void (*DispatcherNotify)(int action, int dispatcher, void* data);
enum { NotifyCreate, NotifyDelete };

struct Pin
{
    int owner;
    std::string name;
    std::vector<int> links, after;
};

struct Dispatcher
{
    std::string name;
    std::vector<int> pins, after;
};

static std::map<int, Pin> g_pins;
static std::vector<int> g_order;                  // the dispatchers, in order
static std::map<int, Dispatcher> g_dispatchers;
static std::map<int, std::pair<void*, void*>> g_pinNotifiers, g_dispatcherNotifiers;

int FindPin(int owner, const char* name)
{
    if (!FindObject(owner) || !name)
        return 0;
    for (auto& entry : g_pins)
        if (entry.second.owner == owner && entry.second.name == name)
            return entry.first;
    int handle = NewHandle();
    g_pins[handle] = Pin{ owner, name };
    return handle;
}

static int IndexOf(const std::vector<int>& list, int item)
{
    auto it = std::find(list.begin(), list.end(), item);
    return it == list.end() ? -1 : (int)(it - list.begin());
}

// Takes `item` (and its after entry) out of a list, and clears the after entries naming it.
static void Remove(std::vector<int>& list, std::vector<int>& after, int item)
{
    int index = IndexOf(list, item);
    if (index >= 0)
    {
        list.erase(list.begin() + index);
        after.erase(after.begin() + index);
    }
    std::replace(after.begin(), after.end(), item, 0);
}

// Puts `item` right after `afterItem` (at the end when it is 0).
static void Insert(std::vector<int>& list, std::vector<int>& after, int item, int afterItem)
{
    int index = afterItem ? IndexOf(list, afterItem) + 1 : (int)list.size();
    list.insert(list.begin() + index, item);
    after.insert(after.begin() + index, afterItem);
}

static void NotifyDispatcher(int action, int handle)
{
    auto notifiers = g_dispatcherNotifiers;
    for (auto& entry : notifiers)
        ((DispatcherNotify)entry.second.first)(action, handle, entry.second.second);
}

static void DropDispatcher(int handle)
{
    g_dispatchers.erase(handle);
    g_order.erase(std::find(g_order.begin(), g_order.end(), handle));
    FreeHandle(handle);
    NotifyDispatcher(NotifyDelete, handle);
}

static int DisconnectPin(int pin)
{
    int dropped = 0;
    Pin& record = g_pins[pin];
    for (int other : record.links)
        Remove(g_pins[other].links, g_pins[other].after, pin);
    dropped += record.links.size();
    record.links.clear();
    record.after.clear();
    for (int dispatcher : std::vector<int>(g_order))
    {
        Dispatcher& state = g_dispatchers[dispatcher];
        if (IndexOf(state.pins, pin) < 0)
            continue;
        dropped++;
        Remove(state.pins, state.after, pin);
        if (state.pins.empty())
            DropDispatcher(dispatcher);
    }
    return dropped;
}

void DeletePin(int pin)
{
    DisconnectPin(pin);
    Pin record = g_pins[pin];
    g_pins.erase(pin);
    FreeHandle(pin);
    auto notifiers = g_pinNotifiers;
    for (auto& entry : notifiers)
        ((PinNotify)entry.second.first)(NotifyDelete, record.owner, record.name.c_str(), pin, entry.second.second);
}

void PinsDeleted(int owner)
{
    ForgetPinList(owner);
    std::vector<int> pins;
    for (auto& entry : g_pins)
        if (entry.second.owner == owner)
            pins.push_back(entry.first);
    for (int pin : pins)
        DeletePin(pin);
}

static bool CanConnect(int a, int b)
{
    return a && b && a != b && IndexOf(g_pins[a].links, b) < 0;
}

static bool CanConnectAfter(int a, int b, int after)
{
    return CanConnect(a, b) && after && IndexOf(g_pins[a].links, after) >= 0;
}

static bool IsMember(int dispatcher, int pin)
{
    auto it = g_dispatchers.find(dispatcher);
    return it != g_dispatchers.end() && IndexOf(it->second.pins, pin) >= 0;
}

static bool CanJoin(int pin, int dispatcher, int after)
{
    return pin && g_dispatchers.count(dispatcher) && !IsMember(dispatcher, pin) && (!after || IsMember(dispatcher, after));
}

static int Join(int pin, int dispatcher, int after)
{
    if (!CanJoin(pin, dispatcher, after))
        return 0;
    Insert(g_dispatchers[dispatcher].pins, g_dispatchers[dispatcher].after, pin, after);
    return 1;
}

static bool ShareDispatcher(int a, int b)
{
    for (int dispatcher : g_order)
        if (IsMember(dispatcher, a) && IsMember(dispatcher, b))
            return true;
    return false;
}

// A new dispatcher of the two pins; the second placed after the first when `after` is it.
static int ConnectByState(int a, int b, int after)
{
    if (!a || !b || a == b || ShareDispatcher(a, b))
        return 0;
    int handle = NewHandle();
    g_order.push_back(handle);
    g_dispatchers[handle].name = "State" + std::to_string(handle);
    Join(a, handle, 0);
    Join(b, handle, after == a ? a : 0);
    NotifyDispatcher(NotifyCreate, handle);
    return 1;
}

static std::vector<int> PinDispatchers(int pin)
{
    std::vector<int> list;
    for (int dispatcher : g_order)
        if (IsMember(dispatcher, pin))
            list.push_back(dispatcher);
    return list;
}

static int At(const std::vector<int>& list, int index)
{
    return index >= 0 && index < (int)list.size() ? list[index] : 0;
}

extern "C" {

EXPORT int GetNamedPin(int owner, const char* name)
{
    return FindPin(owner, name);
}

EXPORT int VCL_CanConnectToPin(int h1, const char* n1, int h2, const char* n2)
{
    return CanConnect(FindPin(h1, n1), FindPin(h2, n2));
}

EXPORT int VCL_CanConnectAfterPin(int h1, const char* n1, int h2, const char* n2, int h3, const char* n3)
{
    return CanConnectAfter(FindPin(h1, n1), FindPin(h2, n2), FindPin(h3, n3));
}

EXPORT int VCL_ConnectPins(int h1, const char* n1, int h2, const char* n2)
{
    int a = FindPin(h1, n1), b = FindPin(h2, n2);
    if (!CanConnect(a, b))
        return 0;
    Insert(g_pins[a].links, g_pins[a].after, b, 0);
    Insert(g_pins[b].links, g_pins[b].after, a, 0);
    return 1;
}

EXPORT int VCL_ConnectAfterPins(int h1, const char* n1, int h2, const char* n2, int h3, const char* n3)
{
    int a = FindPin(h1, n1), b = FindPin(h2, n2), after = FindPin(h3, n3);
    if (!CanConnectAfter(a, b, after))
        return 0;
    Insert(g_pins[a].links, g_pins[a].after, b, after);
    Insert(g_pins[b].links, g_pins[b].after, a, 0);
    return 1;
}

EXPORT int VCL_DisconnectPin(int h, const char* n)
{
    int pin = FindPin(h, n);
    return pin && DisconnectPin(pin) > 0;
}

EXPORT int VCL_IsConnectedToPin(int h1, const char* n1, int h2, const char* n2)
{
    int a = FindPin(h1, n1), b = FindPin(h2, n2);
    return a && b && IndexOf(g_pins[a].links, b) >= 0;
}

EXPORT int VCL_IsConnectedPin(int h, const char* n)
{
    int pin = FindPin(h, n);
    return pin && !g_pins[pin].links.empty();
}

EXPORT int VCL_GetConnectedPinCount(int h, const char* n)
{
    int pin = FindPin(h, n);
    return pin ? (int)g_pins[pin].links.size() : 0;
}

EXPORT int VCL_GetConnectedPin(int h, const char* n, int index)
{
    int pin = FindPin(h, n);
    return pin ? At(g_pins[pin].links, index) : 0;
}

EXPORT int VCL_GetConnectedAfterPin(int h, const char* n, int index)
{
    int pin = FindPin(h, n);
    return pin ? At(g_pins[pin].after, index) : 0;
}

EXPORT int VCL_ConnectPinsByState(int h1, const char* n1, int h2, const char* n2)
{
    return ConnectByState(FindPin(h1, n1), FindPin(h2, n2), 0);
}

// The second pin joins the first one's newest dispatcher that holds `after`, right after it;
// when `after` is the first pin itself, the two make a new dispatcher in that order.
EXPORT int VCL_ConnectPinsByStateAfter(int h1, const char* n1, int h2, const char* n2, int h3, const char* n3)
{
    int a = FindPin(h1, n1), b = FindPin(h2, n2), after = FindPin(h3, n3);
    if (after && after == a)
        return ConnectByState(a, b, a);
    std::vector<int> list = PinDispatchers(a);
    for (auto it = list.rbegin(); it != list.rend(); ++it)
        if (IsMember(*it, after))
            return !ShareDispatcher(a, b) && Join(b, *it, after);
    return 0;
}

EXPORT int VCL_ConnectToState(int h, const char* n, int dispatcher)
{
    return Join(FindPin(h, n), dispatcher, 0);
}

EXPORT int VCL_ConnectToStateAfterPin(int h, const char* n, int dispatcher, int h2, const char* n2)
{
    return Join(FindPin(h, n), dispatcher, FindPin(h2, n2));
}

EXPORT int VCL_CanConnectToState(int h, const char* n, int dispatcher)
{
    return CanJoin(FindPin(h, n), dispatcher, 0);
}

EXPORT int VCL_IsConnectedToState(int h, const char* n, int dispatcher)
{
    return IsMember(dispatcher, FindPin(h, n));
}

EXPORT int VCL_IsStateConnectedPin(int h, const char* n)
{
    return !PinDispatchers(FindPin(h, n)).empty();
}

EXPORT int VCL_IsConnectedToPinByState(int h1, const char* n1, int h2, const char* n2)
{
    int a = FindPin(h1, n1), b = FindPin(h2, n2);
    return a && b && ShareDispatcher(a, b);
}

EXPORT int VCL_GetConnectedDispatcherCount(int h, const char* n)
{
    return (int)PinDispatchers(FindPin(h, n)).size();
}

EXPORT int VCL_GetConnectedDispatcher(int h, const char* n, int index)
{
    return At(PinDispatchers(FindPin(h, n)), index);
}

EXPORT int VCL_GetDispatcherCount()
{
    return (int)g_order.size();
}

EXPORT int VCL_GetDispatcher(int index)
{
    return At(g_order, index);
}

EXPORT int VCL_GetDispatcherName(int dispatcher)
{
    auto it = g_dispatchers.find(dispatcher);
    return it == g_dispatchers.end() ? 0 : NewAnsiString(it->second.name);
}

EXPORT int VCL_SetDispatcherName(int dispatcher, const char* name)
{
    auto it = g_dispatchers.find(dispatcher);
    if (it == g_dispatchers.end())
        return 0;
    it->second.name = name ? name : "";
    return 1;
}

EXPORT int VCL_GetDispatcherPinCount(int dispatcher)
{
    auto it = g_dispatchers.find(dispatcher);
    return it == g_dispatchers.end() ? 0 : (int)it->second.pins.size();
}

EXPORT int VCL_GetDispatcherPin(int dispatcher, int index)
{
    auto it = g_dispatchers.find(dispatcher);
    return it == g_dispatchers.end() ? 0 : At(it->second.pins, index);
}

EXPORT int VCL_GetDispatcherAfterPin(int dispatcher, int index)
{
    auto it = g_dispatchers.find(dispatcher);
    return it == g_dispatchers.end() ? 0 : At(it->second.after, index);
}

EXPORT int VCL_AddPinNotifier(void* code, void* data)
{
    int handle = NewHandle();
    g_pinNotifiers[handle] = { code, data };
    return handle;
}

EXPORT void VCL_RemovePinNotifier(int handle)
{
    if (g_pinNotifiers.erase(handle))
        FreeHandle(handle);
}

EXPORT int VCL_AddDispatcherNotifier(void* code, void* data)
{
    int handle = NewHandle();
    g_dispatcherNotifiers[handle] = { code, data };
    return handle;
}

EXPORT void VCL_RemoveDispatcherNotifier(int handle)
{
    if (g_dispatcherNotifiers.erase(handle))
        FreeHandle(handle);
}

}
