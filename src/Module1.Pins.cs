using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using OpenWire.Native;
using OpenWire.Proxy;

/// <summary>
/// The pin side of the module: the maps from the engine's pin and dispatcher handles to their
/// managed objects, the registration of a component's pins when it opens its native object, the
/// notifiers that carry the engine's pin, dispatcher and pin list notices to managed code. The
/// members Module1.2.cs calls for its standard-library records stand in Module1.StdRecords.cs.
/// </summary>
internal partial class Module1
{
	internal static readonly Dictionary<int, Pin> PinHandles = new Dictionary<int, Pin>();
	internal static readonly Dictionary<int, StateDispatcher> DispatcherHandles = new Dictionary<int, StateDispatcher>();

	/// <summary>Maps the engine's handle of the pin to it (nothing while its owner has no native object).</summary>
	internal static unsafe void MapPin(Pin pin)
	{
		int owner = pin.GetOwner().Get_VCL_NoList_Handle();
		if (owner == 0)
			return;
		sbyte* name = StringToAnsi(pin.m_Name);
		PinHandles[GetNamedPin(owner, name)] = pin;
		Marshal.FreeHGlobal((IntPtr)name);
	}

	internal static void UnmapPin(Pin pin)
	{
		foreach (KeyValuePair<int, Pin> pair in PinHandles)
			if (pair.Value == pin)
			{
				PinHandles.Remove(pair.Key);
				break;
			}
	}

	internal static Pin PinFromHandle(int handle)
	{
		Pin pin;
		return PinHandles.TryGetValue(handle, out pin) ? pin : null;
	}

	/// <summary>The managed dispatcher of an engine handle, made on first use (null for 0).</summary>
	internal static StateDispatcher DispatcherFromHandle(int handle)
	{
		StateDispatcher dispatcher;
		if (handle == 0)
			return null;
		if (!DispatcherHandles.TryGetValue(handle, out dispatcher))
			DispatcherHandles[handle] = dispatcher = new StateDispatcher(handle);
		return dispatcher;
	}

	/// <summary>Registers the pins and pin lists a component shows as properties.</summary>
	internal static void RegisterPins(IComponent component)
	{
		foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(component))
		{
			if (IsPinType(property.PropertyType) && property.GetValue(component) != null)
				Pin.OWPinRegister((Pin)property.GetValue(component));
			if (IsPinListType(property.PropertyType) && property.GetValue(component) != null)
				Pin.OWPinRegister((PinList)property.GetValue(component));
		}
	}

	// The notifiers: the engine calls these with the custom data it was given (the synchronizer).
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void PinNotify(EVCL_PIN_ACTION Action, int PinOwner, sbyte* PinName, int PinHandle, void* CustomData);
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void DispatcherNotify(EVCL_PIN_ACTION Action, int StateDispatcher, void* CustomData);
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void PinListNotify(EVCL_PINLIST_ACTION Action, int PinOwner, int PinIndex1, int PinIndex2, void* CustomData);

	private static unsafe readonly PinNotify s_PinNotify = PinNotifyCallback;
	private static unsafe readonly DispatcherNotify s_DispatcherNotify = DispatcherNotifyCallback;
	private static unsafe readonly PinListNotify s_PinListNotify = PinListNotifyCallback;

	[DllImport("VclEngine", EntryPoint = "VCL_AddPinNotifier")]
	public unsafe static extern int VCL_AddPinNotifier(PinNotify callback, void* customData);

	[DllImport("VclEngine", EntryPoint = "VCL_AddDispatcherNotifier")]
	public unsafe static extern int VCL_AddDispatcherNotifier(DispatcherNotify callback, void* customData);

	[DllImport("VclEngine", EntryPoint = "VCL_AddPinListNotifier")]
	public unsafe static extern int VCL_AddPinListNotifier(PinListNotify callback, void* customData);

	internal static unsafe VCLPinSynchronizer* NewPinSynchronizer()
	{
		VCLPinSynchronizer* self = (VCLPinSynchronizer*)@new((uint)sizeof(VCLPinSynchronizer));
		self->Notifier = VCL_AddPinNotifier(s_PinNotify, self);
		return self;
	}

	internal static unsafe VCLDispatcherSynchronizer* NewDispatcherSynchronizer()
	{
		VCLDispatcherSynchronizer* self = (VCLDispatcherSynchronizer*)@new((uint)sizeof(VCLDispatcherSynchronizer));
		self->Notifier = VCL_AddDispatcherNotifier(s_DispatcherNotify, self);
		return self;
	}

	internal static unsafe VCLPinListSynchronizer* NewPinListSynchronizer(PinList list)
	{
		VCLPinListSynchronizer* self = (VCLPinListSynchronizer*)@new((uint)sizeof(VCLPinListSynchronizer));
		PinListRootInit((jq*)self, list);
		self->Notifier = VCL_AddPinListNotifier(s_PinListNotify, self);
		return self;
	}

	internal static unsafe void PinListSynchronizerDestroy(VCLPinListSynchronizer* self)
	{
		VCL_RemovePinListNotifier(self->Notifier);
		PinListRootFree((jq*)self);
	}
}
