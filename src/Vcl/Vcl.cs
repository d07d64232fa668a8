/*
 * Managed wrappers for a tree of native objects that are addressed by integer handles. The tree
 * has three kinds of node: nested properties, collection items and collections. Each node keeps
 * its container and a list of child nodes, and properties and collections add themselves to their
 * container when constructed. A handle is usually resolved lazily by asking the native side for
 * the sub-object with this node's name inside the parent's native object, so resolution climbs the
 * container chain. Storage and pin calls recurse through the child lists, and collections also
 * walk their items. Item inserts and removals are passed on to the native collection.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Vcl.Native;

namespace Vcl {
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.ObjectModel;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	[TypeConverter(typeof(VclPropertyConverter))]
	[ToolboxItem(false)]
	public partial class VclProperty : IVclContainer, IDisposable
	{
		/// <summary>
		/// The owning node, or null for a root built from a bare handle. Name paths, root objects
		/// and the parent handle are all taken from it.
		/// </summary>
		protected IVclContainer m_Container;
		/// <summary>
		/// Cached native handle, where 0 means not yet resolved or invalidated. Get_VCL_Handle
		/// fills it by name lookup on demand.
		/// </summary>
		protected int m_Handle;
		/// <summary>
		/// Name of this sub-object inside the container's native object, used for handle lookup and
		/// name paths. Only the name-taking constructors set it.
		/// </summary>
		protected string m_Name;
		/// <summary>
		/// Makes VclProperty_Dispose run its cleanup once; later calls return at once.
		/// </summary>
		protected bool m_IsDisposed;
		/// <summary>
		/// Nodes that registered through Add_VCL_Child. Pin and storage calls are forwarded to each
		/// of them. The field is set to null on dispose, so calls that walk it fail after disposal.
		/// </summary>
		protected ArrayList m_Children;
		protected VclBinaryData fBinaryData;
		protected byte[] m_BinStorage;

		#region IVclContainer Implementation

		/// <summary>
		/// Registers nothing itself and forwards to each child in list order. Every entry must be
		/// an IVclContainer, because any other object makes the cast throw InvalidCastException.
		/// </summary>
		public virtual void _VCL_RegisterPins()
		{
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_RegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
		}

		/// <summary>
		/// Mirror of _VCL_RegisterPins, forwarding unregistration to each child in list order.
		/// </summary>
		public virtual void _VCL_UnRegisterPins()
		{
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_UnRegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
		}

		public virtual void RefreshRootName()
		{
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		/// <summary>
		/// The name argument is not read. The call only asks the container chain to refresh,
		/// exactly as RefreshRootName does.
		/// </summary>
		public virtual void SetRootName(string name)
		{
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		public virtual System.ComponentModel.ISite GetSite()
		{
			if (m_Container != null)
				return m_Container.GetSite();
			return null;
		}

		/// <summary>
		/// There is no duplicate check. An item added twice receives forwarded calls twice, and
		/// Remove_VCL_Child removes only its first occurrence.
		/// </summary>
		public virtual void Add_VCL_Child(IVclContainer item)
		{
			m_Children.Add(item);
		}

		public virtual void Remove_VCL_Child(IVclContainer item)
		{
			m_Children.Remove(item);
		}

		public virtual System.ComponentModel.Component Get_Component()
		{
			if (m_Container != null)
				return m_Container.Get_Component();
			return null;
		}

		public virtual System.ComponentModel.IContainer Get_RootContainer()
		{
			if (m_Container != null)
				return m_Container.Get_RootContainer();
			return null;
		}

		public virtual System.ComponentModel.IComponent Get_RootComponent()
		{
			if (m_Container != null)
				return m_Container.Get_RootComponent();
			return null;
		}

		/// <summary>
		/// Returns the cached handle if set, or 0 while the parent has no native object. Otherwise
		/// Get_VCL_Handle does the name lookup and caches the result.
		/// </summary>
		public virtual int Get_Own_Handle()
		{
			if (m_Handle != 0)
				return m_Handle;
			else if (Get_Parent_VCL_Handle() == 0)
				return 0;
			else 
				return Get_VCL_Handle();
		}

		public virtual void Set_Own_Handle(int value)
		{
			m_Handle = value; 
		}

		/// <summary>
		/// With a container, the answer comes from the top of the chain. A detached property
		/// reports true only while its handle is 0, since with no container Get_VCL_Handle can only
		/// return m_Handle or 0.
		/// </summary>
		public virtual bool Get_Has_Storage()
		{
			if (m_Container != null)
				return m_Container.Get_Has_Storage();
			else if (Get_VCL_Handle() != 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Lazy resolution. Example: m_Handle 0, parent handle 500 and m_Name "Font" give
		/// VCL_GetObjectProperty(500, "Font"), and the result is cached. A lookup result of 0 is
		/// not remembered, so the next call tries again.
		/// </summary>
		public virtual int Get_VCL_Handle()
		{
			if (m_Handle != 0)
				return m_Handle;
			else if (Get_Parent_VCL_Handle() == 0)
				return 0;

			if (m_Handle == 0)
				m_Handle = Get_Own_HandleByName();

			return m_Handle;
		}

		public virtual int Get_VCL_NoList_Handle()
		{
			int result = Get_VCL_Handle();
			return result;
		}

		/// <summary>
		/// Asking the container for its handle may start that container's own lazy lookup, so one
		/// call can resolve the whole chain upward.
		/// </summary>
		public virtual int Get_Parent_VCL_Handle()
		{
			if (m_Container != null)
				return m_Container.Get_VCL_Handle();
			return 0;
		}

		public virtual IVclContainer GetContainer()
		{
			return m_Container;
		}

		public virtual string GetItemName()
		{
			return ToString();
		}

		/// <summary>
		/// The function handle comes from the topmost node of the chain. Only a detached property
		/// falls back to its own handle.
		/// </summary>
		public virtual int Get_VCL_FunctionHandle()
		{
			if (m_Container != null)
				return m_Container.Get_VCL_FunctionHandle();
			return Get_VCL_Handle();
		}

		public virtual string Get_VCL_Name()
		{
			return m_Name;
		}

		/// <summary>
		/// Builds the dotted prefix from the top down, each name followed by '.'. If the container
		/// yields "A." and m_Name is "Font", the result is "A.Font.". A detached property yields ""
		/// and leaves its own name out.
		/// </summary>
		public virtual string Get_VCL_Name_Root()
		{
			if (m_Container != null)
				return m_Container.Get_VCL_Name_Root() + m_Name + '.';
			return "";
		}
		

		#region Internal Storage Support
		// no attribs because we shall let _VCL_xxx handle it
		protected virtual VclBinaryData InternalData
		{
			// The getter returns null and the setter drops the value. Because the property is
			// virtual, a subclass can replace both.
			get { return null; }
			set { /*discard, this object is read-only*/ }
		}

		public virtual void VCL_DestroyIntStorge()
		{ }

		/// <summary>
		/// Children are processed first, while this property's handle is still set, so a child that
		/// needs its parent's handle during the call can still reach it.
		/// </summary>
		public virtual void VCL_PopulateStorage(bool InvalidateHandle)
		{
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateStorage(InvalidateHandle);
			// The native sub-object goes with its owner's; its handle is looked up by name again.
			if (InvalidateHandle)
				m_Handle = 0;
		}

		/// <summary>
		/// Only the children are restored here. This property's own handle comes back lazily
		/// through Get_VCL_Handle.
		/// </summary>
		public virtual void VCL_PopulateFromStorage()
		{
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// The native sub-object named m_Name that the parent's native object holds, 0 while the
		/// parent has none.
		/// </summary>
		protected int Get_Own_HandleByName()
		{
			return Access.VCL_GetObjectProperty(Get_Parent_VCL_Handle(), m_Name);
		}


		#endregion

		#endregion
		

		#region Common Initialization Support
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened) {
		}

		#endregion


		/// <summary>
		/// Both names are converted to unmanaged ANSI buffers for the native call. The buffers are
		/// freed with Marshal.FreeHGlobal once the call returns, so the native side must not keep
		/// the pointers.
		/// </summary>
		protected unsafe int VCL_CreateCall(int Library, string FunctionName, string InstantiatorName) {
			sbyte* p = Module1.StringToAnsi(FunctionName);
			sbyte* instName = Module1.StringToAnsi(InstantiatorName);
			int result = Access.VCL_CreateCall(Library, p, instName);
			IntPtr ptr = new IntPtr((void*)instName);
			Marshal.FreeHGlobal(ptr);
			ptr = new IntPtr((void*)p);
			Marshal.FreeHGlobal(ptr);
			return result;
		}

		/// <summary>
		/// Builds a detached root around an existing native handle, with no container and no name.
		/// </summary>
		public VclProperty(int handle) {
			m_Container = null;
			m_Handle = handle;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		public VclProperty(IVclContainer container, int handle, VclProperty other) {
			m_Container = container;
			m_Handle = handle;
			m_IsDisposed = false;
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		public VclProperty(IVclContainer container, int handle) {
			m_Container = container;
			m_Handle = handle;
			m_IsDisposed = false;
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		/// <summary>
		/// The handle is looked up by name immediately, so m_Container and m_Name must already be
		/// set. If the container has no native object yet, the handle stays 0 and is retried later.
		/// </summary>
		public VclProperty(IVclContainer container, string property_name, VclProperty other) {
			m_Container = container;
			m_Handle = 0;
			m_Name = property_name;
			m_IsDisposed = false;
			m_Handle = Get_Own_HandleByName();
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		/// <summary>
		/// Same as the constructor above. The lookup at construction depends on the container being
		/// assigned first.
		/// </summary>
		public VclProperty(IVclContainer container, string property_name) {
			m_Container = container;
			m_Handle = 0;
			m_Name = property_name;
			m_IsDisposed = false;
			m_Handle = Get_Own_HandleByName();
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		/// <summary>
		/// No name is set, so any later name lookup for this property passes a null name.
		/// </summary>
		public VclProperty(IVclContainer container) {
			m_Container = container;
			m_Handle = 0;
			m_IsDisposed = false;
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		public VclProperty() {
			m_Container = null;
			m_Handle = 0;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		#region Common Destructor Support
		/// <summary>
		/// Detaches from the container so it stops forwarding calls here, then drops the child list
		/// and the binary data. Child nodes are not disposed, and the native object is left
		/// untouched.
		/// </summary>
		private void VclProperty_Dispose() {
			if (m_IsDisposed) 
				return;

			m_IsDisposed = true;
			if (m_Container != null)
				m_Container.Remove_VCL_Child(this);
			if (m_Children is System.IDisposable)
				(m_Children as System.IDisposable).Dispose();
			m_Children = null;
			if (fBinaryData is System.IDisposable)
				(fBinaryData as System.IDisposable).Dispose();
			fBinaryData = null;
		}

		/// <summary>
		/// Cleanup runs only on the disposing path. With false, nothing happens.
		/// </summary>
		protected virtual void Dispose(bool b) {
			if (b)
				VclProperty_Dispose();
		}

		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion

	
	}

	/// <summary>
	/// Adds no members. Each constructor passes its arguments to the matching VclProperty
	/// constructor.
	/// </summary>
	[ToolboxItem(false)]
	[TypeConverter(typeof(VclPropertyConverter))]
	public class VclObjectListProperty : VclProperty {

		public VclObjectListProperty(IVclContainer container, string property_name, VclObjectListProperty other)
			: base(container, property_name, other) {
		}

		public VclObjectListProperty(IVclContainer container, string property_name)
			: base(container, property_name) {
		}

		public VclObjectListProperty(IVclContainer container, int handle)
			: base(container, handle) {
		}

		public VclObjectListProperty(IVclContainer container, int handle, VclObjectListProperty other)
			: base(container, handle, other) {
		}

		public VclObjectListProperty(IVclContainer container)
			: base(container) {
		}

		public VclObjectListProperty(int handle)
			: base(handle) {
		}

		public VclObjectListProperty()
			: base() {
		}
	}

	/// <summary>
	/// Adds no members. Each constructor passes its arguments to the matching VclProperty
	/// constructor.
	/// </summary>
	[ToolboxItem(false)]
	[TypeConverter(typeof(VclPropertyConverter))]
	public class VclStringListProperty : VclProperty {

		public VclStringListProperty(IVclContainer container, string property_name, VclStringListProperty other)
			: base(container, property_name, other) {
		}

		public VclStringListProperty(IVclContainer container, string property_name)
			: base(container, property_name) {
		}

		public VclStringListProperty(IVclContainer container, int handle)
			: base(container, handle) {
		}

		public VclStringListProperty(IVclContainer container, int handle, VclStringListProperty other)
			: base(container, handle, other) {
		}

		public VclStringListProperty(IVclContainer container)
			: base(container) {
		}

		public VclStringListProperty(int handle)
			: base(handle) {
		}

		public VclStringListProperty()
			: base() {
		}
	}

	[TypeConverter(typeof(VclPropertyConverter))]
	public partial class VclCollectionItem : IVclContainer, IDisposable {
		#region initialization support (originally on Create Call)
		/// <summary>
		/// Native handle, 0 when unresolved. Unlike VclProperty, Get_Own_Handle repeats the name
		/// lookup on every call.
		/// </summary>
		public int m_Handle;
		/// <summary>
		/// When this is a VclCollectionBase, it is the owning collection and is exposed as
		/// CollectionOwner.
		/// </summary>
		internal IVclContainer m_Container;
		internal string m_Name;
		internal ArrayList m_Children;
		protected VclBinaryData fBinaryData;
		protected byte[] m_BinStorage;
		protected bool m_IsDisposed;

		/// <summary>
		/// None of the item constructors register with the container. An item joins a collection
		/// through the collection's list, where OnInsertComplete sets CollectionOwner.
		/// </summary>
		public VclCollectionItem(int handle) {
			m_Handle = handle;
			m_Container = null;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		/// <summary>
		/// Copies the native state of other into the given handle. other must not be null, and its
		/// handle is resolved first.
		/// </summary>
		public VclCollectionItem(IVclContainer container, int handle, VclCollectionItem other) {
			m_Handle = handle;
			m_Container = container;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			Module1.VCL_AssignToObject(other.Get_VCL_Handle(), m_Handle);
			fBinaryData = new VclBinaryData(this);
		}

		public VclCollectionItem(IVclContainer container, int handle) {
			m_Handle = handle;
			m_Container = container;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		/// <summary>
		/// The handle is looked up by name, which needs m_Container and m_Name set, before other's
		/// state is assigned into it. If the lookup returns 0, the assignment targets handle 0.
		/// </summary>
		public VclCollectionItem(IVclContainer container, string property_name, VclCollectionItem other) {
			m_Handle = 0;
			m_Container = container;
			m_Name = property_name;
			m_IsDisposed = false;
			m_Handle = Get_Own_HandleByName();
			m_Children = new ArrayList();
			Module1.VCL_AssignToObject(other.Get_VCL_Handle(), m_Handle);
			fBinaryData = new VclBinaryData(this);
		}

		public VclCollectionItem(IVclContainer container, string property_name) {
			m_Handle = 0;
			m_Container = container;
			m_Name = property_name;
			m_IsDisposed = false;
			m_Handle = Get_Own_HandleByName();
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		public VclCollectionItem(IVclContainer container) {
			m_Handle = 0;
			m_Container = container;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		public VclCollectionItem() {
			m_Handle = 0;
			m_Container = null;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
		}

		#endregion

		#region Common Destructor Support
		/// <summary>
		/// Unlike VclProperty, this neither leaves the container nor deletes the native item.
		/// IntDestroy handles the native removal.
		/// </summary>
		private void VclCollectionItem_Dispose() {
			if (m_IsDisposed)
				return;
			m_IsDisposed = true;
			if (m_Children is System.IDisposable)
				(m_Children as System.IDisposable).Dispose();
			m_Children = null;
			if (fBinaryData is System.IDisposable)
				(fBinaryData as System.IDisposable).Dispose();
			fBinaryData = null;
		}
		public virtual void VCL_DestroyIntStorge() { }

		/// <summary>
		/// Children go first while this item's handle is still valid, and the handle is cleared
		/// afterwards so it is looked up again later.
		/// </summary>
		public virtual void VCL_PopulateStorage(bool InvalidateHandle) {
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateStorage(InvalidateHandle);
			if (InvalidateHandle)
				m_Handle = 0;
		}

		public virtual void VCL_PopulateFromStorage() {
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// An item of a collection is found from the collection's container by the collection's
		/// name and its own ("Items.2"); any other item by its name from its container.
		/// </summary>
		protected int Get_Own_HandleByName() {
			string name = Get_VCL_Name();
			if (CollectionOwner != null)
				name = CollectionOwner.Get_VCL_Name() + "." + name;
			return Access.VCL_GetObjectProperty(Get_Parent_VCL_Handle(), name);
		}

		public virtual void VCLUpdate() {
		}

		#region Internal Storage Support
		// no attribs because we shall let _VCL_xxx handle it
		protected virtual VclBinaryData InternalData {
			get { return null; }
			set { /*discard, this object is read-only*/ }
		}


		#endregion
		#endregion
		#region IVclContainer Implementation

		public virtual void _VCL_RegisterPins() {
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_RegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
		}

		public virtual void _VCL_UnRegisterPins() {
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_UnRegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
		}

		public virtual void RefreshRootName() {
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		public virtual void SetRootName(string name) {
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		public virtual System.ComponentModel.ISite GetSite() {
			if (m_Container != null)
				return m_Container.GetSite();
			return null;
		}

		public virtual void Add_VCL_Child(IVclContainer item) {
			m_Children.Add(item);
		}

		public virtual void Remove_VCL_Child(IVclContainer item) {
			m_Children.Remove(item);
		}

		/// <summary>
		/// Goes through CollectionOwner rather than m_Container, so an item whose container is not
		/// a collection returns null.
		/// </summary>
		public virtual System.ComponentModel.Component Get_Component() {
			if (CollectionOwner != null)
				return CollectionOwner.Get_Component();
			return null;
		}

		public virtual System.ComponentModel.IComponent Get_RootComponent() {
			if (CollectionOwner != null)
				return CollectionOwner.Get_RootComponent();
			return null;
		}

		public virtual System.ComponentModel.IContainer Get_RootContainer() {
			if (m_Container != null)
				return m_Container.Get_RootContainer();
			return null;
		}

		public virtual IVclContainer GetContainer() {
			return m_Container;
		}

		public virtual string GetItemName() {
			return ToString();
		}

		/// <summary>
		/// Repeats the name lookup and overwrites the cache on every call. Since the name follows
		/// Index, the result follows the item's current position.
		/// </summary>
		public virtual int Get_Own_Handle() {
			m_Handle = Get_Own_HandleByName();
			return m_Handle;
		}

		public virtual void Set_Own_Handle(int value) {
			m_Handle = value;
		}

		/// <summary>
		/// A detached item reports no storage.
		/// </summary>
		public virtual bool Get_Has_Storage()
		{
			if (m_Container != null)
				return m_Container.Get_Has_Storage();
			else
				return false;
		}

		public virtual int Get_Parent_VCL_Handle() {
			if (m_Container != null)
				return m_Container.Get_VCL_Handle();
			return 0;
		}

		/// <summary>
		/// Once nonzero, the cached handle is kept even if the item's index, and so its lookup
		/// name, changes later.
		/// </summary>
		public virtual int Get_VCL_Handle() {
			if (m_Handle == 0)
				m_Handle = Get_Own_HandleByName();

			return m_Handle;
		}

		public virtual int Get_VCL_NoList_Handle() {
			int result = Get_VCL_Handle();
			return result;
		}

		/// <summary>
		/// A detached item returns its cached handle without any lookup.
		/// </summary>
		public virtual int Get_VCL_FunctionHandle()
		{
			if (m_Container != null)
				return m_Container.Get_VCL_FunctionHandle();
			else
				return m_Handle;
		}

		/// <summary>
		/// Inside a collection the name is the position as text, for example "2". While the item is
		/// not found in the list, Index is -1 and m_Name is used.
		/// </summary>
		public virtual string Get_VCL_Name()
		{
			if (CollectionOwner == null)
				return m_Name;
			if (Index == -1)
				return m_Name;
			return Index.ToString();
		}

		/// <summary>
		/// Example: if the collection's prefix is "Form1.Items." and Index is 2, the result is
		/// "Form1.Items.2.". A detached item yields m_Name followed by '.'.
		/// </summary>
		public virtual string Get_VCL_Name_Root() {
			if (CollectionOwner == null)
				return m_Name + '.';
			if (Index == -1)
				return CollectionOwner.Get_VCL_Name_Root() + m_Name + '.';
			return CollectionOwner.Get_VCL_Name_Root() + Index + '.';
		}



		/// <summary>
		/// A linear search through the owner's list. It returns -1 when there is no owner or the
		/// item is not in the owner's list.
		/// </summary>
		public int Index {
			get {
				if (CollectionOwner == null)
					return -1;
				return CollectionOwner.IndexOf(this);
			}
		}

		internal virtual string GetName() {
			return "Item";
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public VclCollectionBase CollectionOwner {
			get {
				return m_Container as VclCollectionBase;
			}
			set {
				m_Container = value;
			}
		}

		protected virtual void InitData() {
		}

		#endregion
		/// <summary>
		/// Runs from the collection's OnRemove. The handle is copied first because
		/// VCL_PopulateStorage(true) zeroes m_Handle. The owner's m_SelfProcessing is raised around
		/// the native delete and then restored to its earlier value, which keeps nested calls
		/// correct. Afterwards the item is detached with a 0 handle. With no owner, nothing
		/// happens.
		/// </summary>
		public void IntDestroy() {
			if (CollectionOwner == null)
				return;
			if (m_Handle != 0) {
				int objHandle = m_Handle;
				VCL_PopulateStorage(true);
				bool collectionOwner = CollectionOwner.m_SelfProcessing;
				CollectionOwner.m_SelfProcessing = true;
				Module1.VCL_Delete(objHandle);
				CollectionOwner.m_SelfProcessing = collectionOwner;
			}
			m_Handle = 0;
			CollectionOwner = null;
		}

		
		protected virtual void Dispose(bool b) {
			if (b)
				VclCollectionItem_Dispose();
		}

		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	public abstract partial class VclCollectionBase : CollectionBase, IVclContainer, IDisposable {
		protected IVclContainer m_Container;
		protected ArrayList m_Children;
		protected string m_Name;
		protected int m_Handle;
		/// <summary>
		/// Native synchronizer created for this collection in Init and destroyed in
		/// VclCollectionBase_Dispose.
		/// </summary>
		unsafe protected Vcl.Native.VCLCollectionSynchronizer* m_Synchronizer;
		protected VclBinaryData fBinaryData;
		protected byte[] m_BinStorage;
		protected bool m_IsDisposed;

		internal static bool s_InUpdate = false;


		public virtual void IntCollectionNotify(EVCL_COLLECTION_ACTION Action, int Collection, int CollectionItem) {
		}

		#region Internal Storage Support
		// no attribs because we shall let _VCL_xxx handle it
		protected virtual VclBinaryData InternalData {
			get { return null; }
			set { /*discard, this object is read-only*/ }
		}


		#endregion

		#region initialization support (originally on Create Call)
		/// <summary>
		/// Every constructor sets its fields before calling Init, because Init registers with
		/// m_Container.
		/// </summary>
		public VclCollectionBase(int handle) {
			m_Handle = handle;
			Init();
		}

		public VclCollectionBase(IVclContainer container, int handle, VclCollectionBase other) {
			m_Container = container;
			m_Handle = handle;
			Init();
		}

		public VclCollectionBase(IVclContainer container, int handle) {
			m_Container = container;
			m_Handle = handle;
			Init();
		}

		public VclCollectionBase(IVclContainer container, string Name, VclCollectionBase other) {
			m_Container = container;
			m_Name = Name;
			m_Handle = 0;
			Init();
		}

		public VclCollectionBase(IVclContainer container, string Name) {
			m_Container = container;
			m_Name = Name;
			m_Handle = 0;
			Init();
		}

		public VclCollectionBase(IVclContainer container) {
			m_Container = container;
			m_Handle = 0;
			Init();
		}

		public VclCollectionBase() {
			Init();
		}

		#endregion

		#region Common Destructor Support
		/// <summary>
		/// Destroys the native synchronizer first and then detaches from the container. The items
		/// in the list are not disposed.
		/// </summary>
		unsafe private void VclCollectionBase_Dispose() {
			if (m_IsDisposed)
				return;
			m_IsDisposed = true;

			if (m_Synchronizer != null) {
				Vcl.Native.VCLCollectionSynchronizer* local1 = m_Synchronizer;
				if (local1 != null)
				{
					Module1.CollectionSynchronizerDeletingDestroy(local1, 1);
				}
				m_Synchronizer = null;
			}
			if (m_Container != null)
				m_Container.Remove_VCL_Child(this);
			if (m_Children is IDisposable)
				(m_Children as IDisposable).Dispose();
			if (fBinaryData != null)
				if (fBinaryData is IDisposable)
					(fBinaryData as IDisposable).Dispose();
			fBinaryData = null;
		}

		internal IVclContainer Container {
			get { return m_Container; }
		}

		internal string Name {
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// Returns null for an index at or past Count. A negative index is not checked here and
		/// reaches List.
		/// </summary>
		protected VclCollectionItem GetItem(int index) {
			if (index < Count)
				return (VclCollectionItem)List[index];

			return null;
		}

		public virtual void VCL_DestroyIntStorge()
		{}

		/// <summary>
		/// The synchronizer is created from this object, and registering with the container comes
		/// last.
		/// </summary>
		unsafe private void Init() {
			m_Children = new ArrayList();
			fBinaryData = new VclBinaryData(this);
			m_Synchronizer = Module1.NewCollectionSynchronizer(this);
			if (m_Container != null)
				m_Container.Add_VCL_Child(this);
		}

		/// <summary>
		/// The native collection is the sub-object named m_Name of the container's native object.
		/// </summary>
		public virtual int Get_Own_Handle() {
			if (m_Container == null)
				return m_Handle;
			return Access.VCL_GetObjectProperty(m_Container.Get_VCL_Handle(), m_Name);
		}

		/// <summary>
		/// Forwards to registered children and then to every item. The collection keeps no cached
		/// handle of its own to clear.
		/// </summary>
		public virtual void VCL_PopulateStorage(bool InvalidateHandle) {
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateStorage(InvalidateHandle);
			foreach (IVclContainer item in List)
				item.VCL_PopulateStorage(InvalidateHandle);
		}

		public virtual void VCL_PopulateFromStorage() {
			foreach (IVclContainer item in m_Children)
				item.VCL_PopulateFromStorage();
			foreach (IVclContainer item in List)
				item.VCL_PopulateFromStorage();
		}


		/// <summary>
		/// Reading past Count gives null, and writing past Count is ignored. A write goes through
		/// OnSet, which only calls the base, so the native collection is not told.
		/// </summary>
		public VclCollectionItem this[int index] {
			get {
				VclCollectionItem GetItemResult = GetItem(index);
				return GetItemResult;
			}
			set {
				if (index < Count)
					List[index] = value;
			}
		}

		/// <summary>
		/// RemoveAt goes through OnRemove, which destroys the item's native counterpart.
		/// </summary>
		public void Remove(int nItemIndex) {
			RemoveAt(nItemIndex);
		}

		public void Remove(VclCollectionItem nItem) {
			int index = List.IndexOf(nItem);
			List.Remove(nItem);
		}

		public abstract VclCollectionItem BaseAdd();

		public abstract void Add(int count);

		/// <summary>
		/// Registration walks the children first and then the items. _VCL_UnRegisterPins walks the
		/// same two lists in the opposite order.
		/// </summary>
		public virtual void _VCL_RegisterPins() {
			IEnumerator myEnumerator1;
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			VclCollectionItem item1 = null;
			myEnumerator1 = null;
			item1 = null;
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_RegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
			myEnumerator1 = GetEnumerator();
			try {
				while ((myEnumerator1.MoveNext()))
				{
					item1 = ((VclCollectionItem)(myEnumerator1.Current));
					item1._VCL_RegisterPins();
				}
			}
			finally {
				if ((myEnumerator1 is IDisposable))
					(myEnumerator1 as IDisposable).Dispose();
			}
		}

		public virtual void _VCL_UnRegisterPins() {
			IEnumerator myEnumerator1;
			IEnumerator myEnumerator = null;
			IVclContainer item = null;
			VclCollectionItem item1 = null;
			myEnumerator1 = null;
			item1 = null;
			myEnumerator1 = GetEnumerator();
			try {
				while ((myEnumerator1.MoveNext()))
				{
					item1 = ((VclCollectionItem)(myEnumerator1.Current));
					item1._VCL_UnRegisterPins();
				}
			}
			finally {
				if ((myEnumerator1 is IDisposable))
					(myEnumerator1 as IDisposable).Dispose();
			}
			myEnumerator = m_Children.GetEnumerator();
			try {
				while ((myEnumerator.MoveNext()))
				{
					item = ((IVclContainer)(myEnumerator.Current));
					item._VCL_UnRegisterPins();
				}
			}
			finally {
				if ((myEnumerator is IDisposable))
					(myEnumerator as IDisposable).Dispose();
			}
		}

		public virtual void RefreshRootName() {
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		public virtual void SetRootName(string name) {
			if (m_Container != null)
				m_Container.RefreshRootName();
		}

		public virtual System.ComponentModel.ISite GetSite() {
			if (m_Container != null)
				return m_Container.GetSite();
			return null;
		}

		public virtual void Add_VCL_Child(IVclContainer item) {
			m_Children.Add(item);
		}

		public virtual void Remove_VCL_Child(IVclContainer item) {
			m_Children.Remove(item);
		}

		public virtual System.ComponentModel.Component Get_Component() {
			if (m_Container != null)
				return m_Container.Get_Component();
			return null;
		}

		public virtual System.ComponentModel.IContainer Get_RootContainer() {
			if (m_Container != null)
				return m_Container.Get_RootContainer();
			return null;
		}

		public virtual System.ComponentModel.IComponent Get_RootComponent() {
			if (m_Container != null)
				return m_Container.Get_RootComponent();
			return null;
		}

		/// <summary>
		/// The value is not stored. The collection's native handle is always looked up by name.
		/// </summary>
		public virtual void Set_Own_Handle(int value) {
		}

		public virtual bool Get_Has_Storage()
		{
			if (m_Container != null)
				return m_Container.Get_Has_Storage();
			else
				return false;
		}

		public virtual int Get_Parent_VCL_Handle() {
			if (m_Container != null)
				return m_Container.Get_VCL_Handle();
			return 0;
		}

		/// <summary>
		/// Returns the container's handle, not the native collection's handle, which comes from
		/// Get_Own_Handle. Items therefore resolve names like "Items.2" relative to the container.
		/// </summary>
		public virtual int Get_VCL_Handle() {
			if (m_Container != null)
				return m_Container.Get_VCL_Handle();
			return 0;
		}

		public virtual int Get_VCL_NoList_Handle() {
			int result = Get_VCL_Handle();
			return result;
		}

		public virtual int Get_VCL_FunctionHandle()
		{
			if (m_Container != null)
				return m_Container.Get_VCL_FunctionHandle();
			else
				return 0;
		}

		public virtual string Get_VCL_Name()
		{
			return m_Name;
		}

		/// <summary>
		/// There is no null check, so a collection without a container throws
		/// NullReferenceException here.
		/// </summary>
		public virtual string Get_VCL_Name_Root() {
			return m_Container.Get_VCL_Name_Root() + m_Name + '.';
		}

		protected virtual void InitData() {
		}

		/// <summary>
		/// Removes items from the end so each one passes through OnRemove and is deleted natively.
		/// With 3 items, it calls Remove(2), then Remove(1), then Remove(0). The native collection
		/// is then cleared if it resolves.
		/// </summary>
		protected override void OnClear() {
			while (Count != 0) {
				Remove(Count - 1);
			}
			base.OnClear();
			int objHandle = Get_Own_Handle();
			if (objHandle != 0)
				Access.Collection_Clear(objHandle); //TCollection.Clear
		}

		public int IndexOf(VclCollectionItem column) {
			int result = List.IndexOf(column);
			return result;
		}

		/// <summary>
		/// Adding goes through OnInsertComplete, which creates a native item unless the item
		/// already has an owner.
		/// </summary>
		internal void AddSelf(VclCollectionItem newItem) {
			int result = List.Add(newItem);
		}

		protected override void OnSet(int index, Object oldValue, Object newValue) {
			base.OnSet(index, oldValue, newValue);
		}

		/// <summary>
		/// The item's native object is deleted before the managed removal completes.
		/// </summary>
		protected override void OnRemove(int index, Object value) {
			if (value != null)
				((VclCollectionItem)value).IntDestroy();
			base.OnRemove(index, value);
		}

		protected override void OnClearComplete() {
			base.OnClearComplete();
		}

		/// <summary>
		/// Only items without an owner get a new native item. Example: inserting at index 1 so that
		/// Count becomes 3 appends native item 2 and then moves it to Index 1. Stored state is then
		/// written into it.
		/// </summary>
		protected override void OnInsertComplete(int index, Object value) {
			if (((VclCollectionItem)(value)).CollectionOwner == null) {
				m_SelfProcessing = true;
				int result = Access.Collection_Add(Get_Own_Handle());
				m_SelfProcessing = false;

				((VclCollectionItem)(value)).CollectionOwner = this;
				((VclCollectionItem)(value)).Set_Own_Handle(result);
				// The native item is made at the end; it moves to the managed item's index.
				if (index != Count - 1)
					Access.VCL_SetIntegerProperty(result, "Index", index);
				(value as VclCollectionItem).VCL_PopulateFromStorage();
			}
			base.OnInsertComplete(index, value);
		}


		#endregion


		#region IVclContainer Implementation


		public virtual IVclContainer GetContainer() {
			return this.m_Container;
		}

		public virtual string GetItemName() {
			return this.ToString();
		}

		#endregion


		#region IDisposable Implementation
		protected virtual void Dispose(bool b) {
			if (b)
				VclCollectionBase_Dispose();
		}

		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
		/// <summary>
		/// True while this collection itself is adding or deleting native items. IntDestroy saves
		/// and restores it around its delete.
		/// </summary>
		public bool m_SelfProcessing;
	}
}
