/*
 * Keeps managed event-handler delegates inside native handler structures by storing a GCHandle to
 * the delegate in the structure's first four bytes. There is a set of helpers for each of the
 * key-press, plain, mouse and mouse-move handler kinds. Assign either allocates a handle around a
 * given delegate or allocates a fresh handle around the target of another structure's handle, so
 * each structure holds its own handle. Free releases that handle and zeroes the slot, and Get
 * casts the handle's target back to the delegate type. Two further helpers record a VCL class-name
 * mapping and look up a VCL function by name.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Vcl.Native;
using Ixvotix.SignalLab.Native;
using ULBasicControl = Ixvotix.SignalLab.Native.ULBasicControl;

internal partial class Module1
{
	[SpecialName]
	internal static unsafe _KeyPressEventHandlerBase__* AssignKeyPressHandler(_KeyPressEventHandlerBase__* dest, _KeyPressEventHandlerBase__* src)
	{
		// The slot holds the handle as an int; it is widened to IntPtr and turned back into a
		// GCHandle to reach the delegate.
		IntPtr value = new IntPtr(*(int*)src);
		// Allocating a new handle to the same target, rather than copying the int, lets each
		// structure free its own handle without invalidating the other's.
		GCHandle gCHandle = (GCHandle)value;
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc(gCHandle.Target);
		return dest;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeKeyPressHandler(_KeyPressEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		// Each handle allocated by an Assign call must be freed exactly once; afterwards the slot
		// is zeroed to mark it empty.
		gCHandle.Free();
		*(int*)__this = 0;
	}

	internal static unsafe ULBasicControl._KeyPressEventHandlerBase_ GetKeyPressHandler(_KeyPressEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		// The cast throws InvalidCastException if the handle's target is not a key-press handler
		// delegate.
		return (ULBasicControl._KeyPressEventHandlerBase_)gCHandle.Target;
	}

	/// <summary>
	/// GCHandle.Alloc with no type argument makes a normal handle, which keeps the delegate from
	/// being collected while only native memory refers to it.
	/// </summary>
	internal static unsafe _EventHandlerBase__* AssignEventHandler(_EventHandlerBase__* dest, ULBasicControl._EventHandlerBase_ Value_src)
	{
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc((object)Value_src);
		return dest;
	}

	[SpecialName]
	internal static unsafe _EventHandlerBase__* AssignEventHandler(_EventHandlerBase__* dest, _EventHandlerBase__* src)
	{
		IntPtr value = new IntPtr(*(int*)src);
		GCHandle gCHandle = (GCHandle)value;
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc(gCHandle.Target);
		return dest;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeEventHandler(_EventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)__this = 0;
	}

	internal static unsafe ULBasicControl._EventHandlerBase_ GetEventHandler(_EventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		return (ULBasicControl._EventHandlerBase_)gCHandle.Target;
	}

	internal static unsafe _MouseEventHandlerBase__* AssignMouseHandler(_MouseEventHandlerBase__* dest, ULBasicControl._MouseEventHandlerBase_ Value_src)
	{
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc((object)Value_src);
		return dest;
	}

	[SpecialName]
	internal static unsafe _MouseEventHandlerBase__* AssignMouseHandler(_MouseEventHandlerBase__* dest, _MouseEventHandlerBase__* src)
	{
		// Follows the same copy scheme as the key-press overload: a second handle to the shared
		// delegate.
		IntPtr value = new IntPtr(*(int*)src);
		GCHandle gCHandle = (GCHandle)value;
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc(gCHandle.Target);
		return dest;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeMouseHandler(_MouseEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)__this = 0;
	}

	internal static unsafe ULBasicControl._MouseEventHandlerBase_ GetMouseHandler(_MouseEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		return (ULBasicControl._MouseEventHandlerBase_)gCHandle.Target;
	}

	internal static unsafe _MouseMoveEventHandlerBase__* AssignMouseMoveHandler(_MouseMoveEventHandlerBase__* dest, ULBasicControl._MouseMoveEventHandlerBase_ Value_src)
	{
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc((object)Value_src);
		return dest;
	}

	[SpecialName]
	internal static unsafe _MouseMoveEventHandlerBase__* AssignMouseMoveHandler(_MouseMoveEventHandlerBase__* dest, _MouseMoveEventHandlerBase__* src)
	{
		IntPtr value = new IntPtr(*(int*)src);
		GCHandle gCHandle = (GCHandle)value;
		*(int*)dest = (int)(IntPtr)GCHandle.Alloc(gCHandle.Target);
		return dest;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeMouseMoveHandler(_MouseMoveEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)__this = 0;
	}

	internal static unsafe ULBasicControl._MouseMoveEventHandlerBase_ GetMouseMoveHandler(_MouseMoveEventHandlerBase__* __this)
	{
		IntPtr value = new IntPtr(*(int*)__this);
		GCHandle gCHandle = (GCHandle)value;
		return (ULBasicControl._MouseMoveEventHandlerBase_)gCHandle.Target;
	}

	internal static unsafe Ixvotix.SignalLab.Native.Call.TVLBasicBitmap.TLPCompRegisterClass__* RegisterBasicBitmapName(Ixvotix.SignalLab.Native.Call.TVLBasicBitmap.TLPCompRegisterClass__* _Src)
	{
		// Only the name mapping is recorded; the source pointer is returned unchanged.
		Access.RegisterVclName("TVLBasicBitmap", "Ixvotix.SignalLab.BasicBitmap");
		return _Src;
	}

	internal static unsafe int GetVclFunction(sbyte* function_name)
	{
		// The lookup passes the value from bhk() together with the name, and any zero result is
		// returned as zero.
		int result = VCL_GetFunction(bhk(), function_name);
		if (result != 0)
		{
			return result;
		}
		return 0;
	}
}
