// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: the handle table and the objects.
//  - Handles: one table of small positive numbers for everything the engine gives out; the
//    lowest free number is given out, so a freed number comes back.
//  - Objects: any class name; a root owner (a root owner is an object made with no root), a
//    design flag, a loading count, a typed property bag and a string list. The object's name is
//    its string property "Name" (VCL_SetComponentName writes it). VCL_NewComponent's "made in
//    a form's init section" flag changes nothing here.
//  - Dotted paths: "Font.Color" is property Color of the object held in property Font. Knowing
//    no classes, the stand-in makes an object property that was never set, on first use, as an
//    empty sub-object (class name = property name) owned by the object; deleting an object
//    deletes what it owns and drops every property that held it.
//  - Binary image: the property bag (without method properties, which are addresses in this
//    process), owned sub-objects nested, the string list and a collection's items, nested in
//    order. Written back over an object, it sets what it holds (item n over the object's item n,
//    made when missing) and keeps the rest.
//  - A numeric name in a path ("Items.2") is an item of a collection, and writing an item's
//    "Index" moves it there (collections.cpp).
#include "engine.h"
#include <cctype>
#include <cstdlib>
#include <cstring>
#include <set>

static std::set<int> g_handles;
static std::map<int, Object> g_objects;

int NewHandle()
{
    int handle = 1;
    while (g_handles.count(handle))
        handle++;
    g_handles.insert(handle);
    return handle;
}

void FreeHandle(int handle)
{
    g_handles.erase(handle);
}

Object* FindObject(int handle)
{
    auto it = g_objects.find(handle);
    return it == g_objects.end() ? nullptr : &it->second;
}

const std::map<int, Object>& Objects()
{
    return g_objects;
}

int NewObject(const std::string& className, int root, int owner)
{
    int handle = NewHandle();
    Object& object = g_objects[handle];
    object.className = className;
    object.root = root;
    object.owner = owner;
    return handle;
}

bool DeleteObject(int handle)
{
    LeaveList(handle);
    if (!g_objects.erase(handle))
        return false;
    FreeHandle(handle);
    PinsDeleted(handle);
    std::vector<int> owned;
    for (auto& entry : g_objects)
    {
        Object& object = entry.second;
        if (object.owner == handle)
            owned.push_back(entry.first);
        if (object.root == handle)
            object.root = 0;
        for (auto it = object.props.begin(); it != object.props.end();)
            it = it->second.kind == Value::Object && it->second.i == handle ? object.props.erase(it) : ++it;
    }
    for (int sub : owned)
        DeleteObject(sub);
    return true;
}

int ObjectProperty(int handle, const std::string& name)
{
    Object* object = FindObject(handle);
    if (!object || name.empty())
        return 0;
    if (isdigit((unsigned char)name[0]))
        return ListItem(handle, name);
    auto it = object->props.find(name);
    if (it != object->props.end())
        return it->second.kind == Value::Object ? (int)it->second.i : 0;
    int sub = NewObject(name, object->root, handle);
    Value& value = FindObject(handle)->props[name];
    value.kind = Value::Object;
    value.i = sub;
    return sub;
}

int ResolvePath(int handle, const char* path, std::string& last)
{
    std::string text = path ? path : "";
    size_t start = 0, dot;
    while (handle && (dot = text.find('.', start)) != std::string::npos)
    {
        handle = ObjectProperty(handle, text.substr(start, dot - start));
        start = dot + 1;
    }
    last = text.substr(start);
    return FindObject(handle) ? handle : 0;
}

Value* FindProperty(int handle, const char* path, bool make)
{
    std::string last;
    Object* object = FindObject(ResolvePath(handle, path, last));
    if (!object || last.empty())
        return nullptr;
    auto it = object->props.find(last);
    if (it != object->props.end())
        return &it->second;
    return make ? &object->props[last] : nullptr;
}

// Writes a new value at a path; 0 when the path ends in no object.
static int SetValue(int handle, const char* path, const Value& value)
{
    Value* target = FindProperty(handle, path, true);
    if (!target)
        return 0;
    *target = value;
    return 1;
}

static bool GetNumber(int handle, const char* path, int64_t* i)
{
    Value* value = FindProperty(handle, path, false);
    if (!value || (value->kind != Value::Integer && value->kind != Value::Double))
        return false;
    *i = value->kind == Value::Double ? (int64_t)value->d : value->i;
    return true;
}

