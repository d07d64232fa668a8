/*
 * Wraps a native control, known by an integer handle from Module1, in a Windows Forms control, and
 * keeps the native object's life in step with this control. The native object is made through
 * MakeVCLInstance, which subclasses override to call OpenVcl; this happens from OnHandleCreated,
 * from the outermost EndInit, or from SetComponentCollection. It is deleted by BeginInit,
 * IntDestroy, DisposeVcl, application exit and Dispose. Before each delete, VCL_PopulateStorage
 * snapshots the native state of this control and of every child in m_Children, and
 * VCL_PopulateFromStorage hands that state to the next native object. Text and BackColor are
 * mirrored to native properties in the forms that GetIntTextType and GetIntColorType choose, and
 * ICustomTypeDescriptor forwards to TypeDescriptor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;

namespace Vcl;

[ToolboxItem(false)]
public partial class VclControl : Control, IVclContainer, IVclComponent, ISupportInitialize, ICustomTypeDescriptor
{
	/// <summary>
	/// Set by SetComponentCollection; while non-null, GetAttributes hides this control from the
	/// designer surface.
	/// </summary>
	internal VclComponentCollectionBase m_ComponentCollection;

	/// <summary>
	/// Constructors that take FormInitSection set it to true, and the parameterless and int
	/// constructors set it to whether Module1.IFormCount &gt; 0 at that moment;
	/// SetComponentCollection later sets it to whether the collection is non-null.
	/// </summary>
	internal bool m_HasComponentCollection;

	/// <summary>
	/// Native object handle, where 0 means no native object exists; it is reset to 0 right after
	/// each VCL_Delete.
	/// </summary>
	protected int m_Handle;

	protected string m_Name;

	protected IComponent m_RootComponent;

	/// <summary>
	/// Comes from VCL_AddRootComponentEx in the constructors that take a root, is passed to
	/// VCL_NewControlSize, and stays 0 otherwise, in which case RefreshRootName does nothing.
	/// </summary>
	protected int m_RootHandle;

	protected string m_RootName;

	/// <summary>
	/// Child containers that the storage and pin methods walk recursively; it is set to null on
	/// release.
	/// </summary>
	protected ArrayList m_Children;

	/// <summary>
	/// Records at construction whether LicenseManager is in design-time usage; EndLoading and
	/// OpenVcl combine it with DesignMode.
	/// </summary>
	protected bool m_FromDesignMode;

	/// <summary>
	/// Last non-null site assigned, so it survives a later Site = null.
	/// </summary>
	protected ISite m_Site;

	/// <summary>
	/// BeginInit nesting depth; while it is nonzero, Get_Own_Handle returns 0 and OnHandleCreated
	/// makes no native object.
	/// </summary>
	protected int m_InUpdate;

	/// <summary>
	/// While true, Text and BackColor changes are not written to the native control.
	/// </summary>
	protected bool fInInit;

	/// <summary>
	/// Makes ReleaseResources run its body at most once.
	/// </summary>
	protected bool m_IsDisposed;

	protected VclBinaryData fBinaryData;

	/// <summary>
	/// Native binary image held from a delete until the next native object takes it.
	/// </summary>
	protected byte[] m_BinStorage;

	protected IContainer m_Container;

	/// <summary>
	/// Components linked to this one while it has no native handle.
	/// </summary>
	protected ArrayList m_CompLinks;

	/// <summary>
	/// Marked obsolete with error set, so code that uses this member through this type does not
	/// compile; it is also hidden from the property grid and from serialization. The same applies
	/// to the two members below.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Obsolete("This property is not supported", true)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override Color ForeColor
	{
		get
		{
			return base.ForeColor;
		}
		set
		{
			base.ForeColor = value;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This property is not supported", true)]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override Image BackgroundImage
	{
		get
		{
			return base.BackgroundImage;
		}
		set
		{
			base.BackgroundImage = value;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This property is not supported", true)]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override ImageLayout BackgroundImageLayout
	{
		get
		{
			return base.BackgroundImageLayout;
		}
		set
		{
			base.BackgroundImageLayout = value;
		}
	}

	public virtual void VCL_DestroyIntStorge()
	{
	}

	/// <summary>
	/// Keeps the native object's state (its binary image) and that of the sub-objects while the
	/// object is deleted; VCL_PopulateFromStorage gives it to the next one.
	/// </summary>
	public virtual void VCL_PopulateStorage(bool InvalidateHandle)
	{
		// When no native object exists, the earlier m_BinStorage is kept unchanged;
		// InvalidateHandle is only passed down to the children.
		if (m_Handle != 0)
		{
			m_BinStorage = Module1.VCL_GetBinaryData(m_Handle);
		}
		foreach (IVclContainer item in m_Children)
		{
			item.VCL_PopulateStorage(InvalidateHandle);
		}
	}

	public virtual void VCL_PopulateFromStorage()
	{
		// Storage is cleared once it is applied, so a second call does not reapply an old image;
		// the parent is restored before its children.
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

	public virtual void MakeVCLInstance(bool FromAddRange)
	{
	}

	/// <summary>
	/// Keeps the container for Get_RootContainer and registers no root handle. If any step throws,
	/// flag stays false and the finally block disposes the base Control before the exception
	/// leaves.
	/// </summary>
	public VclControl(IContainer container)
	{
		bool flag = false;
		try
		{
			m_Container = container;
			m_IsDisposed = false;
			m_Children = new ArrayList();
			// Lets OnApplicationExit delete the native object even if this control is never
			// disposed; ReleaseResources removes the handler.
			Application.ApplicationExit += OnApplicationExit;
			int num = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// Registers the root with the native side first, so m_RootHandle is ready for OpenVcl.
	/// </summary>
	public VclControl(IComponent root)
	{
		bool flag = false;
		try
		{
			m_IsDisposed = false;
			m_RootComponent = root;
			AddRootHandle();
			m_Children = new ArrayList();
			Application.ApplicationExit += OnApplicationExit;
			int num = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// Marks the control as belonging to a component collection and registers the root, the same as
	/// the two-argument overload below.
	/// </summary>
	public VclControl(IComponent root, bool FormInitSection, bool __unnamed002)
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
			int num = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	public VclControl(IComponent root, bool FormInitSection)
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
			int num = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// No root is registered here, so m_RootHandle stays 0.
	/// </summary>
	public VclControl(bool FormInitSection)
	{
		bool flag = false;
		try
		{
			m_IsDisposed = false;
			m_HasComponentCollection = true;
			m_Children = new ArrayList();
			Application.ApplicationExit += OnApplicationExit;
			int num = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// Whether the control belongs to a component collection depends on Module1.IFormCount at
	/// construction time.
	/// </summary>
	public VclControl(int DesignerForm)
	{
		bool flag = false;
		try
		{
			m_IsDisposed = false;
			int num = ((Module1.IFormCount > 0) ? 1 : 0);
			m_HasComponentCollection = num != 0;
			m_Children = new ArrayList();
			Application.ApplicationExit += OnApplicationExit;
			int num2 = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num2 != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	public VclControl()
	{
		bool flag = false;
		try
		{
			m_IsDisposed = false;
			int num = ((Module1.IFormCount > 0) ? 1 : 0);
			m_HasComponentCollection = num != 0;
			m_Children = new ArrayList();
			Application.ApplicationExit += OnApplicationExit;
			int num2 = ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) ? 1 : 0);
			m_FromDesignMode = num2 != 0;
			fBinaryData = new VclBinaryData(this);
			m_CompLinks = new ArrayList();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// Order: unhook the exit handler and set the flag first, so that a re-entrant call returns
	/// early; then free the root and delete the native object, which saves its state first.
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
		if (m_Children is IDisposable)
		{
			((IDisposable)m_Children).Dispose();
		}
		m_Children = null;
		if (fBinaryData is IDisposable)
		{
			((IDisposable)fBinaryData).Dispose();
		}
		fBinaryData = null;
	}

	/// <summary>
	/// A link is recorded only while no native handle exists; after the native object is made,
	/// calls here add nothing.
	/// </summary>
	public void _AddCompLink(IVclContainer AComponent)
	{
		if (Get_VCL_Handle() == 0)
		{
			m_CompLinks.Add(AComponent);
		}
	}

	public void _RemoveCompLink(IVclContainer AComponent)
	{
		m_CompLinks.Remove(AComponent);
	}

	public override ISite Site
	{
		get
		{
			return base.Site;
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

	public virtual void SetComponentCollection(VclComponentCollectionBase aValue, bool FromAddRange)
	{
		// Assigning the collection already held does nothing while the native control exists, so
		// no re-creation and no re-link; one removed from it (IntDestroy) is made again.
		if (m_ComponentCollection == aValue && Get_VCL_Handle() != 0)
		{
			return;
		}
		m_ComponentCollection = aValue;
		m_HasComponentCollection = m_ComponentCollection != null;
		// A native object is made only when the collection has no storage of its own and either
		// this control has no native object or the collection has no native handle. For example,
		// with m_Handle = 5 and a collection whose own handle is 0, a new instance is made.
		if (m_HasComponentCollection && !aValue.Get_Has_Storage() && (Get_VCL_Handle() == 0 || aValue.Get_Own_Handle() == 0))
		{
			MakeVCLInstance(aValue.Get_Has_Storage());
		}
		// Links the native control to the collection's native list once both sides exist.
		if (aValue != null && Get_VCL_Handle() != 0 && aValue.Get_Own_Handle() != 0)
		{
			Module1.VCL_SetComponentList(Get_VCL_Handle(), aValue.Get_Own_Handle());
		}
	}

	/// <summary>
	/// Like DisposeVcl, the state is saved before the delete because VCL_PopulateStorage reads
	/// m_Handle; the local copy keeps the handle to delete.
	/// </summary>
	public virtual void IntDestroy()
	{
		if (m_Handle != 0)
		{
			int handle = m_Handle;
			VCL_PopulateStorage(InvalidateHandle: true);
			Module1.VCL_Delete(handle);
			m_Handle = 0;
		}
	}

	public bool GetBelongsToComponentCollection()
	{
		return m_HasComponentCollection;
	}

	public virtual Component Get_Component()
	{
		return this;
	}

	public virtual IContainer Get_RootContainer()
	{
		return m_Container;
	}

	/// <summary>
	/// A designer host's root component takes precedence and is cached into m_RootComponent;
	/// otherwise the root passed to the constructor is returned.
	/// </summary>
	public virtual IComponent Get_RootComponent()
	{
		IDesignerHost designerHost = null;
		if (Site != null)
		{
			designerHost = (IDesignerHost)Site.GetService(typeof(IDesignerHost));
			if (designerHost != null)
			{
				m_RootComponent = designerHost.RootComponent;
			}
		}
		return m_RootComponent;
	}

	public virtual void Add_VCL_Child(IVclContainer item)
	{
		m_Children.Add(item);
	}

	public virtual void Remove_VCL_Child(IVclContainer item)
	{
		m_Children.Remove(item);
	}

	/// <summary>
	/// Returns 0 during BeginInit/EndInit even if a handle is set; otherwise Module1 maps m_Handle
	/// to the native control handle.
	/// </summary>
	public virtual int Get_Own_Handle()
	{
		if (m_InUpdate != 0)
		{
			return 0;
		}
		return Module1.VCL_GetControlHandle(m_Handle);
	}

	public virtual void Set_Own_Handle(int value)
	{
		m_Handle = value;
	}

	public virtual bool Get_Has_Storage()
	{
		return false;
	}

	public virtual int Get_VCL_Handle()
	{
		return m_Handle;
	}

	public virtual int Get_VCL_NoList_Handle()
	{
		return Get_VCL_Handle();
	}

	public virtual int Get_Parent_VCL_Handle()
	{
		return 0;
	}

	public virtual int Get_VCL_FunctionHandle()
	{
		return Module1.VCL_GetControlHandle(m_Handle);
	}

	public virtual string Get_VCL_Name()
	{
		return m_Name;
	}

	public virtual string Get_VCL_Name_Root()
	{
		return "";
	}

	public virtual IVclContainer GetContainer()
	{
		return null;
	}

	public virtual string GetItemName()
	{
		if (Site != null)
		{
			return Site.Name;
		}
		return null;
	}

	/// <summary>
	/// The base class keeps no internal data: the getter returns null and the setter ignores its
	/// value.
	/// </summary>
	protected virtual VclBinaryData InternalData
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		if (Get_VCL_Handle() == 0)
		{
			return;
		}
		// fInInit is set while the Text and BackColor read from the native control are assigned,
		// so they are not written back to it, and restored afterwards.
		bool flag = fInInit;
		fInInit = true;
		// Type 1 reads "Caption", type 2 reads "Text", and any other value leaves Text as it is.
		switch (GetIntTextType())
		{
		case 1:
			Text = Access.VCL_GetStringProperty(Get_VCL_Handle(), "Caption");
			break;
		case 2:
			Text = Access.VCL_GetStringProperty(Get_VCL_Handle(), "Text");
			break;
		}
		// Type 1 converts an integer VCL colour, type 2 converts a cardinal with alpha, and any
		// other value leaves BackColor as it is.
		switch (GetIntColorType())
		{
		case 1:
		{
			int num3 = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Color");
			Color fromColorVCL2 = Access.GetFromColorVCL(num3);
			BackColor = fromColorVCL2;
			break;
		}
		case 2:
		{
			uint num2 = Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Color");
			Color fromAlphaColorVCL = Access.GetFromAlphaColorVCL(num2);
			BackColor = fromAlphaColorVCL;
			break;
		}
		}
		fInInit = flag;
	}

	public virtual void _VCL_RegisterPins()
	{
		IEnumerator enumerator = null;
		IVclContainer vclContainer = null;
		// This control's pins are registered before its children's, depth first. Unregistering
		// below recurses only into the children.
		Module1.RegisterPins(this);
		enumerator = m_Children.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				vclContainer = (IVclContainer)enumerator.Current;
				vclContainer._VCL_RegisterPins();
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				((IDisposable)enumerator).Dispose();
			}
		}
	}

	public virtual void _VCL_UnRegisterPins()
	{
		IEnumerator enumerator = null;
		IVclContainer vclContainer = null;
		enumerator = m_Children.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				vclContainer = (IVclContainer)enumerator.Current;
				vclContainer._VCL_UnRegisterPins();
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				((IDisposable)enumerator).Dispose();
			}
		}
	}

	public virtual unsafe void RefreshRootName()
	{
		if (m_RootHandle == 0)
		{
			return;
		}
		// Uses the root component's site name when there is one, and otherwise the name given to
		// SetRootName.
		string rootName = m_RootName;
		if (Get_RootComponent() != null && Get_RootComponent().Site != null)
		{
			rootName = Get_RootComponent().Site.Name;
		}
		// The ANSI copy is freed with FreeHGlobal right after the native call. During init,
		// Get_Own_Handle returns 0 and the root owner lookup is given 0.
		sbyte* nativeName = Module1.StringToAnsi(rootName);
		Module1.VCL_SetComponentName(Module1.VCL_GetRootOwnerHandle(Get_Own_Handle()), nativeName);
		Marshal.FreeHGlobal(new IntPtr(nativeName));
	}

	public virtual void SetRootName(string name)
	{
		m_RootName = name;
	}

	public virtual ISite GetSite()
	{
		return m_Site;
	}

	protected bool GetInUpdate()
	{
		int num;
		// True while inside BeginInit/EndInit or while no native object exists.
		if (m_InUpdate <= 0 && m_Handle != 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num != 0;
	}

	protected void BeginLoading()
	{
		Module1.VCL_BeginLoading(m_Handle);
	}

	protected void EndLoading()
	{
		// Passes 1 when the control is in design mode now or was created in design-time usage.
		int num = ((!DesignMode && !m_FromDesignMode) ? 0 : 1);
		Module1.VCL_EndLoading(m_Handle, num);
	}

	protected void DisposeVcl()
	{
		if (m_Handle != 0)
		{
			int handle = m_Handle;
			VCL_PopulateStorage(InvalidateHandle: true);
			if (m_Children is IDisposable)
			{
				((IDisposable)m_Children).Dispose();
			}
			Module1.VCL_Delete(handle);
			m_Handle = 0;
		}
	}

	protected void OnApplicationExit(object sender, EventArgs e)
	{
		DisposeVcl();
	}

	/// <summary>
	/// Only the outermost call begins loading. The native object is then deleted with its state
	/// kept, so EndInit can rebuild it. For example, BeginInit twice gives one BeginLoading with
	/// m_InUpdate = 2.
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
			int handle = m_Handle;
			VCL_PopulateStorage(InvalidateHandle: true);
			_VCL_UnRegisterPins();
			Module1.VCL_Delete(handle);
			m_Handle = 0;
		}
	}

	public virtual void EndInit()
	{
		// Only the outermost call makes the native object again, once this control has its
		// window (else OnHandleCreated makes it), and ends loading.
		m_InUpdate--;
		if (m_InUpdate == 0)
		{
			if (m_Handle == 0 && IsHandleCreated)
			{
				MakeVCLInstance(false);
			}
			EndLoading();
		}
	}

	/// <summary>
	/// As VclComponent.OpenVcl, with the native control made on this control's window (once it
	/// exists) and filling it.
	/// </summary>
	protected unsafe void OpenVcl(string name, bool formInitSection, bool makeInstance)
	{
		m_Name = name;
		if (makeInstance)
		{
			// Passes 1 when created in design-time usage, or in design mode outside a form init
			// section.
			int num = (((!formInitSection && DesignMode) || m_FromDesignMode) ? 1 : 0);
			IntPtr intPtr = (IntPtr)(void*)Module1.StringToAnsi(name);
			// The native control is parented to this window if it already exists, else to no
			// window; it is placed at 0,0 with the current Width and Height.
			HWND__* parent = (HWND__*)(void*)(IsHandleCreated ? Handle : IntPtr.Zero);
			m_Handle = Module1.VCL_NewControlSize(parent, (sbyte*)(void*)intPtr, m_RootHandle, 0, 0, Width, Height, num, formInitSection);
			Marshal.FreeHGlobal(intPtr);
			// What was kept while no native control existed goes to the new one, then the Text
			// and BackColor this control has.
			VCL_PopulateFromStorage();
			if (GetIntTextType() != 0)
			{
				// The current Text goes to "Caption" for type 1 and to "Text" for type 2.
				Access.VCL_SetStringProperty(m_Handle, (GetIntTextType() == 1) ? "Caption" : "Text", Text);
			}
			SetVclColor("Color", BackColor);
			_VCL_RegisterPins();
		}
	}

	/// <summary>
	/// The native control is made when this control's window is made, outside BeginInit/EndInit.
	/// </summary>
	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		if (m_Handle == 0 && m_InUpdate == 0)
		{
			MakeVCLInstance(false);
		}
	}

	/// <summary>
	/// The native colour is updated before BackColorChanged handlers run.
	/// </summary>
	protected override void OnBackColorChanged(EventArgs e)
	{
		SetVclColor("Color", BackColor);
		base.OnBackColorChanged(e);
	}

	/// <summary>
	/// Writes a colour to the native control as _VCL_InitializeDefaults reads it: type 1 as a VCL
	/// colour, type 2 as a cardinal with alpha, type 0 not at all.
	/// </summary>
	private void SetVclColor(string name, Color value)
	{
		if (fInInit || m_Handle == 0)
		{
			return;
		}
		switch (GetIntColorType())
		{
		case 1:
			Access.VCL_SetIntegerProperty(m_Handle, name, Access.GetVCLColor(value));
			break;
		case 2:
			// ToArgb puts alpha in the top byte; for example, opaque red becomes 0xFFFF0000.
			Access.VCL_SetCardinalProperty(m_Handle, name, (uint)value.ToArgb());
			break;
		}
	}

	protected void AddRootHandle()
	{
		m_RootHandle = Module1.VCL_AddRootComponentEx(m_RootComponent);
	}

	protected void RemoveRootHandle()
	{
		Module1.VCL_DelRootComponent(m_RootHandle);
	}

	protected virtual int GetIntColorType()
	{
		return 0;
	}

	protected virtual int GetIntTextType()
	{
		return 0;
	}

	protected override void OnTextChanged(EventArgs e)
	{
		// The base event is raised on every path; when a native object exists, it is raised only
		// after the native property has been written.
		if (fInInit)
		{
			base.OnTextChanged(e);
			return;
		}
		if (m_Handle == 0)
		{
			base.OnTextChanged(e);
			return;
		}
		switch (GetIntTextType())
		{
		case 1:
			Access.VCL_SetStringProperty(Get_VCL_Handle(), "Caption", Text);
			break;
		case 2:
			Access.VCL_SetStringProperty(Get_VCL_Handle(), "Text", Text);
			break;
		}
		base.OnTextChanged(e);
	}

	/// <summary>
	/// When the control is in a component collection, any DesignTimeVisible attribute is replaced
	/// with DesignTimeVisible(false). For example, [ToolboxItem(false), DesignTimeVisible(true)]
	/// becomes [ToolboxItem(false), DesignTimeVisible(false)].
	/// </summary>
	public virtual AttributeCollection GetAttributes()
	{
		AttributeCollection attributeCollection = null;
		// noCustomTypeDesc is true so that TypeDescriptor does not call back into this
		// ICustomTypeDescriptor.
		attributeCollection = TypeDescriptor.GetAttributes(this, noCustomTypeDesc: true);
		if (m_ComponentCollection != null)
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < attributeCollection.Count; i++)
			{
				if (attributeCollection[i].TypeId != typeof(DesignTimeVisibleAttribute))
				{
					arrayList.Add(attributeCollection[i]);
				}
			}
			arrayList.Add(new DesignTimeVisibleAttribute(visible: false));
			attributeCollection = new AttributeCollection((Attribute[])arrayList.ToArray(typeof(Attribute)));
		}
		return attributeCollection;
	}

	/// <summary>
	/// These forwards also pass noCustomTypeDesc: true, which avoids re-entering this
	/// implementation.
	/// </summary>
	public virtual string GetClassName()
	{
		return TypeDescriptor.GetClassName(this, noCustomTypeDesc: true);
	}

	public virtual string GetComponentName()
	{
		return TypeDescriptor.GetComponentName(this, noCustomTypeDesc: true);
	}

	public virtual TypeConverter GetConverter()
	{
		return TypeDescriptor.GetConverter(this, noCustomTypeDesc: true);
	}

	public virtual EventDescriptor GetDefaultEvent()
	{
		return TypeDescriptor.GetDefaultEvent(this, noCustomTypeDesc: true);
	}

	public virtual PropertyDescriptor GetDefaultProperty()
	{
		return TypeDescriptor.GetDefaultProperty(this, noCustomTypeDesc: true);
	}

	public virtual object GetEditor(Type editorBaseType)
	{
		return TypeDescriptor.GetEditor(this, editorBaseType, noCustomTypeDesc: true);
	}

	public virtual EventDescriptorCollection GetEvents(Attribute[] attributes)
	{
		return TypeDescriptor.GetEvents(this, attributes, noCustomTypeDesc: true);
	}

	public virtual EventDescriptorCollection GetEvents()
	{
		return TypeDescriptor.GetEvents(this, noCustomTypeDesc: true);
	}

	public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
	{
		return TypeDescriptor.GetProperties(this, attributes, noCustomTypeDesc: true);
	}

	public virtual PropertyDescriptorCollection GetProperties()
	{
		return TypeDescriptor.GetProperties(this, noCustomTypeDesc: true);
	}

	/// <summary>
	/// Properties are always read and written on this control itself.
	/// </summary>
	public virtual object GetPropertyOwner(PropertyDescriptor pd)
	{
		return this;
	}

	protected override void Dispose(bool disposing)
	{
		// On explicit dispose, the native side is released and the base Control is disposed even
		// if the release throws; the finalizer path only disposes the base.
		if (disposing)
		{
			try
			{
				ReleaseResources();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}
}
