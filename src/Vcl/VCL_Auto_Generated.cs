/*
 * Links managed collections to native VCL objects that are addressed by integer handles.
 * VclComponentCollectionBase is a CollectionBase of components that sits in a tree of
 * IVclContainer objects. Constructors that receive a container register with it. Site, root and
 * handle lookups are forwarded up to that container, while pin registration and storage calls are
 * passed down to nested children and items. VclCollectionProperty<_TMP_TYPE_> keeps a typed list
 * in step with a native collection: its adds go to the native side first, and native add and
 * remove notifications are mirrored into the list. Strings owns a native string list handle and
 * moves text across as ANSI buffers.
 */
namespace Vcl
{
    [System.ComponentModel.Editor(typeof(VclComponentCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public partial class VclComponentCollectionBase : System.Collections.CollectionBase, IVclContainer, System.IDisposable {
        /// <summary>
        /// Handle used when there is no container. Get_Own_Handle returns it only in that case, and
        /// the property-name constructors overwrite it with the handle they look up.
        /// </summary>
        public int m_Handle;
        /// <summary>
        /// Parent in the container tree, or null for the handle-only and parameterless
        /// constructors. With no parent, the forwarding lookups below fall back to null, false or
        /// 0, except Get_VCL_Name_Root, which needs a container.
        /// </summary>
        internal IVclContainer m_Container;
        /// <summary>
        /// Property name on the container's native object. Only the property_name constructors set
        /// it, so it stays null otherwise.
        /// </summary>
        internal string m_Name;
        /// <summary>
        /// Nested containers that registered through Add_VCL_Child; these are separate from the
        /// collection's own items held by CollectionBase.
        /// </summary>
        internal System.Collections.ArrayList m_Children;
        /// <summary>
        /// Created in every constructor with this collection as its owner, and set to null by
        /// ReleaseContents.
        /// </summary>
        protected VclBinaryData fBinaryData;
        protected byte[] m_BinStorage;
        /// <summary>
        /// Registers pins depth-first: nested children first, then each item. Every item must
        /// implement IVclContainer, or the cast throws InvalidCastException.
        /// </summary>
        public virtual void _VCL_RegisterPins()
        {
            System.Collections.IEnumerator enumerator = null, childEnumerator = null;
            System.IDisposable itemDisposable, childDisposable;
            IVclContainer child = null, item = null;

            enumerator = null;
            child = null;
            childEnumerator = m_Children.GetEnumerator();

            try
            {
                while (childEnumerator.MoveNext())
                {
                    child = (IVclContainer)(childEnumerator.Current);
                    child._VCL_RegisterPins();
                }
            }
            finally
            {
                childDisposable = childEnumerator as System.IDisposable;
                if (childDisposable != null)
                {
                    childDisposable.Dispose();
                }
            }

            enumerator = this.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    item = (IVclContainer)(enumerator.Current);
                    item._VCL_RegisterPins();
                }
            }
            finally
            {
                itemDisposable = enumerator as System.IDisposable;
                if (itemDisposable != null)
                {
                    itemDisposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Unregisters in the reverse order of _VCL_RegisterPins: items first, then nested
        /// children.
        /// </summary>
        public virtual void _VCL_UnRegisterPins()
        {
            System.Collections.IEnumerator enumerator = null, itemEnumerator = null;
            System.IDisposable childDisposable, itemDisposable;
            IVclContainer item = null, child = null;

            enumerator = null;
            item = null;
            itemEnumerator = this.GetEnumerator();

            try
            {
                while (itemEnumerator.MoveNext())
                {
                    item = (IVclContainer)(itemEnumerator.Current);
                    item._VCL_UnRegisterPins();
                }
            }
            finally
            {
                itemDisposable = itemEnumerator as System.IDisposable;
                if (itemDisposable != null)
                {
                    itemDisposable.Dispose();
                }
            }

            enumerator = m_Children.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    child = (IVclContainer)(enumerator.Current);
                    child._VCL_UnRegisterPins();
                }
            }
            finally
            {
                childDisposable = enumerator as System.IDisposable;
                if (childDisposable != null)
                {
                    childDisposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Forwards the refresh up to the container; with no container the call does nothing.
        /// </summary>
        public virtual void RefreshRootName()
        {
            if (this.m_Container != null)
            {
                this.m_Container.RefreshRootName();
            }
        }

        public virtual void SetRootName(string name)
        {
            if (this.m_Container != null)
            {
                this.m_Container.RefreshRootName();
            }
        }

        /// <summary>
        /// Site, component and root lookups are answered by the nearest container up the tree, and
        /// a detached collection returns null for each of them.
        /// </summary>
        public virtual System.ComponentModel.ISite GetSite()
        {
            System.ComponentModel.ISite result;
            if (this.m_Container != null)
            {
                result = this.m_Container.GetSite();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Children call this from their own constructors. ArrayList accepts duplicates, and
        /// Remove_VCL_Child drops only the first matching entry.
        /// </summary>
        public virtual void Add_VCL_Child(IVclContainer item)
        {
            this.m_Children.Add(item);
        }

        public virtual void Remove_VCL_Child(IVclContainer item)
        {
            this.m_Children.Remove(item);
        }

        public virtual System.ComponentModel.Component Get_Component()
        {
            System.ComponentModel.Component result;
            if (this.m_Container != null)
            {
                result = this.m_Container.Get_Component();
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual System.ComponentModel.IContainer Get_RootContainer()
        {
            System.ComponentModel.IContainer result;
            if (this.m_Container != null)
            {
                result = this.m_Container.Get_RootContainer();
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual System.ComponentModel.IComponent Get_RootComponent()
        {
            System.ComponentModel.IComponent result;
            if (null != this.m_Container)
            {
                result = this.m_Container.Get_RootComponent();
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual void Set_Own_Handle(int value)
        {
        }

        /// <summary>
        /// The native component list is the sub-object named m_Name of the container's native
        /// object.
        /// </summary>
        public virtual int Get_Own_Handle()
        {
            int result;
            if (null != this.m_Container)
            {
                // With a container, the handle is looked up again on every call rather than
                // cached, so it follows whatever native object the container currently has.
                result = Vcl.Native.Access.VCL_GetObjectProperty(this.m_Container.Get_VCL_Handle(), this.m_Name);
            }
            else
            {
                result = this.m_Handle;
            }
            return result;
        }

        /// <summary>
        /// Pushes storage only to nested children; items are not visited here. InvalidateHandle is
        /// passed through unchanged and is marshalled as a one-byte boolean.
        /// </summary>
        public virtual void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
        {
            foreach (IVclContainer child in this.m_Children)
            {
                child.VCL_PopulateStorage(InvalidateHandle);
            }
        }

        public virtual void VCL_PopulateFromStorage()
        {
            foreach (IVclContainer child in this.m_Children)
            {
                child.VCL_PopulateFromStorage();
            }
        }

        /// <summary>
        /// Marshalled as a one-byte boolean for native callers; a detached collection reports
        /// false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool Get_Has_Storage()
        {
            bool result;
            if (null != this.m_Container)
            {
                result = this.m_Container.Get_Has_Storage();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public virtual int Get_Parent_VCL_Handle()
        {
            int result;
            if (null != this.m_Container)
            {
                result = this.m_Container.Get_VCL_Handle();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// The collection reports its container's handle rather than one of its own, so this
        /// returns the same value as Get_Parent_VCL_Handle, and 0 when detached.
        /// </summary>
        public virtual int Get_VCL_Handle()
        {
            int result;
            if (null != this.m_Container)
            {
                result = this.m_Container.Get_VCL_Handle();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns the same value as Get_VCL_Handle.
        /// </summary>
        public virtual int Get_VCL_NoList_Handle()
        {
            int result = this.Get_VCL_Handle();
            return result;
        }

        public virtual int Get_VCL_FunctionHandle()
        {
            int result;
            if (null != this.m_Container)
            {
                result = this.m_Container.Get_VCL_FunctionHandle();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public virtual string Get_VCL_Name()
        {
            string result = this.m_Name;
            return result;
        }

        public virtual string Get_VCL_Name_Root()
        {
            // If the container's root is "Form1." and m_Name is "Items", the result is
            // "Form1.Items."; this method needs m_Container to be set.
            string result = this.m_Container.Get_VCL_Name_Root() + this.m_Name + ".";
            return result;
        }

        public virtual IVclContainer GetContainer()
        {
            IVclContainer result = this.m_Container;
            return result;
        }

        public virtual string GetItemName()
        {
            // Relies on ToString, so it yields the type's full name unless a subclass overrides
            // ToString.
            string result = this.ToString();
            return result;
        }

        /// <summary>
        /// Handle-only form: there is no container, so the collection joins no tree and
        /// Get_Own_Handle returns the given handle.
        /// </summary>
        public VclComponentCollectionBase(int handle)
        {
            this.m_Handle = handle;
            this.m_Container = null;
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// Registers with the container before m_Children and fBinaryData are created.
        /// </summary>
        public VclComponentCollectionBase(IVclContainer container, int handle, VclComponentCollectionBase other)
        {
            this.m_Handle = handle;
            this.m_Container = container;
            if (null != this.m_Container)
            {
                this.m_Container.Add_VCL_Child(this);
            }
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        public VclComponentCollectionBase(IVclContainer container, int handle)
        {
            this.m_Handle = handle;
            this.m_Container = container;
            if (null != this.m_Container)
            {
                this.m_Container.Add_VCL_Child(this);
            }
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// m_Handle is resolved after m_Container and m_Name are assigned, because Get_Own_Handle
        /// reads both; with a null container the lookup returns the 0 stored just before.
        /// </summary>
        public VclComponentCollectionBase(IVclContainer container, string property_name, VclComponentCollectionBase other)
        {
            this.m_Handle = 0;
            this.m_Container = container;
            this.m_Name = property_name;
            this.m_Handle = this.Get_Own_Handle();
            if (null != this.m_Container)
            {
                this.m_Container.Add_VCL_Child(this);
            }
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// Same order as the constructor above: container and name first, then the handle lookup,
        /// then registration.
        /// </summary>
        public VclComponentCollectionBase(IVclContainer container, string property_name)
        {
            this.m_Handle = 0;
            this.m_Container = container;
            this.m_Name = property_name;
            this.m_Handle = this.Get_Own_Handle();
            if (null != this.m_Container)
            {
                this.m_Container.Add_VCL_Child(this);
            }
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// Container-only form; m_Name stays null and m_Handle stays 0.
        /// </summary>
        public VclComponentCollectionBase(IVclContainer container)
        {
            this.m_Handle = 0;
            this.m_Container = container;
            if (null != this.m_Container)
            {
                this.m_Container.Add_VCL_Child(this);
            }
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// Detached form with handle 0 and no container.
        /// </summary>
        public VclComponentCollectionBase()
        {
            this.m_Handle = 0;
            this.m_Container = null;
            this.m_Children = new System.Collections.ArrayList();
            this.fBinaryData = new VclBinaryData(this);
        }

        /// <summary>
        /// Order: detach from the container, if any, remove each item's component from the designer
        /// site's container, call VCL_PopulateStorage(true), then drop children and binary data.
        /// </summary>
        private void ReleaseContents()
        {
            System.Collections.IEnumerator enumerator = null;
            System.ComponentModel.IComponent component = null;
            System.ComponentModel.ISite site = null;

            enumerator = null;
            System.IDisposable enumeratorDisposable, childrenDisposable, binaryDataDisposable;
            IVclContainer item = null;
            component = null;
            if (null != m_Container)
            {
                m_Container.Remove_VCL_Child(this);
            }
            // Detaching only removes this collection from the container's child list and leaves
            // m_Container set, so the site can still be reached through it here.
            site = this.GetSite();
            if (null != site)
            {
                enumerator = this.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        item = (IVclContainer)(enumerator.Current);
                        component = item.Get_Component();
                        if (null != component)
                        {
                            // Items whose component is null are skipped.
                            site.Container.Remove(component);
                        }
                    }
                }
                finally
                {
                    enumeratorDisposable = enumerator as System.IDisposable;
                    if (enumeratorDisposable != null)
                    {
                        enumeratorDisposable.Dispose();
                    }
                }
            }

            // This must run while m_Children is still set, because VCL_PopulateStorage walks that
            // list; each child receives InvalidateHandle true.
            this.VCL_PopulateStorage(true);

            childrenDisposable = m_Children as System.IDisposable;
            if (childrenDisposable != null)
            {
                childrenDisposable.Dispose();
            }
            m_Children = null;

            binaryDataDisposable = fBinaryData as System.IDisposable;
            if (binaryDataDisposable != null)
            {
                binaryDataDisposable.Dispose();
            }
            fBinaryData = null;
        }

        public virtual void VCL_DestroyIntStorge()
        {

        }

        /// <summary>
        /// Removals through List.Remove and List.RemoveAt call IntDestroy on the item before
        /// CollectionBase drops it, and a null value skips that step. Clear goes through OnClear
        /// instead and does not reach this method.
        /// </summary>
        protected override void OnRemove(int index, object value)
        {
            if (value != null)
            {
                ((IVclComponent)value).IntDestroy();
            }
            base.OnRemove(index, value);
        }

        /// <summary>
        /// Runs after each insert through List, so every inserted item ends up told its collection
        /// with the false flag, even when Add or AddRange has already made that call.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            ((IVclComponent)(value)).SetComponentCollection((VclComponentCollectionBase)this, false);
            base.OnInsertComplete(index, value);
        }
        /// <summary>
        /// Each item is told its collection with the true flag first, then again with false by
        /// OnInsertComplete. Every value must implement IVclComponent.
        /// </summary>
        public void AddRange(System.ComponentModel.Component[] values)
        {
            for (int index = 0; index < values.Length; ++index)
            {
                ((IVclComponent)(values[index])).SetComponentCollection((VclComponentCollectionBase)this, true);
                List.Add(values[index]);
            }
        }

        /// <summary>
        /// SetComponentCollection is called with false before the add, and OnInsertComplete repeats
        /// the same call afterwards.
        /// </summary>
        public void Add(System.ComponentModel.Component value)
        {
            ((IVclComponent)(value)).SetComponentCollection((VclComponentCollectionBase)this, false);
            List.Add(value);
        }

        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// List.Remove throws ArgumentException when value is not in the collection; when value is
        /// found, OnRemove destroys it first.
        /// </summary>
        public void Remove(System.ComponentModel.Component value)
        {
            List.Remove(value);
        }

        public int IndexOf(System.ComponentModel.Component value)
        {
            int result = List.IndexOf(value);
            return result;
        }

        public System.ComponentModel.Component this[int index]
        {
            get
            {
                System.ComponentModel.Component result = (System.ComponentModel.Component)List[index];
                return result;
            }
            // Assigning through List's indexer does not reach OnInsertComplete, so the setter
            // links the new value to this collection itself.
            set
            {
                ((IVclComponent)(value)).SetComponentCollection(this, false);
                List[index] = value;
            }
        }

        /// <summary>
        /// Only the disposing path releases anything; a false argument does nothing.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
        {
            if (e)
            {
                this.ReleaseContents();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Nothing remains for the finalizer after a full dispose, so finalization is skipped.
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Typed collection kept in step with the native collection found through Get_Own_Handle.
    /// DefaultMember names Item as the default member for callers that index through reflection.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class VclCollectionProperty<_TMP_TYPE_> : VclCollectionBase
    {
        /// <summary>
        /// The base factories yield default(_TMP_TYPE_). The add paths dereference the result, so
        /// they rely on a derived type returning a real item.
        /// </summary>
        protected virtual _TMP_TYPE_ CreateInstance()
        {
            _TMP_TYPE_ result = default(_TMP_TYPE_);
            return result;
        }

        protected virtual _TMP_TYPE_ CreateInstance(int CollectionItem)
        {
            _TMP_TYPE_ result = default(_TMP_TYPE_);
            return result;
        }

        protected virtual _TMP_TYPE_ CreateInstance(IVclContainer container, string property_name, _TMP_TYPE_ other)
        {
            _TMP_TYPE_ result = default(_TMP_TYPE_);
            return result;
        }

        public override void IntCollectionNotify(EVCL_COLLECTION_ACTION Action, int Collection, int CollectionItem)
        {
            int index = 0;
            _TMP_TYPE_ item;

            // Returns at once while m_SelfProcessing is set, which Add(_TMP_TYPE_) does around its
            // native call.
            if (this.m_SelfProcessing)
            {
                return;
            }
            // Only notifications for this collection's own native handle are handled; any other
            // notification is ignored.
            if (Collection == this.Get_Own_Handle())
            {
                if (EVCL_COLLECTION_ACTION.cca_notify_add == Action)
                {
                    // The item is built from the native item handle and its storage filled before
                    // it joins the list as it is, owned already, so no native item is added again.
                    item = this.CreateInstance(CollectionItem);
                    ((IVclContainer)(item)).VCL_PopulateStorage(false);
                    ((VclCollectionItem)(object)(item)).CollectionOwner = this;
                    this.List.Add(item);
                    return;
                }
                if (Action == EVCL_COLLECTION_ACTION.cca_notify_remove)
                {
                    // Linear search by native item handle. Only the first match is removed, and no
                    // match leaves the list unchanged.
                    for (index = 0; index < this.Count; ++index)
                    {
                        if (((IVclContainer)this.GetItem(index)).Get_Own_Handle() == CollectionItem)
                        {
                            ((IVclContainer)this.GetItem(index)).Set_Own_Handle(0);
                            this.RemoveAt(index);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies by passing each element of other through Add(_TMP_TYPE_). Each copy therefore
        /// gets its own native item and a fresh instance from CreateInstance, and the source items
        /// stay in other.
        /// </summary>
        protected void CopyContent(VclCollectionProperty<_TMP_TYPE_> other)
        {
            System.Collections.IEnumerator enumerator = null;
            enumerator = other.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    _TMP_TYPE_ current = (_TMP_TYPE_)enumerator.Current;
                    this.Add(current);
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        public VclCollectionProperty(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        /// <summary>
        /// If copying throws, the finally block disposes the partly built object through
        /// base.Dispose(true), and the exception still propagates.
        /// </summary>
        public VclCollectionProperty(IVclContainer container, string property_name, VclCollectionProperty<_TMP_TYPE_> other) : base(container, property_name, other)
        {
            bool flag = false;
            try
            {
                this.CopyContent(other);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public VclCollectionProperty(IVclContainer container, int handle) : base(container, handle)
        {
        }

        /// <summary>
        /// Same guard as the property-name copy constructor: a failed copy disposes the object
        /// before the exception escapes.
        /// </summary>
        public VclCollectionProperty(IVclContainer container, int handle, VclCollectionProperty<_TMP_TYPE_> other) : base(container, handle, other)
        {
            bool flag = false;
            try
            {
                this.CopyContent(other);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public VclCollectionProperty(IVclContainer container) : base(container)
        {
        }

        public VclCollectionProperty(int handle) : base(handle)
        {
        }

        public VclCollectionProperty()
        {
        }
        /// <summary>
        /// Only the upper bound is checked. An index at or past Count returns default(_TMP_TYPE_),
        /// while a negative index is passed on to List.
        /// </summary>
        public _TMP_TYPE_ GetItem(int index)
        {
            _TMP_TYPE_ result;
            if (index < this.Count)
            {
                result = (_TMP_TYPE_)this.List[index];
            }
            else
            {
                result = default(_TMP_TYPE_);
            }
            return result;
        }

        /// <summary>
        /// An index at or past Count is ignored. Unlike the add paths, this assignment does not set
        /// CollectionOwner on value.
        /// </summary>
        public void SetItem(int index, _TMP_TYPE_ value)
        {
            if (index < this.Count)
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Adds count items one at a time through IntAdd; a count of zero or less adds nothing.
        /// </summary>
        public override void Add(int count)
        {
            int index = 0;

            index = 0;
            while (index < count)
            {
                this.IntAdd();
                ++index;
            }
        }

        public _TMP_TYPE_ Add()
        {
            _TMP_TYPE_ result = this.IntAdd();
            return result;
        }

        /// <summary>
        /// nItem itself is never stored. The native item is added first, and only when this
        /// collection has a nonzero handle; PostAdd then stores a new instance built from nItem.
        /// </summary>
        public void Add(_TMP_TYPE_ nItem)
        {
            int handle;
            // The flag stays raised for the whole Collection_Add call, so an add notification
            // arriving during that call is not turned into a second item.
            this.m_SelfProcessing = true;

            handle = Get_Own_Handle();
            if (handle != 0)
            {
                Vcl.Native.Access.Collection_Add(handle);
            }
            this.m_SelfProcessing = false;

            this.PostAdd(nItem);
        }

        protected void PostAdd(_TMP_TYPE_ nItem)
        {
            _TMP_TYPE_ item;
            string itemName = null;

            // Concatenating to null gives just the count, so the name is the new item's index:
            // with 2 items the name is "2" and the item lands at index 2.
            itemName = itemName + this.Count;
            item = this.CreateInstance(this, itemName, nItem);
            this.List.Add(item);
            ((VclCollectionItem)(object)(item)).CollectionOwner = this;
        }

        public void AddRange(_TMP_TYPE_[] values)
        {
            for (int index = 0; index < values.Length; ++index)
            {
                this.Add(values[index]);
            }
        }

        /// <summary>
        /// Untyped entry point for callers that only know VclCollectionItem. The cast goes through
        /// object because _TMP_TYPE_ has no constraint.
        /// </summary>
        public override VclCollectionItem BaseAdd()
        {
            VclCollectionItem result = (VclCollectionItem)(object)(this.IntAdd());
            return result;
        }

        /// <summary>
        /// Steps run in order: create, add to the list, set the owner, then VCLUpdate, so the item
        /// already has its owner when it updates.
        /// </summary>
        protected _TMP_TYPE_ IntAdd()
        {
            _TMP_TYPE_ item, added;

            item = CreateInstance();
            List.Add(item);
            ((VclCollectionItem)(object)(item)).CollectionOwner = this;
            ((VclCollectionItem)(object)(item)).VCLUpdate();
            added = item;
            _TMP_TYPE_ result = added;
            return result;
        }

        /// <summary>
        /// Creates an item without adding it to the list or setting its owner.
        /// </summary>
        protected _TMP_TYPE_ InitAdd()
        {
            _TMP_TYPE_ item = this.CreateInstance();
            return item;
        }

        /// <summary>
        /// OnInsertComplete adds the native item and moves it to the same index.
        /// </summary>
        protected void Insert(int index, _TMP_TYPE_ newItem)
        {
            List.Insert(index, newItem);
            ((VclCollectionItem)(object)(newItem)).CollectionOwner = this;
        }

        public void Remove(_TMP_TYPE_ nItem)
        {
            List.Remove(nItem);
        }

        /// <summary>
        /// Indices outside 0 to Count-1 are ignored rather than passed to RemoveAt.
        /// </summary>
        public void Remove(int nItemIndex)
        {
            if ((nItemIndex >= Count) || (nItemIndex < 0))
            {

            }
            else
            {
                base.RemoveAt(nItemIndex);
            }
        }
    }
    /// <summary>
    /// Picture-valued property with no members of its own; each constructor forwards its arguments
    /// to VclProperty.
    /// </summary>
    public class VclPicture : VclProperty
    {
        public VclPicture(IVclContainer container, string property_name, VclPicture other) : base(container, property_name, other)
        {
        }

        public VclPicture(IVclContainer container, string property_name) : base(container, property_name)
        {
        }

        public VclPicture()
        {
        }
    }
    /// <summary>
    /// Managed owner of a native string list. Each operation passes fHandle to a Module1 call, and
    /// text crosses the boundary as ANSI buffers.
    /// </summary>
    public class Strings : System.IDisposable {
        /// <summary>
        /// Each instance creates its own native list when constructed; Dispose releases it through
        /// VCL_Delete once, clearing the handle.
        /// </summary>
        private int fHandle = Module1.VCL_CreateStringList();

        public Strings() {
        }

        private void ReleaseHandle() {
            Module1.VCL_Delete(fHandle);
            fHandle = 0;
        }

        /// <summary>
        /// The buffer from StringToAnsi is freed with Marshal.FreeHGlobal once the add has returned;
        /// returns the index the add reports.
        /// </summary>
        public unsafe int Add(string str) {
            sbyte* nativeStr = Module1.StringToAnsi(str);
            int intRes;
            System.IntPtr intPtr;
            int addedIndex = Module1.VCL_AddStringsItem(fHandle, nativeStr);

            intPtr = new System.IntPtr((void*)(nativeStr));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
            intRes = addedIndex;
            return intRes;
        }

        /// <summary>
        /// Deletion at index is left entirely to the native list.
        /// </summary>
        public void Delete(int index) {
            Module1.VCL_DeleteStringsItem(fHandle, index);
        }

        public void Clear() {
            Module1.VCL_ClearStrings(fHandle);
        }

        /// <summary>
        /// Read from the native list on every access; nothing is cached.
        /// </summary>
        public int Count {
            get {
                int result = Module1.VCL_GetStringsCount(fHandle);
                return result;
            }
        }

        public unsafe string this[int index] {
            get {
                int intStr;
                string strResult = null;

                // The native string is copied into a managed string before VCL_DestroyAnsiString
                // frees it; this order must hold, or the copy would read freed memory.
                intStr = Module1.VCL_GetStringsItem(fHandle, index);
                strResult = new string(Module1.VCL_GetCString(intStr));
                Module1.VCL_DestroyAnsiString(intStr);
                string str = strResult;
                return str;
            }
            set {
                // The setter converts value to an ANSI buffer, hands it to the native list, then
                // frees it with FreeHGlobal after the call has returned.
                sbyte* intStr = Module1.StringToAnsi(value);
                Module1.VCL_SetStringsItem(fHandle, index, intStr);

                System.IntPtr intPtr = new System.IntPtr((void*)(intStr));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
            }
        }

        /// <summary>
        /// Exposes the raw handle for passing to other native calls; it reads 0 once ReleaseHandle
        /// has run.
        /// </summary>
        public int Get_VCL_Handle() {
            int result = this.fHandle;
            return result;
        }

        /// <summary>
        /// Only the disposing path releases the native list; a false argument does nothing.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e) {
            if (e) {
                this.ReleaseHandle();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
