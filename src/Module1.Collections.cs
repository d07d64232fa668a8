using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Native callback; CustomData is the synchronizer registered with the notifier and is passed
    /// through without a null check.
    /// </summary>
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
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void CollectionRootFree(hp* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe Vcl.VclCollectionBase CollectionRootTarget(hp* self)
    {
        Vcl.VclCollectionBase result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (Vcl.VclCollectionBase)handle.Target;
        return result;
    }
}
