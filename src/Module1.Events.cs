/*
 * Defines one delegate type per native event signature. For each component family, a static
 * delegate casts the untyped record pointer to that family's callback record type and forwards to
 * the matching Invoke* method. A caller allocates a record with NewCallbackRecord and fills its
 * slot. It then passes the record, with one of these delegates, to SetEvent.
 */
using System;
using System.Runtime.InteropServices;
using Vcl.Native;
using SLBasicGenericFilter = Ixvotix.SignalLab.Native.SLBasicGenericFilter;
using SLBasicGenericComplex = Ixvotix.SignalLab.Native.SLBasicGenericComplex;
using SLBasicGenericInt = Ixvotix.SignalLab.Native.SLBasicGenericInt;
using SLBasicGenericReal = Ixvotix.SignalLab.Native.SLBasicGenericReal;
using SLBasicGenericRealMatrix = Ixvotix.SignalLab.Native.SLBasicGenericRealMatrix;
using SLCommonGen = Ixvotix.SignalLab.Native.SLCommonGen;
using ULBasicControl = Ixvotix.SignalLab.Native.ULBasicControl;

/// <summary>
/// Hooking a handler to a component's event: its callback record (whose first slot holds the
/// handler's root) and the record's Invoke* function become the event's method property; the
/// engine calls the function with the record when the event is raised. The delegates behind the
/// functions live in static fields, so they stay alive while the engine holds their addresses.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Every signature starts with the record and the sender's engine handle, and the rest are the
	/// event's own arguments; StartCall, for example, adds a double rate.
	/// </summary>
	internal unsafe delegate void EventCall(void* record, int sender);
	internal unsafe delegate void StartCall(void* record, int sender, double rate);
	/// <summary>
	/// The key arrives as a pointer, so a handler can overwrite it in place; KeyPressCall does the
	/// same with a single sbyte character.
	/// </summary>
	internal unsafe delegate void KeyCall(void* record, int sender, ushort* key, byte shift);
	internal unsafe delegate void KeyPressCall(void* record, int sender, sbyte* key);
	internal unsafe delegate void MouseCall(void* record, int sender, int button, byte shift, int x, int y);
	internal unsafe delegate void MouseMoveCall(void* record, int sender, byte shift, int x, int y);

	/// <summary>
	/// Each lambda only reinterprets the record pointer. The record given to SetEvent must have the
	/// layout of the type named in the cast, or the Invoke* method reads it under the wrong type.
	/// </summary>
	internal static unsafe readonly EventCall FilterEventCall = (r, s) => InvokeFilterEventHandler((SLBasicGenericFilter._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly StartCall FilterStartCall = (r, s, rate) => InvokeFilterStartNotify((SLBasicGenericFilter._CALLBACK_StartNotify_*)r, s, rate);
	internal static unsafe readonly EventCall ComplexEventCall = (r, s) => InvokeEventHandlerCallback((SLBasicGenericComplex._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly StartCall ComplexStartCall = (r, s, rate) => InvokeStartNotifyCallback((SLBasicGenericComplex._CALLBACK_StartNotify_*)r, s, rate);
	internal static unsafe readonly EventCall IntEventCall = (r, s) => InvokeIntEventHandler((SLBasicGenericInt._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly StartCall IntStartCall = (r, s, rate) => InvokeIntStartNotify((SLBasicGenericInt._CALLBACK_StartNotify_*)r, s, rate);
	internal static unsafe readonly EventCall RealEventCall = (r, s) => InvokeRealEventHandler((SLBasicGenericReal._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly StartCall RealStartCall = (r, s, rate) => InvokeRealStartNotify((SLBasicGenericReal._CALLBACK_StartNotify_*)r, s, rate);
	internal static unsafe readonly EventCall RealMatrixEventCall = (r, s) => InvokeRealMatrixEventHandler((SLBasicGenericRealMatrix._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly EventCall GenEventCall = (r, s) => InvokeGenEventHandler((SLCommonGen._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly StartCall GenStartCall = (r, s, rate) => InvokeGenStartNotify((SLCommonGen._CALLBACK_StartNotify_*)r, s, rate);
	/// <summary>
	/// ULBasicControl uses a separate record type for each of its events: key, key press, plain,
	/// mouse and mouse move each cast to their own.
	/// </summary>
	internal static unsafe readonly KeyCall KeyEventCall = (r, s, key, shift) => InvokeKeyEventCallback((ULBasicControl._CALLBACK_KeyEventHandler_*)r, s, key, shift);
	internal static unsafe readonly KeyPressCall KeyPressEventCall = (r, s, key) => InvokeKeyPressEventCallback((ULBasicControl._CALLBACK_KeyPressEventHandler_*)r, s, key);
	internal static unsafe readonly EventCall ControlEventCall = (r, s) => InvokeEventCallback((ULBasicControl._CALLBACK_EventHandler_*)r, s);
	internal static unsafe readonly MouseCall MouseEventCall = (r, s, button, shift, x, y) => InvokeMouseEventCallback((ULBasicControl._CALLBACK_MouseEventHandler_*)r, s, button, shift, x, y);
	internal static unsafe readonly MouseMoveCall MouseMoveEventCall = (r, s, shift, x, y) => InvokeMouseMoveEventCallback((ULBasicControl._CALLBACK_MouseMoveEventHandler_*)r, s, shift, x, y);

	/// <summary>A new callback record: room for its handler slot, freed by its Destroy*Callback.</summary>
	internal static unsafe void* NewCallbackRecord()
	{
		// One pointer-sized slot, 4 bytes in a 32-bit process and 8 in a 64-bit one, is enough for
		// the handler's root.
		return @new((uint)IntPtr.Size);
	}

	/// <summary>Sets the record and its Invoke* function as the event of the component.</summary>
	internal static unsafe void SetEvent(int handle, string eventName, Delegate invoke, void* record)
	{
		// A function pointer from GetFunctionPointerForDelegate stays callable only while its
		// delegate is reachable. The static fields above keep theirs alive, unlike a delegate
		// built on the spot for this call.
		Access.VCL_SetMethodProperty(handle, eventName, (void*)Marshal.GetFunctionPointerForDelegate(invoke), record);
	}

	internal static unsafe void InvokeKeyEventCallback(ULBasicControl._CALLBACK_KeyEventHandler_* e, int P1, ushort* P2, byte P3)
	{
		// ref *P2 writes through to the engine's ushort, so a key the handler changes is what the
		// engine sees once the call returns.
		GetKeyEventHandler((tq*)e).Delegate(P1, ref *P2, P3);
	}

	internal static unsafe void InvokeKeyPressEventCallback(ULBasicControl._CALLBACK_KeyPressEventHandler_* e, int P1, sbyte* P2)
	{
		// The same write-through applies here to the single sbyte character, though this record is
		// reinterpreted as _KeyPressEventHandlerBase__ rather than tq.
		GetKeyPressHandler((_KeyPressEventHandlerBase__*)e).Delegate(P1, ref *P2);
	}
}
