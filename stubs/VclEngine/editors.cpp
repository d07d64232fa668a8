// Stand-in for the native component engine (see engine.cpp), written from the managed callers.
// This file: property editors, component editors, designer notices and the application handle.
// Knowing no classes, the stand-in computes every editor from what the object holds:
//  - Property editors: an object has one for each property it holds (a dotted path); none for
//    a property it does not hold or for no object. One editor per object and path is kept for
//    the session (the managed proxies release nothing). Its value text is the property's value
//    as text; an object property shows the name of the object it holds, and an unnamed one
//    (an owned sub-object such as "Font") has no text, the single character "\a". Text is set
//    back by the same rule (an object property takes the object of that name under the same
//    root), and a set reports the object modified.
//  - Attributes (1 value list, 2 dialog): an object property held by reference has a value list,
//    the names of the named objects under the same root (in handle order); an owned sub-object
//    has a dialog, whose edit shows nothing here: it reports the object modified and succeeds.
//  - Component editors: any object has one, with one verb per collection or pin list it holds
//    (an owned sub-object with collection items or a pin list's integer property Count; in
//    property name order, the verb's text is the property name); executing a verb asks the
//    designer to edit that property, and Edit executes the first verb (false with none).
//  - Designer notices go to every notifier registered with VCL_AddDesignerNotifier, with the
//    object, the property's owner and the property name.
//  - The application handle is only kept: VCL_GetApplicationHandle gives back what was set.
#include "engine.h"
#include <cstdlib>
#include <cstdio>

enum { dnModify, dnEditProperty };
typedef void (*DesignerNotifyProc)(int action, int instance, int propertyOwner, const char* text, void* data);

struct Editor
{
    int object;
    std::string path;   // empty: the object's component editor
};

static std::map<int, Editor> g_editors;
static std::map<std::pair<int, std::string>, int> g_editorOf;
static std::map<int, std::pair<DesignerNotifyProc, void*>> g_notifiers;
static void* g_applicationHandle;

static int EditorFor(int object, const std::string& path)
{
    int& handle = g_editorOf[{ object, path }];
    if (!handle)
    {
        handle = NewHandle();
        g_editors[handle] = { object, path };
    }
    return handle;
}

// The editor's property (nullptr for none, or when its object has gone).
static Value* EditorValue(int editor, int* owner)
{
    auto it = g_editors.find(editor);
    std::string last;
    if (it == g_editors.end() || it->second.path.empty())
        return nullptr;
    *owner = ResolvePath(it->second.object, it->second.path.c_str(), last);
    return FindProperty(it->second.object, it->second.path.c_str(), false);
}

static bool Owned(const Value& value, int owner)
{
    Object* held = value.kind == Value::Object ? FindObject((int)value.i) : nullptr;
    return held && held->owner == owner;
}

static void Notify(int action, int instance, int owner, const std::string& text)
{
    std::vector<int> notifiers;   // one removed while others are told is skipped
    for (auto& entry : g_notifiers)
        notifiers.push_back(entry.first);
    for (int handle : notifiers)
        if (g_notifiers.count(handle))
            g_notifiers[handle].first(action, instance, owner, text.c_str(), g_notifiers[handle].second);
}

// The named objects under an object's root.
static std::vector<std::pair<int, std::string>> Names(int handle)
{
    std::vector<std::pair<int, std::string>> names;
    Object* object = FindObject(handle);
    for (auto& entry : Objects())
    {
        auto name = entry.second.props.find("Name");
        if (object && entry.second.root == object->root && name != entry.second.props.end() && name->second.kind == Value::String)
            names.push_back({ entry.first, name->second.s });
    }
    return names;
}

static std::vector<std::string> Verbs(int handle)
{
    std::vector<std::string> verbs;
    Object* object = FindObject(handle);
    if (object)
        for (auto& entry : object->props)
            if (Owned(entry.second, handle) && (!FindObject((int)entry.second.i)->items.empty() || FindProperty((int)entry.second.i, "Count", false)))
                verbs.push_back(entry.first);
    return verbs;
}

