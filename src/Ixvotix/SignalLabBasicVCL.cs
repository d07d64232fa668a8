/*
 * Connects a native component library to managed code in two ways. The Register methods tell
 * Vcl.Native.Access which managed type name goes with each native class name. The paired
 * Get…Function methods look up a function by name and fall back through a fixed chain of parent
 * lookups until one returns a nonzero address or the chain ends with 0. The callback methods keep
 * a managed handler object alive behind a native callback record: Assign stores a GCHandle as a
 * 32-bit int in the record's first four bytes, Invoke reads it back to call the handler's
 * Delegate, and Destroy or Free releases it. Five handler families (filter, int, real, real
 * matrix, generator) repeat this Assign/Get/Free/Invoke/Destroy pattern, and each slot must be
 * assigned before any Invoke and freed exactly once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Vcl;

namespace Ixvotix
{
namespace SignalLab
{
namespace Native
{
namespace SLBasicGenericFilter
{
/// <summary>
/// Callback record as seen from managed code. It declares no fields, so only its address matters
/// here; the methods below read and write its first four bytes as the slot that holds a GCHandle
/// value.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_EventHandler_
{
}
/// <summary>
/// Start-notification counterpart of the record above. It is handled the same way, but its handlers
/// receive an int and a double instead of a single int.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_StartNotify_
{
}
}
namespace Call
{
namespace TSLBasicGenericInt
{
/// <summary>
/// Registration record with a fixed unmanaged size set by the Size attribute and no managed fields.
/// The matching Register method only passes its pointer through, so its bytes stay opaque on this
/// side.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=12)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace SLBasicGenericInt
{
/// <summary>
/// Same field-less callback layout for the int family; its first four bytes hold the handle used by
/// the Int… callback methods.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_EventHandler_
{
}
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_StartNotify_
{
}
}
namespace Call
{
namespace TSLBasicStartGenericInt
{
/// <summary>
/// Registration record for the start variant of the int family; like the others, it is only passed
/// through by its Register method.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=12)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLBasicGenericReal
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=12)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLBasicStartGenericReal
{
/// <summary>
/// Unlike the other registration records, this one sets no Size, so it keeps the default layout of
/// an empty sequential struct. RegisterBasicStartGenericReal still only hands its pointer back.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace SLBasicGenericReal
{
/// <summary>
/// Callback records for the real family; the Real… methods use their first four bytes as the handle
/// slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_EventHandler_
{
}
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_StartNotify_
{
}
}
namespace Call
{
namespace TSLCommonRealMatrixFilter
{
/// <summary>
/// This registration record and the ones after it differ only in their declared Size; none of them
/// declares managed fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=148)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLBasicGenericRealMatrix
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=12)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace SLBasicGenericRealMatrix
{
/// <summary>
/// The real-matrix family has only an event-handler record; it has no start-notification record.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_EventHandler_
{
}
}
namespace Call
{
namespace TSLBasicCommonFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=12)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=128)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonRealFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=168)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLFilterFrequencyResponse
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=64)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonTapsFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=148)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonComplexFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=168)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonIntegerFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=148)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonBinaryFilter
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=152)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=64)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonBufferGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=76)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonBaseRealGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=72)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonBlockGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=76)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonComplexGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=108)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonIntGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=76)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace Call
{
namespace TSLCommonRealGen
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=120)]
public struct TLPCompRegisterClass__
{
}
}
}
namespace SLCommonGen
{
/// <summary>
/// Callback records for the generator family, handled by the Gen… methods in the same way as the
/// filter records.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_EventHandler_
{
}
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
public struct _CALLBACK_StartNotify_
{
}
}
}
}
}
internal partial class Module1
{
/// <summary>
/// Tears down a filter event-handler record in two stages. First the GCHandle in its slot is freed
/// and the slot is zeroed, so the record no longer keeps the handler alive. Then, only if bit 0 of
/// flags is set, the record's own memory is released with delete. With flags 1 or 3 both stages
/// run; with 0 or 2 only the handle is released and the memory stays with its owner. The same
/// pointer is returned either way, but after a delete it must not be dereferenced.
/// </summary>
internal static unsafe void* DestroyFilterEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericFilter._CALLBACK_EventHandler_* callback, uint flags)
{
// The handle is read from inside the record, so it has to be freed before delete releases that
// memory.
FreeFilterEventHandlerRoot((pb*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes a native event to managed code. The int in the record's first four bytes is turned back
/// into the handler object, and P1 is passed on to its Delegate. The record must have been filled
/// by an AssignFilterEventHandlerRoot call and not freed since, because a freed slot holds 0.
/// </summary>
internal static unsafe void InvokeFilterEventHandler(Ixvotix.SignalLab.Native.SLBasicGenericFilter._CALLBACK_EventHandler_* callback, int P1)
{
GetFilterEventHandlerTarget((pb*)(callback)).Delegate(P1);
}
/// <summary>
/// Same two-stage teardown as DestroyFilterEventHandlerCallback, for start-notification records;
/// bit 0 of flags again decides whether delete runs after the handle is freed.
/// </summary>
internal static unsafe void* DestroyFilterStartNotifyCallback(Ixvotix.SignalLab.Native.SLBasicGenericFilter._CALLBACK_StartNotify_* callback, uint flags)
{
FreeFilterStartNotifyRoot((pc*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes the int and the double unchanged to the start-notification handler's Delegate, which is
/// found through the handle stored in the record.
/// </summary>
internal static unsafe void InvokeFilterStartNotify(Ixvotix.SignalLab.Native.SLBasicGenericFilter._CALLBACK_StartNotify_* callback, int P1, double P2)
{
GetFilterStartNotifyTarget((pc*)(callback)).Delegate(P1,
P2);
}
/// <summary>
/// Keeps target reachable while native code holds the record: GCHandle.Alloc creates a normal,
/// non-pinning handle that stops the collector from reclaiming the handler until the handle is
/// freed. The handle is written into the first four bytes of root, and root is returned. The slot
/// is overwritten without being freed, so it should be empty or already released first; otherwise
/// the earlier handle stays allocated.
/// </summary>
internal static unsafe pb* AssignFilterEventHandlerRoot(pb* root, Ixvotix.SignalLab.Native.SLBasicGenericFilter._EventHandlerBase_ target)
{
System.IntPtr handle;
// The handle's pointer value is stored as a 32-bit int; Get and Free rebuild the handle from
// exactly these four bytes.
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe pb* AssignFilterEventHandlerRoot(pb* root, pb* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeFilterEventHandlerRoot(pb* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Rebuilds the GCHandle from the stored int and casts its Target to the handler base type. The
/// handle stays allocated, so this can run on every event. The cast throws InvalidCastException if
/// the handle keeps alive an object of another type.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericFilter._EventHandlerBase_ GetFilterEventHandlerTarget(pb* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericFilter._EventHandlerBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericFilter._EventHandlerBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Start-notification form of AssignFilterEventHandlerRoot: it allocates a normal handle for target
/// and stores it in root's first four bytes, overwriting the slot without freeing it.
/// </summary>
internal static unsafe pc* AssignFilterStartNotifyRoot(pc* root, Ixvotix.SignalLab.Native.SLBasicGenericFilter._StartNotifyBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe pc* AssignFilterStartNotifyRoot(pc* root, pc* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeFilterStartNotifyRoot(pc* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Returns the start-notification handler that the stored handle keeps alive, without releasing the
/// handle.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericFilter._StartNotifyBase_ GetFilterStartNotifyTarget(pc* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericFilter._StartNotifyBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericFilter._StartNotifyBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Maps the native class name TSLBasicGenericInt to the managed type name given as the second
/// argument. The registration record is neither read nor changed, and the same pointer is returned.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicGenericInt.TLPCompRegisterClass__* RegisterBasicGenericInt(Ixvotix.SignalLab.Native.Call.TSLBasicGenericInt.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicGenericInt","Ixvotix.SignalLab.BasicGenericInt");
return registration;
}
/// <summary>
/// Asks VCL_GetFunction for the named function and treats 0 as not found. A nonzero address ends
/// the search at once; otherwise the lookup moves to the integer-filter level. If every call
/// returns 0, the path runs BasicGenericInt, CommonIntegerFilter, CommonFilter, BasicCommonFilter,
/// and the caller gets 0 after four calls.
/// </summary>
internal static unsafe int GetBasicGenericIntFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
// The first nonzero address stops the chain; the parent levels are not asked.
if (address != 0)
{
result= address;
}
else
{
result= GetCommonIntegerFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the start variant of the int family under its native class name and hands the record
/// back unchanged.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericInt.TLPCompRegisterClass__* RegisterBasicStartGenericInt(Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericInt.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicStartGenericInt","Ixvotix.SignalLab.BasicStartGenericInt");
return registration;
}
/// <summary>
/// Top of the int chain. It tries this level first, then BasicGenericInt, CommonIntegerFilter,
/// CommonFilter and BasicCommonFilter, so a name that no level finds costs five calls before 0 is
/// returned.
/// </summary>
internal static unsafe int GetBasicStartGenericIntFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetBasicGenericIntFunction(function_name);
}
return result;
}
/// <summary>
/// Int-family teardown: the handle slot is freed and zeroed first, then the record is deleted only
/// when bit 0 of flags is set; the pointer is returned in both cases.
/// </summary>
internal static unsafe void* DestroyIntEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericInt._CALLBACK_EventHandler_* callback, uint flags)
{
FreeIntEventHandlerRoot((pp*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Finds the int-family handler through the record's stored handle and calls its Delegate with P1;
/// the slot must still hold a live handle.
/// </summary>
internal static unsafe void InvokeIntEventHandler(Ixvotix.SignalLab.Native.SLBasicGenericInt._CALLBACK_EventHandler_* callback, int P1)
{
GetIntEventHandlerTarget((pp*)(callback)).Delegate(P1);
}
/// <summary>
/// Start-notification teardown for the int family, in the same order: handle first, then an
/// optional delete controlled by bit 0 of flags.
/// </summary>
internal static unsafe void* DestroyIntStartNotifyCallback(Ixvotix.SignalLab.Native.SLBasicGenericInt._CALLBACK_StartNotify_* callback, uint flags)
{
FreeIntStartNotifyRoot((pq*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes the int and the double to the int family's start-notification handler, found through the
/// record's handle.
/// </summary>
internal static unsafe void InvokeIntStartNotify(Ixvotix.SignalLab.Native.SLBasicGenericInt._CALLBACK_StartNotify_* callback, int P1, double P2)
{
GetIntStartNotifyTarget((pq*)(callback)).Delegate(P1,
P2);
}
/// <summary>
/// Allocates a normal handle so the int-family handler stays alive, and stores it in the first four
/// bytes of root; any earlier handle in the slot is overwritten, not freed.
/// </summary>
internal static unsafe pp* AssignIntEventHandlerRoot(pp* root, Ixvotix.SignalLab.Native.SLBasicGenericInt._EventHandlerBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe pp* AssignIntEventHandlerRoot(pp* root, pp* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeIntEventHandlerRoot(pp* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Turns the stored int back into a handle and casts its target to the int family's handler base;
/// the handle stays allocated.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericInt._EventHandlerBase_ GetIntEventHandlerTarget(pp* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericInt._EventHandlerBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericInt._EventHandlerBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Start-notification Assign for the int family: it roots target with a new normal handle written
/// into root's slot.
/// </summary>
internal static unsafe pq* AssignIntStartNotifyRoot(pq* root, Ixvotix.SignalLab.Native.SLBasicGenericInt._StartNotifyBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe pq* AssignIntStartNotifyRoot(pq* root, pq* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeIntStartNotifyRoot(pq* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Returns the int family's start-notification handler from the stored handle without releasing it.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericInt._StartNotifyBase_ GetIntStartNotifyTarget(pq* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericInt._StartNotifyBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericInt._StartNotifyBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Maps TSLBasicGenericReal to its managed type name; the record pointer is passed back untouched.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicGenericReal.TLPCompRegisterClass__* RegisterBasicGenericReal(Ixvotix.SignalLab.Native.Call.TSLBasicGenericReal.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicGenericReal","Ixvotix.SignalLab.BasicGenericReal");
return registration;
}
/// <summary>
/// Falls back to the real-filter lookup. If every call returns 0, the path runs through
/// CommonRealFilter, CommonFilter and BasicCommonFilter, and the lookup ends with 0 after four
/// calls.
/// </summary>
internal static unsafe int GetBasicGenericRealFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonRealFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the start variant of the real family; the record, which has no fixed size, is only
/// passed back.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericReal.TLPCompRegisterClass__* RegisterBasicStartGenericReal(Ixvotix.SignalLab.Native.Call.TSLBasicStartGenericReal.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicStartGenericReal","Ixvotix.SignalLab.BasicStartGenericReal");
return registration;
}
/// <summary>
/// Top of the real chain: this level, then BasicGenericReal, CommonRealFilter, CommonFilter and
/// BasicCommonFilter, for up to five calls before 0.
/// </summary>
internal static unsafe int GetBasicStartGenericRealFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetBasicGenericRealFunction(function_name);
}
return result;
}
/// <summary>
/// Real-family teardown: it frees and zeroes the handle slot, and only then deletes the record if
/// bit 0 of flags is set.
/// </summary>
internal static unsafe void* DestroyRealEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericReal._CALLBACK_EventHandler_* callback, uint flags)
{
FreeRealEventHandlerRoot((qa*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes P1 to the Delegate of the real-family handler found through the record's handle.
/// </summary>
internal static unsafe void InvokeRealEventHandler(Ixvotix.SignalLab.Native.SLBasicGenericReal._CALLBACK_EventHandler_* callback, int P1)
{
GetRealEventHandlerTarget((qa*)(callback)).Delegate(P1);
}
/// <summary>
/// Start-notification teardown for the real family; delete runs only when flags has bit 0 set,
/// after the handle has been released.
/// </summary>
internal static unsafe void* DestroyRealStartNotifyCallback(Ixvotix.SignalLab.Native.SLBasicGenericReal._CALLBACK_StartNotify_* callback, uint flags)
{
FreeRealStartNotifyRoot((qb*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes both arguments to the real family's start-notification handler.
/// </summary>
internal static unsafe void InvokeRealStartNotify(Ixvotix.SignalLab.Native.SLBasicGenericReal._CALLBACK_StartNotify_* callback, int P1, double P2)
{
GetRealStartNotifyTarget((qb*)(callback)).Delegate(P1,
P2);
}
/// <summary>
/// Roots the real-family handler with a normal GCHandle stored as a 32-bit int in root, overwriting
/// whatever the slot held.
/// </summary>
internal static unsafe qa* AssignRealEventHandlerRoot(qa* root, Ixvotix.SignalLab.Native.SLBasicGenericReal._EventHandlerBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe qa* AssignRealEventHandlerRoot(qa* root, qa* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeRealEventHandlerRoot(qa* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Casts the stored handle's target to the real family's handler base; it throws if the object has
/// another type.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericReal._EventHandlerBase_ GetRealEventHandlerTarget(qa* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericReal._EventHandlerBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericReal._EventHandlerBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Roots a real-family start-notification handler in root's first four bytes.
/// </summary>
internal static unsafe qb* AssignRealStartNotifyRoot(qb* root, Ixvotix.SignalLab.Native.SLBasicGenericReal._StartNotifyBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe qb* AssignRealStartNotifyRoot(qb* root, qb* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeRealStartNotifyRoot(qb* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Returns the real family's start-notification handler; the handle stays allocated for later
/// events.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericReal._StartNotifyBase_ GetRealStartNotifyTarget(qb* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericReal._StartNotifyBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericReal._StartNotifyBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Maps TSLCommonRealMatrixFilter to its managed type name and returns the record unchanged.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonRealMatrixFilter.TLPCompRegisterClass__* RegisterCommonRealMatrixFilter(Ixvotix.SignalLab.Native.Call.TSLCommonRealMatrixFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonRealMatrixFilter","Ixvotix.SignalLab.CommonRealMatrixFilter");
return registration;
}
/// <summary>
/// Falls back directly to BasicCommonFilter and does not pass through CommonFilter, so if every
/// call returns 0, the lookup ends after two calls.
/// </summary>
internal static unsafe int GetCommonRealMatrixFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetBasicCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the basic real-matrix class name; the registration record is only passed through.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicGenericRealMatrix.TLPCompRegisterClass__* RegisterBasicGenericRealMatrix(Ixvotix.SignalLab.Native.Call.TSLBasicGenericRealMatrix.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicGenericRealMatrix","Ixvotix.SignalLab.BasicGenericRealMatrix");
return registration;
}
/// <summary>
/// Matrix chain: this level, then CommonRealMatrixFilter, then BasicCommonFilter, for at most three
/// calls before 0.
/// </summary>
internal static unsafe int GetBasicGenericRealMatrixFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonRealMatrixFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Real-matrix teardown: the handle is freed first, then the record is deleted only when bit 0 of
/// flags is set; the pointer is returned either way.
/// </summary>
internal static unsafe void* DestroyRealMatrixEventHandlerCallback(Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._CALLBACK_EventHandler_* callback, uint flags)
{
FreeRealMatrixEventHandlerRoot((qm*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Sends P1 to the real-matrix handler's Delegate; this is the only kind of callback this family
/// has.
/// </summary>
internal static unsafe void InvokeRealMatrixEventHandler(Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._CALLBACK_EventHandler_* callback, int P1)
{
GetRealMatrixEventHandlerTarget((qm*)(callback)).Delegate(P1);
}
/// <summary>
/// Roots the real-matrix handler with a new normal handle written into root's first four bytes.
/// </summary>
internal static unsafe qm* AssignRealMatrixEventHandlerRoot(qm* root, Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._EventHandlerBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe qm* AssignRealMatrixEventHandlerRoot(qm* root, qm* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeRealMatrixEventHandlerRoot(qm* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Rebuilds the real-matrix handle and returns its target cast to the handler base.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._EventHandlerBase_ GetRealMatrixEventHandlerTarget(qm* root)
{
Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._EventHandlerBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix._EventHandlerBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Maps TSLBasicCommonFilter to its managed type name; the record is handed back untouched.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLBasicCommonFilter.TLPCompRegisterClass__* RegisterBasicCommonFilter(Ixvotix.SignalLab.Native.Call.TSLBasicCommonFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLBasicCommonFilter","Ixvotix.SignalLab.BasicCommonFilter");
return registration;
}
/// <summary>
/// End of the chains that pass through CommonFilter or CommonRealMatrixFilter. There is no further
/// fallback, so 0 here is the final not-found result for those lookups.
/// </summary>
internal static unsafe int GetBasicCommonFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= 0;
}
return result;
}
/// <summary>
/// Registers the common filter class name and passes the record back.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonFilter.TLPCompRegisterClass__* RegisterCommonFilter(Ixvotix.SignalLab.Native.Call.TSLCommonFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonFilter","Ixvotix.SignalLab.CommonFilter");
return registration;
}
/// <summary>
/// Shared level for the real, integer, complex and binary filter chains; it falls back only to
/// BasicCommonFilter, so it makes at most two calls.
/// </summary>
internal static unsafe int GetCommonFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetBasicCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the common real filter class name; the record is only passed through.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonRealFilter.TLPCompRegisterClass__* RegisterCommonRealFilter(Ixvotix.SignalLab.Native.Call.TSLCommonRealFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonRealFilter","Ixvotix.SignalLab.CommonRealFilter");
return registration;
}
/// <summary>
/// Used by both the basic real chain and the taps chain. It falls back to CommonFilter, so a lookup
/// that finds nothing makes three calls from here.
/// </summary>
internal static unsafe int GetCommonRealFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the frequency-response class name and returns the record unchanged.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLFilterFrequencyResponse.TLPCompRegisterClass__* RegisterFilterFrequencyResponse(Ixvotix.SignalLab.Native.Call.TSLFilterFrequencyResponse.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLFilterFrequencyResponse","Ixvotix.SignalLab.FilterFrequencyResponse");
return registration;
}
/// <summary>
/// Stands alone with no fallback: whatever VCL_GetFunction returns, including 0, is the final
/// result.
/// </summary>
internal static unsafe int GetFilterFrequencyResponseFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= 0;
}
return result;
}
/// <summary>
/// Registers the taps filter class name; the record is passed back as is.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonTapsFilter.TLPCompRegisterClass__* RegisterCommonTapsFilter(Ixvotix.SignalLab.Native.Call.TSLCommonTapsFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonTapsFilter","Ixvotix.SignalLab.CommonTapsFilter");
return registration;
}
/// <summary>
/// Taps chain: this level, then CommonRealFilter, CommonFilter and BasicCommonFilter, for up to
/// four calls before 0.
/// </summary>
internal static unsafe int GetCommonTapsFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonRealFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the complex filter class name and hands the record back.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonComplexFilter.TLPCompRegisterClass__* RegisterCommonComplexFilter(Ixvotix.SignalLab.Native.Call.TSLCommonComplexFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonComplexFilter","Ixvotix.SignalLab.CommonComplexFilter");
return registration;
}
/// <summary>
/// Complex filters skip the real and integer levels and fall back straight to CommonFilter, so the
/// lookup makes at most three calls.
/// </summary>
internal static unsafe int GetCommonComplexFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the integer filter class name; it is the parent level that the int chain falls back
/// to.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonIntegerFilter.TLPCompRegisterClass__* RegisterCommonIntegerFilter(Ixvotix.SignalLab.Native.Call.TSLCommonIntegerFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonIntegerFilter","Ixvotix.SignalLab.CommonIntegerFilter");
return registration;
}
/// <summary>
/// Falls back to CommonFilter, then BasicCommonFilter, so a lookup that finds nothing makes three
/// calls from here.
/// </summary>
internal static unsafe int GetCommonIntegerFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the binary filter class name and returns the record unchanged.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonBinaryFilter.TLPCompRegisterClass__* RegisterCommonBinaryFilter(Ixvotix.SignalLab.Native.Call.TSLCommonBinaryFilter.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonBinaryFilter","Ixvotix.SignalLab.CommonBinaryFilter");
return registration;
}
/// <summary>
/// Binary filters fall back to CommonFilter, like the complex and integer levels.
/// </summary>
internal static unsafe int GetCommonBinaryFilterFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonFilterFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the common generator class name; the record is only passed through.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonGen.TLPCompRegisterClass__* RegisterCommonGen(Ixvotix.SignalLab.Native.Call.TSLCommonGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonGen","Ixvotix.SignalLab.CommonGen");
return registration;
}
/// <summary>
/// Root of every generator chain: there is no further fallback, so 0 here means no generator level
/// found the name.
/// </summary>
internal static unsafe int GetCommonGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= 0;
}
return result;
}
/// <summary>
/// Registers the buffer generator class name and hands the record back.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonBufferGen.TLPCompRegisterClass__* RegisterCommonBufferGen(Ixvotix.SignalLab.Native.Call.TSLCommonBufferGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonBufferGen","Ixvotix.SignalLab.CommonBufferGen");
return registration;
}
/// <summary>
/// Shared parent of the block, complex, int and base-real generator levels; it falls back only to
/// CommonGen.
/// </summary>
internal static unsafe int GetCommonBufferGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonGenFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the base real generator class name; the record is passed back untouched.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonBaseRealGen.TLPCompRegisterClass__* RegisterCommonBaseRealGen(Ixvotix.SignalLab.Native.Call.TSLCommonBaseRealGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonBaseRealGen","Ixvotix.SignalLab.CommonBaseRealGen");
return registration;
}
/// <summary>
/// Falls back to CommonBufferGen and then CommonGen, for up to three calls.
/// </summary>
internal static unsafe int GetCommonBaseRealGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonBufferGenFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the block generator class name and returns the record.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonBlockGen.TLPCompRegisterClass__* RegisterCommonBlockGen(Ixvotix.SignalLab.Native.Call.TSLCommonBlockGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonBlockGen","Ixvotix.SignalLab.CommonBlockGen");
return registration;
}
/// <summary>
/// Block generators fall back to CommonBufferGen, so a lookup that finds nothing makes three calls.
/// </summary>
internal static unsafe int GetCommonBlockGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonBufferGenFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the complex generator class name; the record is passed through.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonComplexGen.TLPCompRegisterClass__* RegisterCommonComplexGen(Ixvotix.SignalLab.Native.Call.TSLCommonComplexGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonComplexGen","Ixvotix.SignalLab.CommonComplexGen");
return registration;
}
/// <summary>
/// Falls back to CommonBufferGen, then CommonGen, like the block and int generator levels.
/// </summary>
internal static unsafe int GetCommonComplexGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonBufferGenFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the int generator class name and hands back the record.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonIntGen.TLPCompRegisterClass__* RegisterCommonIntGen(Ixvotix.SignalLab.Native.Call.TSLCommonIntGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonIntGen","Ixvotix.SignalLab.CommonIntGen");
return registration;
}
/// <summary>
/// Falls back to CommonBufferGen; a name that no level finds yields 0 after three calls.
/// </summary>
internal static unsafe int GetCommonIntGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonBufferGenFunction(function_name);
}
return result;
}
/// <summary>
/// Registers the real generator class name; the record is returned unchanged.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.Call.TSLCommonRealGen.TLPCompRegisterClass__* RegisterCommonRealGen(Ixvotix.SignalLab.Native.Call.TSLCommonRealGen.TLPCompRegisterClass__* registration)
{
Vcl.Native.Access.RegisterVclName("TSLCommonRealGen","Ixvotix.SignalLab.CommonRealGen");
return registration;
}
/// <summary>
/// Deepest generator chain: this level, then CommonBaseRealGen, CommonBufferGen and CommonGen, for
/// up to four calls before 0.
/// </summary>
internal static unsafe int GetCommonRealGenFunction(sbyte* function_name)
{
int result;
int address;
address = VCL_GetFunction(bhk() , function_name);
if (address != 0)
{
result= address;
}
else
{
result= GetCommonBaseRealGenFunction(function_name);
}
return result;
}
/// <summary>
/// Generator teardown: the handle in the record is freed and zeroed before the optional delete,
/// which runs only when bit 0 of flags is set.
/// </summary>
internal static unsafe void* DestroyGenEventHandlerCallback(Ixvotix.SignalLab.Native.SLCommonGen._CALLBACK_EventHandler_* callback, uint flags)
{
FreeGenEventHandlerRoot((rg*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes P1 to the generator event handler found through the record's stored handle.
/// </summary>
internal static unsafe void InvokeGenEventHandler(Ixvotix.SignalLab.Native.SLCommonGen._CALLBACK_EventHandler_* callback, int P1)
{
GetGenEventHandlerTarget((rg*)(callback)).Delegate(P1);
}
/// <summary>
/// Generator start-notification teardown, in the same handle-then-delete order.
/// </summary>
internal static unsafe void* DestroyGenStartNotifyCallback(Ixvotix.SignalLab.Native.SLCommonGen._CALLBACK_StartNotify_* callback, uint flags)
{
FreeGenStartNotifyRoot((rh*)callback);
if ((flags & 1) != 0)
{
delete((void*)callback);
}
void* result;
result= ((void*)callback);
return result;
}
/// <summary>
/// Passes the int and the double to the generator's start-notification handler.
/// </summary>
internal static unsafe void InvokeGenStartNotify(Ixvotix.SignalLab.Native.SLCommonGen._CALLBACK_StartNotify_* callback, int P1, double P2)
{
GetGenStartNotifyTarget((rh*)(callback)).Delegate(P1,
P2);
}
/// <summary>
/// Roots the generator handler with a normal GCHandle stored in root's first four bytes; an earlier
/// handle in the slot is not freed.
/// </summary>
internal static unsafe rg* AssignGenEventHandlerRoot(rg* root, Ixvotix.SignalLab.Native.SLCommonGen._EventHandlerBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe rg* AssignGenEventHandlerRoot(rg* root, rg* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeGenEventHandlerRoot(rg* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Returns the generator handler by casting the stored handle's target; the handle stays allocated.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLCommonGen._EventHandlerBase_ GetGenEventHandlerTarget(rg* root)
{
Ixvotix.SignalLab.Native.SLCommonGen._EventHandlerBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLCommonGen._EventHandlerBase_)(gcRoot.Target);
return target;
}
/// <summary>
/// Roots a generator start-notification handler in root's slot with a new normal handle.
/// </summary>
internal static unsafe rh* AssignGenStartNotifyRoot(rh* root, Ixvotix.SignalLab.Native.SLCommonGen._StartNotifyBase_ target)
{
System.IntPtr handle;
handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe rh* AssignGenStartNotifyRoot(rh* root, rh* source)
{
System.IntPtr sourceHandle;
sourceHandle = new System.IntPtr(*((int*)source));
System.Runtime.InteropServices.GCHandle sourceRoot;
sourceRoot = ((System.Runtime.InteropServices.GCHandle)(sourceHandle));
System.IntPtr handle;
handle= (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceRoot.Target);
*((int*)root) = (int)handle.ToPointer();
return root;
}
[System.Diagnostics.DebuggerStepThrough()]
internal static unsafe void FreeGenStartNotifyRoot(rh* root)
{
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot= ((System.Runtime.InteropServices.GCHandle)(handle));
gcRoot.Free();
*((int*)root) = 0;
}
/// <summary>
/// Returns the generator start-notification handler from the stored handle without releasing it.
/// </summary>
internal static unsafe Ixvotix.SignalLab.Native.SLCommonGen._StartNotifyBase_ GetGenStartNotifyTarget(rh* root)
{
Ixvotix.SignalLab.Native.SLCommonGen._StartNotifyBase_ target;
System.IntPtr handle;
handle = new System.IntPtr(*((int*)root));
System.Runtime.InteropServices.GCHandle gcRoot;
gcRoot = ((System.Runtime.InteropServices.GCHandle)(handle));
target = (Ixvotix.SignalLab.Native.SLCommonGen._StartNotifyBase_)(gcRoot.Target);
return target;
}
}
