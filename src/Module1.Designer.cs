using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal unsafe delegate void DesignerNotifyProc(DESIGN_NOTIFY Action, int Instance, int PropertyOwner, sbyte* AString, void* CustomData);

    /// <summary>The engine calls DesignerNotifyCallback through this delegate, kept alive here.</summary>
    private static readonly unsafe DesignerNotifyProc DesignerNotifyDelegate = DesignerNotifyCallback;
    internal static readonly IntPtr DesignerNotifyPointer = Marshal.GetFunctionPointerForDelegate(DesignerNotifyDelegate);

    [DllImport("VclEngine", EntryPoint = "VCL_AddDesignerNotifier")]
    public unsafe static extern int VCL_AddDesignerNotifier(IntPtr callback, void* customData);

    [DllImport("VclEngine", EntryPoint = "VCL_RemoveDesignerNotifier")]
    public static extern void VCL_RemoveDesignerNotifier(int notifier);

    /// <summary>The internal designer proxy's destructor: it leaves the engine's notifiers and lets go of its proxy.</summary>
    internal static unsafe void bkm(Vcl.Native.VclInternalDesignerProxy* self)
    {
        VCL_RemoveDesignerNotifier(self->Notifier);
        DesignerProxyRootFree((hq*)self);
    }

    /// <summary>
    /// The designer callback skips the notice when no custom data was registered; AString is read
    /// as a null-terminated byte string.
    /// </summary>
    internal static unsafe void DesignerNotifyCallback(DESIGN_NOTIFY Action, int Instance, int PropertyOwner, sbyte* AString, void* CustomData)
    {
        if (CustomData != null)
        {
            DesignerProxyNotify((Vcl.Native.VclInternalDesignerProxy*)CustomData, Action, Instance, new string(AString));
        }
    }

    internal static unsafe void* DesignerProxyDeletingDestroy(Vcl.Native.VclInternalDesignerProxy* self, uint flags)
    {
        bkm(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    internal static unsafe void DesignerProxyNotify(Vcl.Native.VclInternalDesignerProxy* self, DESIGN_NOTIFY Action, int Instance, string AString)
    {
        DesignerProxyRootTarget((hq*)self).DesignerNotify(Action, Instance, AString);
    }

    internal static unsafe hq* DesignerProxyRootInit(hq* self, Vcl.Native.VclDesignerProxy target)
    {
        IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)handle;
        return self;
    }

    [SpecialName]
    internal static unsafe hq* DesignerProxyRootAssign(hq* self, hq* other)
    {
        nint otherHandle = new IntPtr(*(int*)other);
        IntPtr copyHandle;
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)otherHandle;
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void DesignerProxyRootFree(hq* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe Vcl.Native.VclDesignerProxy DesignerProxyRootTarget(hq* self)
    {
        Vcl.Native.VclDesignerProxy result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (Vcl.Native.VclDesignerProxy)handle.Target;
        return result;
    }
}