// The binary image.
struct Writer
{
    std::string out;
    void Put(const void* data, size_t size) { out.append((const char*)data, size); }
    void Text(const std::string& text) { uint32_t size = text.size(); Put(&size, 4); out += text; }
};

struct Reader
{
    const char* p;
    const char* end;
    bool ok = true;
    void Take(void* data, size_t size)
    {
        ok = ok && (size_t)(end - p) >= size;
        if (ok) { memcpy(data, p, size); p += size; }
    }
    uint32_t Count() { uint32_t n = 0; Take(&n, 4); return n; }
    std::string Text()
    {
        uint32_t size = Count();
        ok = ok && (size_t)(end - p) >= size;
        std::string text = ok ? std::string(p, size) : std::string();
        if (ok) p += size;
        return text;
    }
};

static void WriteObject(Writer& w, int handle)
{
    Object& object = *FindObject(handle);
    uint32_t count = 0;
    for (auto& entry : object.props)
        count += entry.second.kind != Value::Method;
    w.Put(&count, 4);
    for (auto& entry : object.props)
    {
        const Value& value = entry.second;
        if (value.kind == Value::Method)
            continue;
        Object* sub = value.kind == Value::Object ? FindObject((int)value.i) : nullptr;
        char kind = sub && sub->owner == handle ? 'O' : (char)value.kind;
        w.Text(entry.first);
        w.Put(&kind, 1);
        if (kind == 'O')
            WriteObject(w, (int)value.i);
        else if (kind == Value::String)
            w.Text(value.s);
        else if (kind == Value::Double)
            w.Put(&value.d, 8);
        else
            w.Put(&value.i, 8);
    }
    count = object.strings.size();
    w.Put(&count, 4);
    for (auto& text : object.strings)
        w.Text(text);
    std::vector<int> items;   // a collection's own items (not a component list's components)
    for (int item : object.items)
        if (FindObject(item)->owner == handle)
            items.push_back(item);
    count = items.size();
    w.Put(&count, 4);
    for (int item : items)
        WriteObject(w, item);
}

static bool ReadObject(Reader& r, int handle)
{
    uint32_t count = r.Count();
    for (uint32_t n = 0; n < count && r.ok; n++)
    {
        std::string name = r.Text();
        char kind = 0;
        r.Take(&kind, 1);
        if (kind == 'O')
        {
            int sub = ObjectProperty(handle, name);
            if (!FindObject(sub) || FindObject(sub)->owner != handle)
            {
                sub = NewObject(name, FindObject(handle)->root, handle);
                FindObject(handle)->props[name].kind = Value::Object;
                FindObject(handle)->props[name].i = sub;
            }
            if (!ReadObject(r, sub))
                return false;
            continue;
        }
        Value value;
        value.kind = (Value::Kind)kind;
        if (kind == Value::String)
            value.s = r.Text();
        else if (kind == Value::Double)
            r.Take(&value.d, 8);
        else if (kind == Value::Integer || kind == Value::Object)
            r.Take(&value.i, 8);
        else
            return false;
        if (r.ok)
            FindObject(handle)->props[name] = value;
    }
    std::vector<std::string> strings(r.ok ? r.Count() : 0);
    for (auto& text : strings)
        text = r.Text();
    if (r.ok)
        FindObject(handle)->strings = strings;
    uint32_t items = r.ok ? r.Count() : 0;
    for (uint32_t n = 0; n < items && r.ok; n++)
    {
        int item = ListItem(handle, std::to_string(n));
        if (!ReadObject(r, item ? item : AddItem(handle)))
            return false;
    }
    return r.ok;
}

static const char g_imageTag[4] = { 'V', 'C', 'L', 'B' };

