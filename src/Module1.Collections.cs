/*
 * Links engine collections to their managed VclCollectionBase objects through an eight-byte native
 * block. The block's first word holds a GCHandle to the target, and its second holds a collection
 * notifier whose custom data is the block itself. When the engine raises a notice,
 * CollectionNotifyCallback casts the custom data back to the block. CollectionRootTarget then
 * recovers the target, and the notice goes to its IntCollectionNotify. bkf undoes this setup in
 * reverse, and CollectionSynchronizerDeletingDestroy may free the block as well.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The collection calls: the engine's collection items and the notices it sends about them.
/// </summary>
internal partial class Module1
{
	[DllImport("VclEngine", EntryPoint = "VCL_Add")]
	public static extern int VCL_Add(int collection);

	[DllImport("VclEngine", EntryPoint = "VCL_Clear")]
	public static extern void VCL_Clear(int collection);

	[DllImport("VclEngine", EntryPoint = "VCL_DeleteItem")]
	public static extern void VCL_Delete(int collection, int index);

	[DllImport("VclEngine", EntryPoint = "VCL_CreateCall")]
	public unsafe static extern int VCL_CreateCall(int library, sbyte* functionName, sbyte* instantiatorName);

	[DllImport("VclEngine", EntryPoint = "VCL_AddCollectionNotifier")]
	public unsafe static extern int VCL_AddCollectionNotifier(void* callback, void* customData);

	/// <summary>
	/// This is the shape the engine calls back with, and CustomData is the block handed over at
	/// registration.
	/// </summary>
	private unsafe delegate void CollectionNotifyHandler(EVCL_COLLECTION_ACTION Action, int Collection, int CollectionItem, void* CustomData);

	// The engine holds this delegate's address for as long as the library runs.
	private static readonly unsafe CollectionNotifyHandler CollectionNotifyDelegate = CollectionNotifyCallback;

	/// <summary>
	/// A collection's synchroniser: two native words, the collection's root slot (hp) and the
	/// notifier it registers, with itself as the custom data.
	/// </summary>
	internal static unsafe Vcl.Native.VCLCollectionSynchronizer* NewCollectionSynchronizer(Vcl.VclCollectionBase target)
	{
		int* self = (int*)@new(8u);
		// The handle goes into word 0 before the notifier is added, so a notice that arrives right
		// after registration already finds its target.
		CollectionRootInit((hp*)self, target);
		self[1] = VCL_AddCollectionNotifier((void*)Marshal.GetFunctionPointerForDelegate(CollectionNotifyDelegate), self);
		return (Vcl.Native.VCLCollectionSynchronizer*)self;
	}

	/// <summary>The synchroniser's destructor: it stops the notices and lets go of its collection.</summary>
	internal static unsafe void bkf(Vcl.Native.VCLCollectionSynchronizer* self)
	{
		// The notifier is removed first, so no notice can reach the block after its handle is
		// freed below.
		VCL_RemoveCollectionNotifier(((int*)self)[1]);
		CollectionRootFree((hp*)self);
	}

    internal static unsafe void CollectionNotifyCallback(EVCL_COLLECTION_ACTION Action, int Collection, int CollectionItem, void* CustomData)
    {
        CollectionSynchronizerNotify((Vcl.Native.VCLCollectionSynchronizer*)CustomData, Action, Collection, CollectionItem);
    }

    internal static unsafe void CollectionSynchronizerNotify(Vcl.Native.VCLCollectionSynchronizer* self, EVCL_COLLECTION_ACTION Action, int Collection, int CollectionItem)
    {
        CollectionRootTarget((hp*)self).IntCollectionNotify(Action, Collection, CollectionItem);
    }

    internal static unsafe void* CollectionSynchronizerDeletingDestroy(Vcl.Native.VCLCollectionSynchronizer* self, uint flags)
    {
        bkf(self);
        // Bit 0 asks for the block's memory to be released too; without it, only the notifier and
        // the handle are let go.
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    internal static unsafe hp* CollectionRootInit(hp* self, Vcl.VclCollectionBase target)
    {
        IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)handle;
        return self;
    }

    [SpecialName]
    internal static unsafe hp* CollectionRootAssign(hp* self, hp* other)
    {
        nint otherHandle = new IntPtr(*(int*)other);
        IntPtr copyHandle;
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)otherHandle;
        // This allocates a fresh handle to the same target rather than copying the number. Each
        // slot then frees its own handle, and freeing one leaves the other valid.
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void CollectionRootFree(hp* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        // The slot is zeroed after Free, so it no longer carries the freed handle's value.
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe Vcl.VclCollectionBase CollectionRootTarget(hp* self)
    {
        Vcl.VclCollectionBase result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        // The cast relies on the handle pointing at the VclCollectionBase that CollectionRootInit
        // stored.
        result = (Vcl.VclCollectionBase)handle.Target;
        return result;
    }
}
