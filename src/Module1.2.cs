/*
 * Bridges native-layout memory and managed objects for form items, hashtables, components, pins,
 * pin lists and state dispatchers. Managed objects are reached through GCHandles stored as 32-bit
 * values in the first four bytes of a slot. The Init and Assign methods allocate a handle, Target
 * reads it back, Set retargets it, and Free releases it and zeroes the slot. A circular doubly
 * linked list of form-item pointers, with a sentinel head at offset 20 and a count at offset 24,
 * is walked by checked iterators that hold a container value at offset 0 and a node at offset 4,
 * reporting misuse through _invalid_parameter_noinfo. Tree-map helpers read a head at offset 24
 * and a size at offset 28, native notification callbacks pass their arguments on to the managed
 * IntNotify methods through the CustomData pointer, and GetComponentPins uses reflection to gather
 * a component's Pin and PinList property values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Ixvotix.SignalLab;
using OpenWire.Proxy;

internal partial class Module1
{

    /// <summary>
    /// Gives self its own GCHandle to the object that other's handle points at, rather than copying
    /// other's handle value, so the two slots can later be freed independently. Other's handle is
    /// read from its first four bytes, and whatever value self held before is overwritten without a
    /// Free call.
    /// </summary>
    [SpecialName]
    internal static unsafe gt* ProcessRealMatrixNotifyRootAssign(gt* self, gt* other)
    {
        nint otherHandle = new IntPtr(*(int*)other);
        IntPtr copyHandle;
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)otherHandle;
        // GCHandle.Alloc with no type argument makes a normal strong handle, which keeps
        // source.Target reachable until this new handle is freed.
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    /// <summary>
    /// Releases the handle held in self and then zeroes the slot, so a later read sees 0 instead of
    /// a freed handle value. Free on a slot that already holds 0 throws InvalidOperationException,
    /// because 0 converts to an unallocated GCHandle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void ProcessRealMatrixNotifyRootFree(gt* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Converts the stored value back to a GCHandle and casts its target. A null target yields
    /// null, and an object of another type makes the cast throw InvalidCastException.
    /// </summary>
    internal static unsafe ProcessRealMatrixNotify ProcessRealMatrixNotifyRootTarget(gt* self)
    {
        ProcessRealMatrixNotify result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (ProcessRealMatrixNotify)handle.Target;
        return result;
    }

    /// <summary>
    /// Placement form: size is ignored and _Where is returned unchanged, so the caller constructs
    /// the value in memory it already owns. ConstructNodePtr and ConstructFormItemPtr rely on this.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        void* place = _Where;
        return place;
    }

    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Stores the container pointer as a 32-bit value in the first four bytes of self.
    /// AuxContGetContainer reads the same four bytes back.
    /// </summary>
    internal static unsafe std._Aux_cont* AuxContInit(std._Aux_cont* self, std._Container_base_aux* _Pcont)
    {
        *(int*)self = (int)_Pcont;
        return self;
    }

    internal static unsafe std._Container_base_aux* AuxContGetContainer(std._Aux_cont* self)
    {
        std._Container_base_aux* container = (std._Container_base_aux*)*(int*)self;
        return container;
    }

    internal static unsafe std._Container_base_aux* ContainerBaseAuxInit(std._Container_base_aux* self)
    {
        return self;
    }

    internal static unsafe void ContainerBaseAuxDestroy(std._Container_base_aux* self)
    {
    }

    /// <summary>
    /// A zero in the first four bytes means no container. IteratorBaseAuxHasContainer and the
    /// checked form-item iterator operations test for that zero.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* IteratorBaseAuxInit(std._Iterator_base_aux* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Copies the four-byte value stored at _Pcont, not the address _Pcont itself. Two iterators
    /// set from the same object therefore compare equal in IteratorBaseAuxSameContainer.
    /// </summary>
    internal static unsafe void IteratorBaseAuxSetContainer(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
    {
        *(int*)self = *(int*)_Pcont;
    }

    /// <summary>
    /// Compares the stored container values of two iterators. Two iterators that both hold 0 count
    /// as the same container, which is why FormItemConstIteratorEqual tests HasContainer on self as
    /// well.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAuxSameContainer(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
    {
        int same;
        if (*(int*)self == *(int*)_Other)
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        bool result = same != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAuxHasContainer(std._Iterator_base_aux* self)
    {
        int hasContainer;
        if (*(int*)self != 0)
        {
            hasContainer = 1;
        }
        else
        {
            hasContainer = 0;
        }
        bool result = hasContainer != 0;
        return result;
    }

    /// <summary>
    /// Tears down the hashtable roots held in aeq and then aep. Each one present has its handle
    /// freed and is passed to delete through flag 1. Each field is then set to null, so a second
    /// call finds nothing to release.
    /// </summary>
    internal static unsafe void DestroyNameMaps(Vcl.TNameMapDestroy__* self)
    {
        ho* firstMap, secondMap;
        if (aeq != null)
        {
            secondMap = aeq;
            if (secondMap != null)
            {
                HashtableRootDeletingDestroy(secondMap, 1u);
            }
        }
        aeq = null;
        if (aep != null)
        {
            firstMap = aep;
            if (firstMap != null)
            {
                HashtableRootDeletingDestroy(firstMap, 1u);
            }
        }
        aep = null;
    }

    /// <summary>
    /// Frees the managed handle first and then, when bit 0 of flags is set, hands the memory to
    /// delete; self is returned either way. For example, flags 1 frees and deletes, while flags 0
    /// only frees the handle. DestroyNameMaps passes 1u.
    /// </summary>
    internal static unsafe void* HashtableRootDeletingDestroy(ho* self, uint flags)
    {
        HashtableRootFree(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Registers bjx through _atexit_m so that it runs during process exit.
    /// </summary>
    internal static unsafe void RegisterNameMapDestroyAtExit()
    {
        _atexit_m((delegate*<void>)(&bjx));
    }

    /// <summary>
    /// Uses the same two-step pattern as HashtableRootDeletingDestroy: FormItemDestroy releases the
    /// component handle, then bit 0 of flags decides whether delete is called.
    /// </summary>
    internal static unsafe void* FormItemDeletingDestroy(Vcl.TFormItem* self, uint flags)
    {
        FormItemDestroy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Treats the form item's first four bytes as a component handle slot. The item must therefore
    /// hold a handle set up by ComponentRootInit or ComponentRootAssign before this runs.
    /// </summary>
    internal static unsafe void FormItemDestroy(Vcl.TFormItem* self)
    {
        ComponentRootFree((hn*)self);
    }

    /// <summary>
    /// Allocates a strong GCHandle to target and stores it as a 32-bit value in self's first four
    /// bytes. ComponentRootTarget reads it back and ComponentRootFree releases it. A null target
    /// still gets a handle, whose Target is null.
    /// </summary>
    internal static unsafe hn* ComponentRootInit(hn* self, IComponent target)
    {
        IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)handle;
        return self;
    }

    /// <summary>
    /// Allocates a second handle to other's target instead of sharing other's handle value, so
    /// freeing one slot leaves the other valid.
    /// </summary>
    [SpecialName]
    internal static unsafe hn* ComponentRootAssign(hn* self, hn* other)
    {
        nint otherHandle = new IntPtr(*(int*)other);
        IntPtr copyHandle;
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)otherHandle;
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void ComponentRootFree(hn* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Casts the handle's target; a target that does not implement IComponent throws
    /// InvalidCastException.
    /// </summary>
    internal static unsafe IComponent ComponentRootTarget(hn* self)
    {
        IComponent result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (IComponent)handle.Target;
        return result;
    }

    /// <summary>
    /// The list keeps a pointer to its sentinel head node at offset 20, and the first element is
    /// the head's next node. On an empty list, where the head links to itself, Begin and End land
    /// on the same node.
    /// </summary>
    internal static unsafe std.hj.hl* FormItemListBegin(std.hj* self, std.hj.hl* iterator)
    {
        FormItemIteratorInit(iterator, *NodeNext((std.hz._Node*)*(int*)((nint)self + 20)), self);
        std.hj.hl* result = iterator;
        return result;
    }

    /// <summary>
    /// End is the sentinel head itself. A walk from Begin with FormItemIteratorIncrement stops when
    /// the iterator's node equals this one.
    /// </summary>
    internal static unsafe std.hj.hl* FormItemListEnd(std.hj* self, std.hj.hl* iterator)
    {
        FormItemIteratorInit(iterator, (std.hz._Node*)*(int*)((nint)self + 20), self);
        std.hj.hl* result = iterator;
        return result;
    }

    /// <summary>
    /// Uses the same handle-slot scheme as ComponentRootInit, here for a Hashtable.
    /// HashtableRootFree releases the handle, and HashtableRootDeletingDestroy calls
    /// HashtableRootFree.
    /// </summary>
    internal static unsafe ho* HashtableRootInit(ho* self, Hashtable target)
    {
        IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)handle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void HashtableRootFree(ho* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe Hashtable HashtableRootTarget(ho* self)
    {
        Hashtable result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (Hashtable)handle.Target;
        return result;
    }

    /// <summary>
    /// The mutable iterator shares the const iterator's layout, so this cast reuses the const
    /// iterator's checked dereference.
    /// </summary>
    internal static unsafe Vcl.TFormItem** FormItemIteratorValue(std.hj.hl* self)
    {
        Vcl.TFormItem** result = FormItemConstIteratorValue((std.hj.hk*)self);
        return result;
    }

    /// <summary>
    /// Negates FormItemConstIteratorEqual, so it also inherits that method's container checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FormItemIteratorNotEqual(std.hj.hk* self, std.hj.hk* _Right)
    {
        int notEqual;
        if (!FormItemConstIteratorEqual(self, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    /// <summary>
    /// Destruction passes through two layout casts to reach blt. The same address is reinterpreted
    /// at each level, with no offset change.
    /// </summary>
    internal static unsafe void FormItemListDestroy(std.hx* self)
    {
        FormItemListValDestroy((std.hy*)self);
    }

    internal static unsafe void FormItemListValDestroy(std.hy* self)
    {
        FormItemListNodDestroy((std.hz*)self);
    }

    internal static unsafe void FormItemListNodDestroy(std.hz* self)
    {
        blt((std.ia*)self);
    }

    /// <summary>
    /// The next pointer lives at offset 0 of a node, so the node's own address doubles as the
    /// address of its next field.
    /// </summary>
    internal static unsafe std.hz._Node** NodeNext(std.hz._Node* _Pnode)
    {
        std.hz._Node** next = (std.hz._Node**)_Pnode;
        return next;
    }

    /// <summary>
    /// Full teardown in order: Clear frees every element node and relinks the head to itself; then
    /// the head's next and prev slots are destroyed, the head is deallocated, and the head field at
    /// offset 20 is zeroed. Begin, End and Clear read through that head field, so it must be
    /// rebuilt before the list is used again.
    /// </summary>
    internal static unsafe void FormItemListTidy(std.hj* self)
    {
        FormItemListClear(self);
        NodePtrAllocatorDestroy((std.ie*)((nint)self + 12), NodeNext((std.hz._Node*)*(int*)((nint)self + 20)));
        NodePtrAllocatorDestroy((std.ie*)((nint)self + 12), NodePrev((std.hz._Node*)*(int*)((nint)self + 20)));
        NodeAllocatorDeallocate((std.ic*)((nint)self + 8), (std.hz._Node*)*(int*)((nint)self + 20), 1u);
        *(int*)((nint)self + 20) = 0;
    }

    internal static unsafe std.hs* FormItemAllocatorInit(std.hs* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.hs* FormItemAllocatorInit(std.hs* self, std.hs* other)
    {
        return self;
    }

    internal static unsafe std.hj.hl* FormItemIteratorInit(std.hj.hl* self, std.hz._Node* _Pnode, std.hj* _Plist)
    {
        FormItemConstIteratorInit((std.hj.hk*)self, _Pnode, _Plist);
        return self;
    }

    internal static unsafe std.hj.hl* FormItemIteratorIncrement(std.hj.hl* self)
    {
        FormItemConstIteratorIncrement((std.hj.hk*)self);
        std.hj.hl* result = self;
        return result;
    }

    /// <summary>
    /// Checked dereference that calls _invalid_parameter_noinfo when the iterator has no container,
    /// or when its node equals the field at offset 20 of what bjl returns (the offset where the
    /// list keeps its sentinel head). Otherwise it returns the address of the element slot at
    /// offset 8 of the node.
    /// </summary>
    internal static unsafe Vcl.TFormItem** FormItemConstIteratorValue(std.hj.hk* self)
    {
        if (!IteratorBaseAuxHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)self + 4) == *(int*)((nint)bjl((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }
        Vcl.TFormItem** result = NodeValue((std.hz._Node*)*(int*)((nint)self + 4));
        return result;
    }

    /// <summary>
    /// Two iterators are equal when they point at the same node. Self must have a container and
    /// both must hold the same one; otherwise _invalid_parameter_noinfo is called before the
    /// comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FormItemConstIteratorEqual(std.hj.hk* self, std.hj.hk* _Right)
    {
        if (!IteratorBaseAuxHasContainer((std._Iterator_base_aux*)self) || !IteratorBaseAuxSameContainer((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)((nint)self + 4) == *(int*)((nint)_Right + 4))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }

    /// <summary>
    /// The prev pointer sits at offset 4, right after next at offset 0.
    /// </summary>
    internal static unsafe std.hz._Node** NodePrev(std.hz._Node* _Pnode)
    {
        std.hz._Node** previous = (std.hz._Node**)((nint)_Pnode + 4);
        return previous;
    }

    /// <summary>
    /// The element, a form-item pointer, sits at offset 8, after the next and prev pointers.
    /// </summary>
    internal static unsafe Vcl.TFormItem** NodeValue(std.hz._Node* _Pnode)
    {
        Vcl.TFormItem** value = (Vcl.TFormItem**)((nint)_Pnode + 8);
        return value;
    }

    /// <summary>
    /// Detaches every element before freeing any of them. The first node is saved, the head's next
    /// and prev are pointed back at the head, and the count at offset 24 is zeroed, so the list is
    /// already a valid empty list while the saved chain is walked.
    /// </summary>
    internal static unsafe void FormItemListClear(std.hj* self)
    {
        std.hz._Node* node = *NodeNext((std.hz._Node*)*(int*)((nint)self + 20));
        *(int*)NodeNext((std.hz._Node*)*(int*)((nint)self + 20)) = *(int*)((nint)self + 20);
        *(int*)NodePrev((std.hz._Node*)*(int*)((nint)self + 20)) = *(int*)((nint)self + 20);
        *(int*)((nint)self + 24) = 0;
        // Follows next pointers from the saved first node and stops on reaching the head again.
        // For head H with nodes A then B: A is freed after saving B, B is freed after saving H,
        // and the loop ends at H. An empty list starts at H and frees nothing.
        while ((nint)node != *(int*)((nint)self + 20))
        {
            // Next is read before the node is destroyed and deallocated, because the node's memory
            // is handed back in the two calls that follow.
            std.hz._Node* next = *NodeNext(node);
            NodeAllocatorDestroy((std.ic*)((nint)self + 8), node);
            NodeAllocatorDeallocate((std.ic*)((nint)self + 8), node, 1u);
            node = next;
        }
    }

    internal static unsafe void AuxContAllocatorDeallocate(std.ib* self, std._Aux_cont* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the node to delete; count is not used.
    /// </summary>
    internal static unsafe void NodeAllocatorDeallocate(std.ic* self, std.hz._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Requests _Count nodes from bmw; the allocator instance itself is not consulted.
    /// </summary>
    internal static unsafe std.hz._Node* NodeAllocatorAllocate(std.ic* self, uint _Count)
    {
        std.hz._Node* result = bmw(_Count, null);
        return result;
    }

    internal static unsafe void NodeAllocatorDestroy(std.ic* self, std.hz._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }

    internal static unsafe void NodePtrAllocatorConstruct(std.ie* self, std.hz._Node** _Ptr, std.hz._Node** _Val)
    {
        ConstructNodePtr(_Ptr, _Val);
    }

    internal static unsafe void NodePtrAllocatorDestroy(std.ie* self, std.hz._Node** _Ptr)
    {
        DestroyNodePtr(_Ptr);
    }

    /// <summary>
    /// The base init zeroes the container slot, the node is stored at offset 4, and the container
    /// value is then taken from _Plist. A null list is reported through _invalid_parameter_noinfo
    /// before IteratorBaseAuxSetContainer reads from it.
    /// </summary>
    internal static unsafe std.hj.hk* FormItemConstIteratorInit(std.hj.hk* self, std.hz._Node* _Pnode, std.hj* _Plist)
    {
        BidirIteratorInit((std.ig*)self);
        *(int*)((nint)self + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        IteratorBaseAuxSetContainer((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
        return self;
    }

    /// <summary>
    /// Advancing is checked the same way as dereferencing: an iterator with no container, or one
    /// already at the sentinel head, is reported through _invalid_parameter_noinfo before the node
    /// at offset 4 is replaced by its next pointer.
    /// </summary>
    internal static unsafe std.hj.hk* FormItemConstIteratorIncrement(std.hj.hk* self)
    {
        if (!IteratorBaseAuxHasContainer((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)self + 4) == *(int*)((nint)bjl((std._Iterator_base_aux*)self) + 20))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)self + 4) = *(int*)NodeNext((std.hz._Node*)*(int*)((nint)self + 4));
        std.hj.hk* result = self;
        return result;
    }

    internal static unsafe std.hz._Node* FormItemConstIteratorNode(std.hj.hk* self)
    {
        std.hz._Node* node = (std.hz._Node*)*(int*)((nint)self + 4);
        return node;
    }

    internal static unsafe std.ig* BidirIteratorInit(std.ig* self)
    {
        IteratorWithBaseInit((std.ih*)self);
        return self;
    }

    internal static unsafe std.ih* IteratorWithBaseInit(std.ih* self)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)self);
        return self;
    }

    /// <summary>
    /// The list's size limit is whatever the allocator at offset 16 reports.
    /// </summary>
    internal static unsafe uint FormItemListMaxSize(std.hj* self)
    {
        uint result = FormItemAllocatorMaxSize((std.hs*)((nint)self + 16));
        return result;
    }

    internal static unsafe void FormItemAllocatorConstruct(std.hs* self, Vcl.TFormItem** _Ptr, Vcl.TFormItem** _Val)
    {
        ConstructFormItemPtr(_Ptr, _Val);
    }

    /// <summary>
    /// The count is a positive constant, so the comparison selects it and the 1u fallback would
    /// apply only to a zero count. The result does not depend on self.
    /// </summary>
    internal static unsafe uint FormItemAllocatorMaxSize(std.hs* self)
    {
        uint count = 1073741823u;
        uint chosen;
        if (0u < count)
        {
            chosen = count;
        }
        else
        {
            chosen = 1u;
        }
        uint result = chosen;
        return result;
    }

    internal static unsafe std._Aux_cont* AuxContAllocatorAllocate(std.ib* self, uint _Count)
    {
        std._Aux_cont* result = bnd(_Count, null);
        return result;
    }

    internal static unsafe std.ie* NodePtrAllocatorInit(std.ie* self, std.hs* other)
    {
        return self;
    }

    internal static unsafe void DestroyNode(std.hz._Node* _Ptr)
    {
    }

    internal static unsafe void ConstructNodePtr(std.hz._Node** _Ptr, std.hz._Node** _Val)
    {
        std.hz._Node** slot;
        void* place = (void*)_Ptr;
        slot = (std.hz._Node**)@new(4u, place);
        if (slot != null)
        {
            *(int*)slot = *(int*)_Val;
        }
    }

    internal static unsafe void DestroyNodePtr(std.hz._Node** _Ptr)
    {
    }

    internal static unsafe std.ic* NodeAllocatorInit(std.ic* self, std.hs* other)
    {
        return self;
    }

    /// <summary>
    /// Performs the same placement copy as ConstructNodePtr, for a form-item pointer slot.
    /// </summary>
    internal static unsafe void ConstructFormItemPtr(Vcl.TFormItem** _Ptr, Vcl.TFormItem** _Val)
    {
        Vcl.TFormItem** slot;
        void* place = (void*)_Ptr;
        slot = (Vcl.TFormItem**)@new(4u, place);
        if (slot != null)
        {
            *(int*)slot = *(int*)_Val;
        }
    }

    internal static unsafe std.ib* AuxContAllocatorInit(std.ib* self, std.hs* other)
    {
        return self;
    }

    /// <summary>
    /// Native pin-list notification entry point. CustomData is reinterpreted as the synchronizer,
    /// and the other arguments are passed on unchanged, with PinOwner arriving as aHandle.
    /// </summary>
    internal static unsafe void PinListNotifyCallback(EVCL_PINLIST_ACTION Action, int PinOwner, int PinIndex1, int PinIndex2, void* CustomData)
    {
        PinListSynchronizerNotify((OpenWire.Native.VCLPinListSynchronizer*)CustomData, Action, PinOwner, PinIndex1, PinIndex2);
    }

    /// <summary>
    /// The synchronizer's first four bytes are read as a PinList handle slot, so the notification
    /// reaches the managed PinList instance that this handle targets.
    /// </summary>
    internal static unsafe void PinListSynchronizerNotify(OpenWire.Native.VCLPinListSynchronizer* self, EVCL_PINLIST_ACTION Action, int aHandle, int PinIndex1, int PinIndex2)
    {
        PinListRootTarget((jq*)self).IntNotify(Action, aHandle, PinIndex1, PinIndex2);
    }

    /// <summary>
    /// Only Action and PinHandle go on; PinOwner and PinName are dropped. The managed side is
    /// reached through the static Pin.IntNotify rather than through an instance.
    /// </summary>
    internal static unsafe void PinNotifyCallback(EVCL_PIN_ACTION Action, int PinOwner, sbyte* PinName, int PinHandle, void* CustomData)
    {
        PinSynchronizerNotify((OpenWire.Native.VCLPinSynchronizer*)CustomData, Action, PinHandle);
    }

    internal static unsafe void PinSynchronizerNotify(OpenWire.Native.VCLPinSynchronizer* self, EVCL_PIN_ACTION Action, int PinHandle)
    {
        Pin.IntNotify(Action, PinHandle);
    }

    /// <summary>
    /// Passes the synchronizer's first four bytes to VCL_RemovePinNotifier.
    /// PinSynchronizerDeletingDestroy runs this before its optional delete.
    /// </summary>
    internal static unsafe void PinSynchronizerDestroy(OpenWire.Native.VCLPinSynchronizer* self)
    {
        VCL_RemovePinNotifier(*(int*)self);
    }

    /// <summary>
    /// Has the same forwarding shape as PinNotifyCallback, ending at the static
    /// StateDispatcher.IntNotify, with the StateDispatcher argument passed on as handle.
    /// </summary>
    internal static unsafe void DispatcherNotifyCallback(EVCL_PIN_ACTION Action, int StateDispatcher, void* CustomData)
    {
        DispatcherSynchronizerNotify((OpenWire.Native.VCLDispatcherSynchronizer*)CustomData, Action, StateDispatcher);
    }

    internal static unsafe void DispatcherSynchronizerNotify(OpenWire.Native.VCLDispatcherSynchronizer* self, EVCL_PIN_ACTION Action, int handle)
    {
        OpenWire.Proxy.StateDispatcher.IntNotify(Action, handle);
    }

    internal static unsafe void DispatcherSynchronizerDestroy(OpenWire.Native.VCLDispatcherSynchronizer* self)
    {
        VCL_RemoveDispatcherNotifier(*(int*)self);
    }

    internal static unsafe void PinMapDestroy(std.jr* self)
    {
        boh((std.jo*)self);
    }

    internal static unsafe void DispatcherMapDestroy(std.js* self)
    {
        bop((std.jn*)self);
    }

    /// <summary>
    /// Runs the destructor, then calls delete if bit 0 of flags is set. The synchronizer pointer is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* DispatcherSynchronizerDeletingDestroy(OpenWire.Native.VCLDispatcherSynchronizer* self, uint flags)
    {
        DispatcherSynchronizerDestroy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    internal static unsafe void* PinSynchronizerDeletingDestroy(OpenWire.Native.VCLPinSynchronizer* self, uint flags)
    {
        PinSynchronizerDestroy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Follows the same destructor-then-optional-delete order on bit 0 of flags as the other
    /// synchronizer variants.
    /// </summary>
    internal static unsafe void* PinListSynchronizerDeletingDestroy(OpenWire.Native.VCLPinListSynchronizer* self, uint flags)
    {
        PinListSynchronizerDestroy(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Walks the base-type chain: it returns true when type or any ancestor is exactly Pin, and
    /// false once BaseType is null. For example, for a class C deriving from Pin, the first test
    /// fails, BaseType is Pin, and the recursive call returns true. A chain that ends at object, or
    /// an interface, returns false, and a null type throws NullReferenceException at type.BaseType.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPinType(Type type)
    {
        bool result;
        if (type == typeof(Pin))
        {
            result = true;
        }
        else if (type.BaseType == null)
        {
            result = false;
        }
        else
        {
            result = Module1.IsPinType(type.BaseType);
        }
        return result;
    }

    /// <summary>
    /// Performs the same recursive walk for PinList, so subclasses of PinList match and unrelated
    /// types return false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPinListType(Type type)
    {
        bool result;
        if (type == typeof(PinList))
        {
            result = true;
        }
        else if (type.BaseType == null)
        {
            result = false;
        }
        else
        {
            result = Module1.IsPinListType(type.BaseType);
        }
        return result;
    }

    /// <summary>
    /// Collects pins from the component's properties as TypeDescriptor reports them, keeping their
    /// enumeration order. A Pin-typed property contributes its value, and a PinList-typed property
    /// contributes each element in index order. A null PinList value throws NullReferenceException
    /// at pinList.Count.
    /// </summary>
    internal static ArrayList GetComponentPins(IComponent component)
    {
        PropertyDescriptor property;
        IEnumerator enumerator;
        ArrayList pins;
        PinList pinList;
        IDisposable disposable;
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);
        pins = new ArrayList();
        enumerator = properties.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                property = (PropertyDescriptor)enumerator.Current;
                if (Module1.IsPinType(property.PropertyType))
                {
                    // The value from GetValue is added as-is, so a null Pin property still adds a
                    // null entry.
                    pins.Add(property.GetValue(component));
                }
                if (Module1.IsPinListType(property.PropertyType))
                {
                    pinList = (PinList)property.GetValue(component);
                    for (int index = 0; index < pinList.Count; index++)
                    {
                        pins.Add(pinList[index]);
                    }
                }
            }
        }
        finally
        {
            // The enumerator is disposed if it implements IDisposable, even when reading a
            // property throws.
            disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        return pins;
    }

    /// <summary>
    /// Allocates a strong handle to the PinList and stores it in the first four bytes.
    /// PinListRootTarget reads it back, and PinListSynchronizerNotify reaches the list through it.
    /// </summary>
    internal static unsafe jq* PinListRootInit(jq* self, PinList target)
    {
        IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(target);
        *(int*)self = (int)handle;
        return self;
    }

    /// <summary>
    /// Allocates a fresh handle to other's target, so both slots must be freed separately.
    /// </summary>
    [SpecialName]
    internal static unsafe jq* PinListRootAssign(jq* self, jq* other)
    {
        nint otherHandle = new IntPtr(*(int*)other);
        IntPtr copyHandle;
        System.Runtime.InteropServices.GCHandle source = (System.Runtime.InteropServices.GCHandle)otherHandle;
        copyHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copyHandle;
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void PinListRootFree(jq* self)
    {
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(int*)self = 0;
    }

    internal static unsafe PinList PinListRootTarget(jq* self)
    {
        PinList result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (PinList)handle.Target;
        return result;
    }

    /// <summary>
    /// The map keeps its head node at offset 24, and the head's left slot points at the leftmost
    /// node, which Begin wraps with brn.
    /// </summary>
    internal static unsafe std.jo.iterator* PinMapBegin(std.jo* self, std.jo.iterator* iterator)
    {
        brn(iterator, *PinMapLeftmost(self), self);
        std.jo.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// End wraps the head node itself.
    /// </summary>
    internal static unsafe std.jo.iterator* PinMapEnd(std.jo* self, std.jo.iterator* iterator)
    {
        brn(iterator, (std.kb._Node*)*(int*)((nint)self + 24), self);
        std.jo.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// The element count is stored at offset 28; DispatcherMapSize reads the same offset from its
    /// own map.
    /// </summary>
    internal static unsafe uint PinMapSize(std.jo* self)
    {
        uint size = (uint)(*(int*)((nint)self + 28));
        return size;
    }

    internal static unsafe uint DispatcherMapSize(std.jn* self)
    {
        uint size = (uint)(*(int*)((nint)self + 28));
        return size;
    }

    /// <summary>
    /// Retargets the existing handle in place instead of allocating a new one. The slot must
    /// therefore already hold an allocated handle, and the previous target is no longer referenced
    /// through it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ju* DispatcherRootSet(ju* self, StateDispatcher target)
    {
        ju* result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = target;
        result = self;
        return result;
    }

    internal static unsafe StateDispatcher DispatcherRootTarget(ju* self)
    {
        StateDispatcher result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (StateDispatcher)handle.Target;
        return result;
    }

    /// <summary>
    /// Retargets the stored Pin handle in place, with the same requirement that the slot already
    /// holds an allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe jt* PinRootSet(jt* self, Pin target)
    {
        jt* result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = target;
        result = self;
        return result;
    }

    internal static unsafe Pin PinRootTarget(jt* self)
    {
        Pin result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (Pin)handle.Target;
        return result;
    }

    /// <summary>
    /// Reads the slot exactly as PinRootTarget does.
    /// </summary>
    internal static unsafe Pin PinRootValue(jt* self)
    {
        Pin result;
        nint handleValue = new IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        result = (Pin)handle.Target;
        return result;
    }

    internal static unsafe std.jv* PinMapIteratorValue(std.jo.iterator* self)
    {
        std.jv* result = bro(self);
        return result;
    }

    /// <summary>
    /// Negates brq's result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PinMapConstIteratorNotEqual(std.jo.const_iterator* self, std.jo.const_iterator* _Right)
    {
        int notEqual;
        if (!brq(self, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    /// <summary>
    /// Calls brm on the field four bytes into the entry.
    /// </summary>
    internal static unsafe void PinMapEntryDestroy(std.jv* self)
    {
        brm((jt*)((nint)self + 4));
    }

    internal static unsafe void PinMapTreeDestroy(std.jw* self)
    {
        PinMapTreeValDestroy((std.jz*)self);
    }

    internal static unsafe void DispatcherMapEntryDestroy(std.jx* self)
    {
        brk((ju*)((nint)self + 4));
    }

    internal static unsafe void DispatcherMapTreeDestroy(std.jy* self)
    {
        DispatcherMapTreeValDestroy((std.ka*)self);
    }

    internal static unsafe void PinMapTreeValDestroy(std.jz* self)
    {
        PinMapTreeNodDestroy((std.kb*)self);
    }

    internal static unsafe void DispatcherMapTreeValDestroy(std.ka* self)
    {
        DispatcherMapTreeNodDestroy((std.kc*)self);
    }

    internal static unsafe void PinMapTreeNodDestroy(std.kb* self)
    {
        PinMapTreeBaseDestroy((std.kd*)self);
    }

    internal static unsafe void DispatcherMapTreeNodDestroy(std.kc* self)
    {
        DispatcherMapTreeBaseDestroy((std.ke*)self);
    }

    internal static unsafe void PinMapTreeBaseDestroy(std.kd* self)
    {
        bqd((std.km*)self);
    }

    internal static unsafe void DispatcherMapTreeBaseDestroy(std.ke* self)
    {
        brb((std.kv*)self);
    }

    /// <summary>
    /// The color is the byte at offset 20 of a tree node; TreeNodeIsNil reads the next byte, at
    /// offset 21.
    /// </summary>
    internal static unsafe sbyte* TreeNodeColor(std.kb._Node* _Pnode)
    {
        sbyte* color = (sbyte*)((nint)_Pnode + 20);
        return color;
    }

    internal static unsafe sbyte* TreeNodeIsNil(std.kb._Node* _Pnode)
    {
        sbyte* isNil = (sbyte*)((nint)_Pnode + 21);
        return isNil;
    }

    /// <summary>
    /// The key's address is reached by passing the node through bru and then brz.
    /// </summary>
    internal static unsafe int* TreeNodeKey(std.kb._Node* _Pnode)
    {
        int* key = brz(bru(_Pnode));
        return key;
    }

    /// <summary>
    /// Tree node layout: left at offset 0, parent at 4, right at 8.
    /// </summary>
    internal static unsafe std.kb._Node** TreeNodeLeft(std.kb._Node* _Pnode)
    {
        std.kb._Node** left = (std.kb._Node**)_Pnode;
        return left;
    }

    internal static unsafe std.kb._Node** TreeNodeParent(std.kb._Node* _Pnode)
    {
        std.kb._Node** parent = (std.kb._Node**)((nint)_Pnode + 4);
        return parent;
    }

    internal static unsafe std.kb._Node** TreeNodeRight(std.kb._Node* _Pnode)
    {
        std.kb._Node** right = (std.kb._Node**)((nint)_Pnode + 8);
        return right;
    }

    /// <summary>
    /// Wraps brx's result for _Keyval into the caller's iterator storage with brn and returns that
    /// same iterator pointer.
    /// </summary>
    internal static unsafe std.jo.iterator* PinMapFind(std.jo* self, std.jo.iterator* iterator, int* _Keyval)
    {
        brn(iterator, brx(self, _Keyval), self);
        std.jo.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Reads the head node pointer at offset 24 and returns the address of its left slot, which
    /// holds the leftmost node.
    /// </summary>
    internal static unsafe std.kb._Node** PinMapLeftmost(std.jo* self)
    {
        std.kb._Node** leftmost = TreeNodeLeft((std.kb._Node*)*(int*)((nint)self + 24));
        return leftmost;
    }
}