extern "C" {

EXPORT int VCL_AddDesignerNotifier(DesignerNotifyProc callback, void* data)
{
    int handle = NewHandle();
    g_notifiers[handle] = { callback, data };
    return handle;
}

EXPORT void VCL_RemoveDesignerNotifier(int handle)
{
    if (g_notifiers.erase(handle))
        FreeHandle(handle);
}

EXPORT void* VCL_GetApplicationHandle()
{
    return g_applicationHandle;
}

EXPORT void VCL_SetApplicationHandle(void* handle)
{
    g_applicationHandle = handle;
}

EXPORT int VCL_GetPropertyEditor(int handle, const char* path)
{
    return path && FindProperty(handle, path, false) ? EditorFor(handle, path) : 0;
}

EXPORT int VCL_GetPropertyEditorAttributes(int editor)
{
    int owner;
    Value* value = EditorValue(editor, &owner);
    if (!value || value->kind != Value::Object)
        return 0;
    return Owned(*value, owner) ? 2 : 1;
}

// The texts come back as AnsiStrings, destroyed by the caller.
EXPORT int VCL_GetPropertyEditorValueString(int editor)
{
    int owner;
    Value* value = EditorValue(editor, &owner);
    char number[32];
    if (!value || value->kind == Value::Method)
        return NewAnsiString("\a");
    if (value->kind == Value::String)
        return NewAnsiString(value->s);
    if (value->kind == Value::Double)
        return snprintf(number, sizeof number, "%.15g", value->d), NewAnsiString(number);
    if (value->kind == Value::Integer)
        return NewAnsiString(std::to_string(value->i));
    Value* name = FindProperty((int)value->i, "Name", false);
    if (name && name->kind == Value::String)
        return NewAnsiString(name->s);
    return NewAnsiString(FindObject((int)value->i) ? "\a" : "");
}

EXPORT void VCL_SetPropertyEditorValueString(int editor, const char* text)
{
    int owner;
    Value* value = EditorValue(editor, &owner);
    std::string s = text ? text : "";
    if (!value || value->kind == Value::Method || (value->kind == Value::Object && Owned(*value, owner)))
        return;
    if (value->kind == Value::String)
        value->s = s;
    else if (value->kind == Value::Double)
        value->d = strtod(s.c_str(), nullptr);
    else if (value->kind == Value::Integer)
        value->i = strtoll(s.c_str(), nullptr, 10);
    else
    {
        value->i = 0;
        for (auto& name : Names(owner))
            if (name.second == s)
                value->i = name.first;
    }
    Editor& e = g_editors[editor];
    Notify(dnModify, e.object, owner, e.path);
}

EXPORT int VCL_GetPropertyEditorValuesCount(int editor)
{
    int owner;
    return VCL_GetPropertyEditorAttributes(editor) == 1 && EditorValue(editor, &owner) ? (int)Names(owner).size() : 0;
}

EXPORT int VCL_GetPropertyEditorValueItem(int editor, int index)
{
    int owner;
    if (VCL_GetPropertyEditorAttributes(editor) != 1 || !EditorValue(editor, &owner))
        return 0;
    auto names = Names(owner);
    return index >= 0 && index < (int)names.size() ? NewAnsiString(names[index].second) : 0;
}

EXPORT int VCL_PropertyEditorEdit(int editor)
{
    int owner;
    if (VCL_GetPropertyEditorAttributes(editor) != 2 || !EditorValue(editor, &owner))
        return 0;
    Editor& e = g_editors[editor];
    Notify(dnModify, e.object, owner, e.path);
    return 1;
}

EXPORT int VCL_GetComponentEditor(int handle)
{
    return FindObject(handle) ? EditorFor(handle, "") : 0;
}

static int EditorObject(int editor)
{
    auto it = g_editors.find(editor);
    return it != g_editors.end() && it->second.path.empty() ? it->second.object : 0;
}

EXPORT int VCL_ComponetEditorGetVerbCount(int editor)
{
    return (int)Verbs(EditorObject(editor)).size();
}

EXPORT int VCL_ComponetEditorGetVerb(int editor, int index)
{
    auto verbs = Verbs(EditorObject(editor));
    return index >= 0 && index < (int)verbs.size() ? NewAnsiString(verbs[index]) : 0;
}

EXPORT void VCL_ComponetEditorExecuteVerb(int editor, int index)
{
    int object = EditorObject(editor);
    auto verbs = Verbs(object);
    if (index >= 0 && index < (int)verbs.size())
        Notify(dnEditProperty, object, object, verbs[index]);
}

EXPORT int VCL_ComponetEditorEdit(int editor)
{
    if (Verbs(EditorObject(editor)).empty())
        return 0;
    VCL_ComponetEditorExecuteVerb(editor, 0);
    return 1;
}

}
