/*
 * Wraps a native object identified by an integer handle behind a designer-visible Component. A
 * handle of 0 means no native instance exists. Constructors build the child list, link list and
 * binary-data helper, and subscribe to Application.ApplicationExit; only the constructors that
 * take a root also register a root handle. OpenVcl creates the handle. BeginInit saves state
 * through VCL_PopulateStorage and drops the handle, and the outermost EndInit calls
 * MakeVCLInstance to create it again. Saving, restoring and pin registration all recurse through
 * m_Children. Dispose ends in ReleaseResources, which removes the root handle and deletes the
 * native object.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.VisualC;

namespace Vcl {
    [ToolboxItem(false)]
    public partial class VclComponent : Component, IVclContainer, IVclComponent, ISupportInitialize, ICustomTypeDescriptor
    {
        /// <summary>
        /// Collection assigned through SetComponentCollection; it is null until then.
        /// </summary>
        internal VclComponentCollectionBase m_ComponentCollection;

        /// <summary>
        /// True when the component counts as a collection member; GetAttributes then hides it from
        /// the design surface. Some constructors set it before any collection is assigned.
        /// </summary>
        internal bool m_HasComponentCollection;

        /// <summary>
        /// Native handle; 0 means none. OpenVcl and Set_Own_Handle set it, and IntDestroy,
        /// DisposeVcl and BeginInit reset it to 0.
        /// </summary>
        protected int m_Handle;

        protected string m_Name;

        protected IComponent m_RootComponent;

        /// <summary>
        /// Result of AddRootHandle. It stays 0 in constructors that take no root, which makes
        /// RefreshRootName do nothing.
        /// </summary>
        protected int m_RootHandle;

        /// <summary>
        /// Fallback name that RefreshRootName uses when the root component has no site.
        /// </summary>
        protected string m_RootName;

        /// <summary>
        /// Child containers that receive the recursive storage, restore and pin registration calls.
        /// </summary>
        protected ArrayList m_Children;

        /// <summary>
        /// Nesting depth of BeginInit/EndInit pairs.
        /// </summary>
        protected int m_InUpdate;

        /// <summary>
        /// Captured once at construction from LicenseManager.UsageMode, so it does not follow later
        /// siting the way DesignMode does.
        /// </summary>
        protected bool m_FromDesignMode;

        /// <summary>
        /// Last non-null site assigned; it survives Site being set to null afterwards.
        /// </summary>
        protected ISite m_Site;

        protected VclBinaryData fBinaryData;

        /// <summary>
        /// State saved while no native object exists; it is set to null once it has been applied.
        /// </summary>
        protected byte[] m_BinStorage;

        /// <summary>
        /// Guard that makes ReleaseResources run its body at most once.
        /// </summary>
        protected bool m_IsDisposed;

        /// <summary>
        /// Only the IContainer constructor sets this.
        /// </summary>
        protected IContainer m_Container;

        protected ArrayList m_CompLinks;

        /// <summary>
        /// The root is stored before AddRootHandle runs because AddRootHandle reads
        /// m_RootComponent. If any step throws, flag stays false and the finally block calls the
        /// base Component.Dispose(true) directly, so this class's ReleaseResources does not run on
        /// that path.
        /// </summary>
        public VclComponent(IComponent root)
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                m_RootComponent = root;
                AddRootHandle();
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        /// <summary>
        /// Same as the root-only constructor, except it also marks the component as a collection
        /// member. Neither FormInitSection nor __unnamed002 is read here.
        /// </summary>
        public VclComponent(IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                m_RootComponent = root;
                m_HasComponentCollection = true;
                AddRootHandle();
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        public VclComponent(IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection)
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                m_RootComponent = root;
                m_HasComponentCollection = true;
                AddRootHandle();
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        /// <summary>
        /// Without a root, AddRootHandle is never called. m_RootHandle therefore stays 0, and
        /// RemoveRootHandle later passes 0.
        /// </summary>
        public VclComponent([MarshalAs(UnmanagedType.U1)] bool FormInitSection)
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                m_HasComponentCollection = true;
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        /// <summary>
        /// Adds itself to the given container and keeps that container for Get_RootContainer.
        /// m_HasComponentCollection stays false and no root handle is registered.
        /// </summary>
        public VclComponent(IContainer container)
        {
            bool flag = false;
            try
            {
                m_Container = container;
                m_IsDisposed = false;
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                container.Add(this);
                m_CompLinks = new ArrayList();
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

        public VclComponent(int e)
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                // Here collection membership depends on Module1.IFormCount, and no root handle is
                // created, so m_RootHandle stays 0 and RefreshRootName does nothing.
                m_HasComponentCollection = (Module1.IFormCount > 0);
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        /// <summary>
        /// Behaves like the int constructor: collection membership follows Module1.IFormCount, and
        /// no root handle is created.
        /// </summary>
        public VclComponent()
        {
            bool flag = false;
            try
            {
                m_IsDisposed = false;
                m_HasComponentCollection = (Module1.IFormCount > 0);
                m_Children = new ArrayList();
                Application.ApplicationExit += OnApplicationExit;
                m_FromDesignMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
                fBinaryData = new VclBinaryData(this);
                m_CompLinks = new ArrayList();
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

        /// <summary>
        /// m_IsDisposed is set before teardown, so a second call returns at once. The order is:
        /// unsubscribe from exit, remove the root handle, save state and delete the native object
        /// in DisposeVcl, then dispose the binary-data helper if it is IDisposable.
        /// </summary>
        private void ReleaseResources()
        {
            if (m_IsDisposed)
            {
                return;
            }
            Application.ApplicationExit -= OnApplicationExit;
            m_IsDisposed = true;
            RemoveRootHandle();
            DisposeVcl();
            IDisposable disposable = fBinaryData as IDisposable;
            if (disposable != null)
            {
                disposable!.Dispose();
            }
            fBinaryData = null;
        }

        /// <summary>
        /// Links are recorded only while no native handle exists; once Get_VCL_Handle is nonzero
        /// the call is ignored.
        /// </summary>
        public void _AddCompLink(IVclContainer AComponent)
        {
            if (Get_VCL_Handle() == 0)
            {
                m_CompLinks.Add(AComponent);
            }
        }

        /// <summary>
        /// ArrayList.Remove does nothing when the item is absent, so removing an unknown link is
        /// harmless.
        /// </summary>
        public void _RemoveCompLink(IVclContainer AComponent)
        {
            m_CompLinks.Remove(AComponent);
        }

        /// <summary>
        /// The getter reads the base site, but the setter also copies each non-null value into
        /// m_Site for GetSite.
        /// </summary>
        public override ISite Site
        {
            get
            {
                ISite site = base.Site;
                return site;
            }
            set
            {
                base.Site = value;
                if (value != null)
                {
                    m_Site = value;
                }
            }
        }

        public virtual void VCL_DestroyIntStorge()
        {
        }

        /// <summary>
        /// Keeps the native object's state (its binary image) and that of the sub-objects while
        /// the object is deleted; VCL_PopulateFromStorage gives it to the next one.
        /// </summary>
        public virtual void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
        {
            if (m_Handle != 0)
            {
                m_BinStorage = Module1.VCL_GetBinaryData(m_Handle);
            }
            foreach (IVclContainer item in m_Children)
            {
                item.VCL_PopulateStorage(InvalidateHandle);
            }
        }

        /// <summary>
        /// State is applied only when both a handle and saved data exist, and clearing m_BinStorage
        /// ensures it is applied once. With a handle of 0, the data is kept for a later call.
        /// Children recurse in either case.
        /// </summary>
        public virtual void VCL_PopulateFromStorage()
        {
            if (m_Handle != 0 && m_BinStorage != null)
            {
                Module1.VCL_SetBinaryData(m_Handle, m_BinStorage);
                m_BinStorage = null;
            }
            foreach (IVclContainer item in m_Children)
            {
                item.VCL_PopulateFromStorage();
            }
        }

        public virtual void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
        {
        }

        /// <summary>
        /// A null argument clears membership and nothing else happens. For a collection without
        /// storage, MakeVCLInstance runs when either handle is 0; its argument is Get_Has_Storage,
        /// which is false on this branch. Then, if both handles are nonzero (say 10 and 20),
        /// VCL_SetComponentList(10, 20) links them.
        /// </summary>
        public virtual void SetComponentCollection(VclComponentCollectionBase aValue, [MarshalAs(UnmanagedType.U1)] bool FromAddRange)
        {
            m_ComponentCollection = aValue;
            m_HasComponentCollection = (m_ComponentCollection != null);
            if (m_HasComponentCollection && !aValue.Get_Has_Storage())
            {
                if (Get_VCL_Handle() == 0 || aValue.Get_Own_Handle() == 0)
                {
                    MakeVCLInstance(aValue.Get_Has_Storage());
                }
            }
            if (aValue != null && Get_VCL_Handle() != 0 && aValue.Get_Own_Handle() != 0)
            {
                Module1.VCL_SetComponentList(Get_VCL_Handle(), aValue.Get_Own_Handle());
            }
        }

        public virtual void IntDestroy()
        {
            // Unlike BeginInit, this path does not call _VCL_UnRegisterPins before the delete.
            if (m_Handle != 0)
            {
                int num = m_Handle;
                // Storage is populated before deletion, while the handle is still valid; the
                // handle is cleared so that Dispose does not delete it again.
                VCL_PopulateStorage(true);
                Module1.VCL_Delete(num);
                m_Handle = 0;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetBelongsToComponentCollection()
        {
            bool hasComponentCollection = m_HasComponentCollection;
            return hasComponentCollection;
        }

        public virtual Component Get_Component()
        {
            Component component = this;
            return component;
        }

        public virtual IContainer Get_RootContainer()
        {
            IContainer container = m_Container;
            return container;
        }

        /// <summary>
        /// When sited with a designer host, m_RootComponent is overwritten with the host's root, so
        /// calling this getter changes state. Otherwise it returns the stored root, which may be
        /// null.
        /// </summary>
        public virtual IComponent Get_RootComponent()
        {
            IDesignerHost designerHost = null;
            if (Site != null)
            {
                designerHost = (IDesignerHost)Site.GetService(typeof(IDesignerHost));
                if (designerHost != null)
                {
                    m_RootComponent = designerHost!.RootComponent;
                }
            }
            IComponent rootComponent = m_RootComponent;
            return rootComponent;
        }

        public virtual void Add_VCL_Child(IVclContainer item)
        {
            m_Children.Add(item);
        }

        public virtual void Remove_VCL_Child(IVclContainer item)
        {
            m_Children.Remove(item);
        }

        public virtual int Get_Own_Handle()
        {
            int handle = m_Handle;
            return handle;
        }

        public virtual void Set_Own_Handle(int value)
        {
            m_Handle = value;
        }

        /// <summary>
        /// The base class always returns null here.
        /// </summary>
        public virtual IVclContainer GetContainer()
        {
            IVclContainer vcl = null;
            return vcl;
        }

        /// <summary>
        /// Returns null when the component has no site.
        /// </summary>
        public virtual string GetItemName()
        {
            string text;
            if (Site != null)
            {
                text = Site.Name;
            }
            else
            {
                text = null;
            }
            return text;
        }

        /// <summary>
        /// The base class reports no storage, so SetComponentCollection uses the same check on the
        /// collection side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Get_Has_Storage()
        {
            bool result = false;
            return result;
        }

        public virtual int Get_VCL_Handle()
        {
            int result = m_Handle;
            return result;
        }

        /// <summary>
        /// This forwards to the virtual Get_VCL_Handle, so an override of that method changes this
        /// result as well.
        /// </summary>
        public virtual int Get_VCL_NoList_Handle()
        {
            int result = Get_VCL_Handle();
            return result;
        }

        /// <summary>
        /// The base class always returns 0 here.
        /// </summary>
        public virtual int Get_Parent_VCL_Handle()
        {
            int result = 0;
            return result;
        }

        public virtual int Get_VCL_FunctionHandle()
        {
            int result = m_Handle;
            return result;
        }

        public virtual string Get_VCL_Name()
        {
            string text = m_Name;
            return text;
        }

        /// <summary>
        /// The base class always returns an empty string here.
        /// </summary>
        public virtual string Get_VCL_Name_Root()
        {
            string text = "";
            return text;
        }

        protected void AddRootHandle()
        {
            m_RootHandle = Module1.VCL_AddRootComponentEx(m_RootComponent);
        }

        /// <summary>
        /// Runs even when no root handle was added, in which case it passes 0.
        /// </summary>
        protected void RemoveRootHandle()
        {
            Module1.VCL_DelRootComponent(m_RootHandle);
        }

        /// <summary>
        /// m_Name is stored even when makeInstance is false. The design flag is chosen like this:
        /// with formInitSection true, only m_FromDesignMode counts; otherwise DesignMode ||
        /// m_FromDesignMode counts. For example, at run time, unsited and not in form init, num
        /// stays 0.
        /// </summary>
        protected unsafe void OpenVcl(string name, [MarshalAs(UnmanagedType.U1)] bool formInitSection, [MarshalAs(UnmanagedType.U1)] bool makeInstance)
        {
            m_Name = name;
            if (makeInstance)
            {
                int num = 0;
                bool formInitSection2;
                IntPtr intPtr;
                if (formInitSection)
                {
                    formInitSection2 = false;
                }
                else
                {
                    formInitSection2 = DesignMode;
                }
                if (formInitSection2 || m_FromDesignMode)
                {
                    num = 1;
                }
                intPtr = (IntPtr)(void*)Module1.StringToAnsi(name);
                // The pointer from Module1.StringToAnsi is freed as soon as VCL_NewComponent
                // returns, so it is only valid for the duration of that call. The design-time flag
                // passed with it is 1 when either check below holds.
                m_Handle = Module1.VCL_NewComponent((sbyte*)(void*)intPtr, m_RootHandle, num, formInitSection);
                Marshal.FreeHGlobal(intPtr);
                // What was kept while no native object existed goes to the new one.
                VCL_PopulateFromStorage();
                // Pins are registered only after the saved state has been restored into the new
                // object.
                _VCL_RegisterPins();
            }
        }

        /// <summary>
        /// The base implementation does nothing.
        /// </summary>
        protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
        {
        }

        /// <summary>
        /// Registers this object first, then each child depth-first. The explicit enumerator is
        /// disposed in finally if it implements IDisposable.
        /// </summary>
        public virtual void _VCL_RegisterPins()
        {
            IEnumerator enumerator = null;
            IDisposable disposable;
            IVclContainer component = null;
            Module1.RegisterPins(this);
            enumerator = m_Children.GetEnumerator();
            try
            {
                while (enumerator!.MoveNext())
                {
                    component = (IVclContainer)enumerator!.Current;
                    component!._VCL_RegisterPins();
                }
            }
            finally
            {
                disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable!.Dispose();
                }
            }
        }

        /// <summary>
        /// The base class makes no Module1 call for itself; it only recurses into the children.
        /// </summary>
        public virtual void _VCL_UnRegisterPins()
        {
            IEnumerator enumerator = null;
            IDisposable disposable;
            IVclContainer component = null;
            enumerator = m_Children.GetEnumerator();
            try
            {
                while (enumerator!.MoveNext())
                {
                    component = (IVclContainer)enumerator!.Current;
                    component!._VCL_UnRegisterPins();
                }
            }
            finally
            {
                disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable!.Dispose();
                }
            }
        }

        /// <summary>
        /// Nothing happens without a root handle. The name is the root's site name when the root
        /// and its site exist, otherwise m_RootName. Each Get_RootComponent call may refresh the
        /// root from the designer host. The name goes to the owner handle that Module1 derives from
        /// this object's handle, and the ANSI buffer is freed right after.
        /// </summary>
        public virtual unsafe void RefreshRootName()
        {
            string text = null;
            if (m_RootHandle != 0)
            {
                text = m_RootName;
                if (Get_RootComponent() != null && Get_RootComponent()!.Site != null)
                {
                    text = Get_RootComponent()!.Site!.Name!;
                }
                IntPtr intPtr = (IntPtr)(void*)Module1.StringToAnsi(text);
                Module1.VCL_SetComponentName(Module1.VCL_GetRootOwnerHandle(Get_Own_Handle()), (sbyte*)(void*)intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
        }

        public virtual void SetRootName(string name)
        {
            m_RootName = name;
        }

        public virtual ISite GetSite()
        {
            ISite site = m_Site;
            return site;
        }

        /// <summary>
        /// The handle is copied before storage is saved and reset to 0 after the delete. That makes
        /// repeat calls, such as ApplicationExit followed by Dispose, do nothing.
        /// </summary>
        protected void DisposeVcl()
        {
            if (m_Handle != 0)
            {
                IDisposable disposable;
                int num = m_Handle;
                VCL_PopulateStorage(true);
                disposable = m_Children as IDisposable;
                if (disposable != null)
                {
                    disposable!.Dispose();
                }
                Module1.VCL_Delete(num);
                m_Handle = 0;
            }
        }

        /// <summary>
        /// Exit can arrive before Dispose; ReleaseResources removes this handler.
        /// </summary>
        protected void OnApplicationExit(object sender, EventArgs e)
        {
            DisposeVcl();
        }

        /// <summary>
        /// True while inside BeginInit/EndInit, or whenever no native handle exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool GetInUpdate()
        {
            bool p = m_InUpdate > 0 || m_Handle == 0;
            return p;
        }

        protected void BeginLoading()
        {
            Module1.VCL_BeginLoading(m_Handle);
        }

        /// <summary>
        /// Uses the same design-flag rule as OpenVcl when not in form init: 1 if DesignMode or
        /// m_FromDesignMode.
        /// </summary>
        protected void EndLoading()
        {
            int num = 0;
            if (DesignMode || m_FromDesignMode)
            {
                num = 1;
            }
            Module1.VCL_EndLoading(m_Handle, num);
        }

        /// <summary>
        /// The base getter returns null, and the setter discards the value.
        /// </summary>
        protected virtual VclBinaryData InternalData
        {
            get
            {
                VclBinaryData result = null;
                return result;
            }
            set
            {
            }
        }

        /// <summary>
        /// BeginLoading runs only on the first level and receives the handle before it is cleared.
        /// For example, with two nested calls, the first saves state, unregisters pins and deletes
        /// the object; the second finds a handle of 0 and only raises the count to 2.
        /// </summary>
        public virtual void BeginInit()
        {
            if (m_InUpdate == 0)
            {
                BeginLoading();
            }
            m_InUpdate++;
            if (m_Handle != 0)
            {
                int num = m_Handle;
                VCL_PopulateStorage(true);
                _VCL_UnRegisterPins();
                Module1.VCL_Delete(num);
                m_Handle = 0;
            }
        }

        public virtual void EndInit()
        {
            // Only the outermost call makes the native object again (it takes the state kept by
            // BeginInit as it opens) and ends loading.
            m_InUpdate--;
            // Tracing Begin, Begin, End, End gives counts 1, 2, 1, 0, so only the last call
            // recreates. An EndInit without a matching BeginInit drives the count to -1, and
            // nothing is done.
            if (m_InUpdate == 0)
            {
                if (m_Handle == 0)
                {
                    MakeVCLInstance(false);
                }
                EndLoading();
            }
        }

        /// <summary>
        /// For collection members, any DesignTimeVisibleAttribute is removed and
        /// DesignTimeVisible(false) is appended, which hides the component from the design surface.
        /// Other components get the default attributes unchanged.
        /// </summary>
        public virtual AttributeCollection GetAttributes()
        {
            AttributeCollection attributes = null;
            int num;
            ArrayList arrayList = null;
            attributes = TypeDescriptor.GetAttributes(this, true);
            if (m_HasComponentCollection)
            {
                arrayList = new ArrayList();
                for (num = 0; num < attributes.Count; num++)
                {
                    if (attributes[num]!.TypeId != typeof(DesignTimeVisibleAttribute))
                    {
                        arrayList!.Add(attributes[num]);
                    }
                }
                arrayList!.Add(new DesignTimeVisibleAttribute(false));
                attributes = new AttributeCollection((Attribute[])arrayList!.ToArray(typeof(Attribute)));
            }
            AttributeCollection result = attributes;
            return result;
        }

        /// <summary>
        /// This method and those below pass true for noCustomTypeDesc, which makes TypeDescriptor
        /// skip this ICustomTypeDescriptor implementation and avoids calling back into these
        /// methods.
        /// </summary>
        public virtual string GetClassName()
        {
            string className = TypeDescriptor.GetClassName(this, true);
            return className;
        }

        public virtual string GetComponentName()
        {
            string componentName = TypeDescriptor.GetComponentName(this, true);
            return componentName;
        }

        public virtual TypeConverter GetConverter()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(this, true);
            return converter;
        }

        public virtual EventDescriptor GetDefaultEvent()
        {
            EventDescriptor defaultEvent = TypeDescriptor.GetDefaultEvent(this, true);
            return defaultEvent;
        }

        public virtual PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptor defaultProperty = TypeDescriptor.GetDefaultProperty(this, true);
            return defaultProperty;
        }

        public virtual object GetEditor(Type editorBaseType)
        {
            object editor = TypeDescriptor.GetEditor(this, editorBaseType, true);
            return editor;
        }

        public virtual EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            EventDescriptorCollection events = TypeDescriptor.GetEvents(this, attributes, true);
            return events;
        }

        public virtual EventDescriptorCollection GetEvents()
        {
            EventDescriptorCollection events = TypeDescriptor.GetEvents(this, true);
            return events;
        }

        public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
            return properties;
        }

        public virtual PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, true);
            return properties;
        }

        /// <summary>
        /// Every property is treated as owned by this object.
        /// </summary>
        public virtual object GetPropertyOwner(PropertyDescriptor pd)
        {
            object result = this;
            return result;
        }

        /// <summary>
        /// With disposing true, ReleaseResources runs and the base dispose follows even if it
        /// throws. The finalizer path (false) skips ReleaseResources, so neither the handle nor the
        /// exit subscription is released there.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
