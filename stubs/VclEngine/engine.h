// Shared declarations of the native engine stand-in (see engine.cpp).
#pragma once
#include <cstdint>
#include <map>
#include <string>
#include <vector>

#define EXPORT __attribute__((visibility("default")))

// objects.cpp: one table of handles for everything the engine gives out (objects, string lists,
// AnsiStrings; later files add their own kinds). A freed number is given out again.
int NewHandle();
void FreeHandle(int handle);

// A value of an object's property bag. Integer and cardinal share `i`, as does an object handle.
struct Value
{
    enum Kind : char { Integer = 'i', Double = 'd', String = 's', Object = 'o', Method = 'm' };
    Kind kind = Integer;
    int64_t i = 0;
    double d = 0;
    std::string s;
    void* code = nullptr;   // method: the function and its data
    void* data = nullptr;
};

struct Object
{
    std::string className;
    int root = 0;           // the root owner (0: none)
    int owner = 0;          // the object this one is a sub-object of (0: none)
    int design = 0;
    int loading = 0;
    std::map<std::string, Value> props;     // the name is the string property "Name"
    std::vector<std::string> strings;       // an object's string list
    std::vector<std::pair<double, double>> pairs;   // subobjects.cpp: a list sub-object's items
    std::string data;                       // an image's file bytes, a bitmap's pixels
    int list = 0;                           // the collection or component list holding it
    std::vector<int> items;                 // a collection's items, in order
    bool control = false;                   // made by VCL_NewControlSize
};

Object* FindObject(int handle);
const std::map<int, Object>& Objects();   // every object, in handle order
int NewObject(const std::string& className, int root, int owner);
bool DeleteObject(int handle);   // with the sub-objects it owns
// The object held in property `name` of `handle`; an unset one is made as an owned sub-object.
int ObjectProperty(int handle, const std::string& name);
// The object a dotted path ("Font.Color") ends in, and the last part of the path.
int ResolvePath(int handle, const char* path, std::string& last);
// The property at a dotted path; made (as an integer 0) when `make` is set.
Value* FindProperty(int handle, const char* path, bool make);

// strings.cpp: AnsiStrings (text handed to managed code, destroyed by it).
int NewAnsiString(const std::string& text);
const char* AnsiText(int handle);   // nullptr for no AnsiString

// events.cpp: the event (method property) `name` of an object, if one is set with a function.
Value* FindEvent(int handle, const char* name);
// collections.cpp: an object leaves its list (with a remove notice) before it is deleted; a
// numeric name ("2") is an item of a collection; MoveItem puts an item at another index;
// AddItem makes an item at the end with no notice.
void LeaveList(int handle);
int AddItem(int collection);
int ListItem(int handle, const std::string& name);
bool MoveItem(int item, int index);
// pins.cpp, pinlists.cpp: an object's pins (the pin of a name, made on first use; 0 for no
// object), deleted with it; an integer property set may be a pin list's count.
int FindPin(int owner, const char* name);
void DeletePin(int pin);
void PinsDeleted(int owner);
void ForgetPinList(int list);
void IntegerPropertySet(int handle, const char* path);