extern "C" {

EXPORT int VCL_NewComponent(const char* className, int root, int design, bool formInitSection)
{
    (void)formInitSection;
    int handle = NewObject(className ? className : "", FindObject(root) ? root : 0, 0);
    FindObject(handle)->design = design;
    return handle;
}

EXPORT int VCL_Delete(int handle)
{
    return DeleteObject(handle);
}

EXPORT int VCL_GetRootOwnerHandle(int handle)
{
    Object* object = FindObject(handle);
    return object ? object->root : 0;
}

EXPORT int VCL_SetComponentName(int handle, const char* name)
{
    Object* object = FindObject(handle);
    if (!object)
        return 0;
    Value& value = object->props["Name"];
    value = Value();
    value.kind = Value::String;
    value.s = name ? name : "";
    return 1;
}

EXPORT int VCL_BeginLoading(int handle)
{
    Object* object = FindObject(handle);
    if (!object)
        return 0;
    object->loading++;
    return 1;
}

EXPORT int VCL_EndLoading(int handle, int design)
{
    Object* object = FindObject(handle);
    if (!object)
        return 0;
    if (object->loading > 0)
        object->loading--;
    object->design = design;
    return 1;
}

EXPORT int VCL_SetIntegerProperty(int handle, const char* name, int number)
{
    if (name && !strcmp(name, "Index") && MoveItem(handle, number))
        return 1;
    Value value;
    value.i = number;
    int done = SetValue(handle, name, value);
    if (done)
        IntegerPropertySet(handle, name);
    return done;
}

EXPORT int VCL_SetCardinalProperty(int handle, const char* name, uint32_t number)
{
    Value value;
    value.i = number;
    return SetValue(handle, name, value);
}

EXPORT int VCL_SetDoubleProperty(int handle, const char* name, double number)
{
    Value value;
    value.kind = Value::Double;
    value.d = number;
    return SetValue(handle, name, value);
}

EXPORT int VCL_SetStringProperty(int handle, const char* name, const char* text)
{
    Value value;
    value.kind = Value::String;
    value.s = text ? text : "";
    return SetValue(handle, name, value);
}

EXPORT int VCL_SetObjectProperty(int handle, const char* name, int other)
{
    Value value;
    value.kind = Value::Object;
    value.i = other;
    return SetValue(handle, name, value);
}

EXPORT int VCL_SetMethodPropertyAndType(int handle, const char* name, void* code, void* data, int index)
{
    Value value;
    value.kind = Value::Method;
    value.code = code;
    value.data = data;
    value.i = index;
    return SetValue(handle, name, value);
}

EXPORT int VCL_SetMethodProperty(int handle, const char* name, void* code, void* data)
{
    return VCL_SetMethodPropertyAndType(handle, name, code, data, 0);
}

EXPORT int VCL_GetIntegerProperty(int handle, const char* name, int* number)
{
    int64_t i;
    if (!GetNumber(handle, name, &i))
        return 0;
    *number = (int)i;
    return 1;
}

EXPORT int VCL_GetCardinalProperty(int handle, const char* name, uint32_t* number)
{
    int64_t i;
    if (!GetNumber(handle, name, &i))
        return 0;
    *number = (uint32_t)i;
    return 1;
}

// The text comes back in an AnsiString: its handle goes to *text, which the caller destroys.
EXPORT const char* VCL_GetStringProperty(int handle, const char* name, int* text)
{
    Value* value = FindProperty(handle, name, false);
    *text = value && value->kind == Value::String ? NewAnsiString(value->s) : 0;
    return AnsiText(*text);
}

EXPORT int VCL_GetObjectProperty(int handle, const char* name, int* other)
{
    std::string last;
    *other = ObjectProperty(ResolvePath(handle, name, last), last);
    return *other != 0;
}

EXPORT int VCL_GetBinaryData(int handle, void** data, int* size)
{
    *data = nullptr;
    *size = 0;
    if (!FindObject(handle))
        return 0;
    Writer w;
    w.Put(g_imageTag, 4);
    WriteObject(w, handle);
    *data = malloc(w.out.size());
    memcpy(*data, w.out.data(), w.out.size());
    *size = (int)w.out.size();
    return 1;
}

EXPORT void VCL_ReleaseBinaryData(void* data)
{
    free(data);
}

EXPORT int VCL_SetBinaryData(int handle, void* data, int size)
{
    if (!FindObject(handle) || !data || size < 4 || memcmp(data, g_imageTag, 4) != 0)
        return 0;
    Reader r{ (const char*)data + 4, (const char*)data + size };
    return ReadObject(r, handle);
}

EXPORT void VCL_AssignToObject(int source, int target)
{
    void* data;
    int size;
    if (VCL_GetBinaryData(source, &data, &size))
        VCL_SetBinaryData(target, data, size);
    VCL_ReleaseBinaryData(data);
}

}
