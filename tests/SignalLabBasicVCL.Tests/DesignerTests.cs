using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Ixvotix.Design.SignalLabBasic;
using Vcl;
using Vcl.Native;
using Xunit;

public class DesignerTests : IDisposable
{
	// A component as the library's callers write them, with native editors and the local designer.
	[Designer(typeof(LocalComponentDesigner))]
	public class Gadget : VclComponent
	{
		public Gadget(IComponent root, string name) : base(root)
		{
			OpenVcl("TGadget", false, true);
			Access.VCL_SetStringProperty(m_Handle, "Name", name);
			Access.Collection_Add(Access.VCL_GetObjectProperty(m_Handle, "Items"));
			Access.VCL_SetIntegerProperty(m_Handle, "Pins.Count", 0);
			Access.VCL_GetObjectProperty(m_Handle, "Lines");
			Access.VCL_SetObjectProperty(m_Handle, "Buddy", m_Handle);
			Buddy = new VclProperty(this, "Buddy");
			Lines = new VclProperty(this, "Lines");
		}

		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))] public VclProperty Buddy { get; set; }
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))] public VclProperty Lines { get; set; }
		[Editor(typeof(Pick), typeof(UITypeEditor))] public object Items { get; set; }
	}

	// The editor the designer opens for Items: it gives back a new value.
	public class Pick : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) { return "edited"; }
	}

	// The grid's drop-down: picks an item of the list and clicks it.
	public class DropDown : IWindowsFormsEditorService
	{
		public string Picked;
		public string[] Offered;
		public void CloseDropDown() { }
		public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
		public void DropDownControl(Control control)
		{
			ListBox list = control.Controls.OfType<ListBox>().Single();
			Offered = list.Items.Cast<string>().ToArray();
			list.SelectedItem = Picked;
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
		}
	}

	DesignSurface surface = new DesignSurface(typeof(Form));
	IDesignerHost host;
	int changed;

	public DesignerTests()
	{
		host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
		((IComponentChangeService)host).ComponentChanged += (s, e) => changed++;
	}

	public void Dispose() { surface.Dispose(); }

	Gadget Add(string name)
	{
		Gadget g = new Gadget(host.RootComponent, name);
		host.Container.Add(g, name);
		return g;
	}

	// The property grid's own entry for a property, and its internal calls.
	static GridItem Entry(object component, string property)
	{
		PropertyGrid grid = new PropertyGrid();
		grid.SelectedObject = component;
		GridItem item = grid.SelectedGridItem;
		while (item.Parent != null)
			item = item.Parent;
		return Find(item, property);
	}

	static GridItem Find(GridItem item, string label)
	{
		if (item.Label == label)
			return item;
		return item.GridItems.Cast<GridItem>().Select(i => Find(i, label)).FirstOrDefault(i => i != null);
	}

	static object Call(GridItem item, string method, params object[] args)
	{
		return item.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(item, args);
	}

	[Fact]
	public void NativePropertyEditorsInTheGrid()
	{
		Gadget a = Add("A"), b = Add("B"), c = Add("C");
		int h = a.Get_VCL_Handle();
		Call(Entry(a, "Buddy"), "SetValue", "B", null);
		Assert.Equal(b.Get_VCL_Handle(), Access.VCL_GetObjectProperty(h, "Buddy"));
		GridItem buddy = Entry(a, "Buddy");
		Assert.Equal("B", buddy.GetType().GetProperty("ValueText").GetValue(buddy));
		// The converter is shared with B's Buddy, shown last; the pick goes to A's only.
		GridItem other = Entry(b, "Buddy");
		Assert.Equal("B", other.GetType().GetProperty("ValueText").GetValue(other));

		DropDown dropDown = new DropDown { Picked = "C" };
		Call(buddy, "EditValue", dropDown);
		Assert.Equal(new[] { "A", "B", "C" }, dropDown.Offered);
		Assert.Equal(c.Get_VCL_Handle(), Access.VCL_GetObjectProperty(h, "Buddy"));
		Assert.Equal(b.Get_VCL_Handle(), Access.VCL_GetObjectProperty(b.Get_VCL_Handle(), "Buddy"));


		// Lines is an owned sub-object: its editor is a dialog, whose edit modifies the component.
		changed = 0;
		Call(Entry(a, "Lines"), "EditValue", dropDown);
		Assert.True(changed > 0);
	}

	[Fact]
	public void ComponentDesignerListsAndRunsTheNativeVerbs()
	{
		Gadget a = Add("A");
		ComponentDesigner designer = (ComponentDesigner)host.GetDesigner(a);
		Assert.IsType<LocalComponentDesigner>(designer);
		// A verb for each collection and pin list; none for another sub-object (Lines).
		Assert.Equal(new[] { "Items", "Pins" }, designer.Verbs.Cast<DesignerVerb>().Select(v => v.Text));

		// Items' verb asks the designer to edit Items, and the edited value is kept.
		designer.Verbs[0].Invoke();
		Assert.Equal("edited", a.Items);
		a.Items = null;
		designer.DoDefaultAction();
		Assert.Equal("edited", a.Items);

		// A value set through a native editor is a modify notice: the component changed.
		Access.VCL_SetIntegerProperty(a.Get_VCL_Handle(), "Tag", 1);
		changed = 0;
		VclPropertyEditorProxy.GetEditor(a.Get_VCL_Handle(), "Tag").SetValueText("5");
		Assert.Equal(5, Access.VCL_GetIntegerProperty(a.Get_VCL_Handle(), "Tag"));
		Assert.True(changed > 0);
	}

	[Fact]
	public void NoEditorNoTextAndNoticesForAnotherComponent()
	{
		Gadget a = Add("A"), b = Add("B");
		Assert.Null(VclPropertyEditorProxy.GetEditor(0, "Lines"));
		Assert.Null(VclPropertyEditorProxy.GetEditor(a.Get_VCL_Handle(), "Missing"));
		Assert.Null(VclComponentEditorProxy.GetEditor(0));

		// An unnamed sub-object has no value text ("\u0007"): the grid shows the converter's own.
		GridItem lines = Entry(a, "Lines");
		Assert.Equal(a.Lines.ToString(), lines.GetType().GetProperty("ValueText").GetValue(lines));

		// A's verb opens A's editor only.
		((ComponentDesigner)host.GetDesigner(a)).Verbs[0].Invoke();
		Assert.Equal("edited", a.Items);
		Assert.Null(b.Items);

		// Once a pick for A is made, its context hears no notice of B's edit.
		EditHost edit = new EditHost { Instance = a, PropertyDescriptor = TypeDescriptor.GetProperties(a)["Buddy"] };
		edit.DropDown = control => new DropDown { Picked = "B" }.DropDownControl(control);
		new LocalPropertyEditor().EditValue(edit, edit, a.Buddy);
		Assert.Equal(b.Get_VCL_Handle(), Access.VCL_GetObjectProperty(a.Get_VCL_Handle(), "Buddy"));
		Access.VCL_SetIntegerProperty(b.Get_VCL_Handle(), "Tag", 1);
		VclPropertyEditorProxy.GetEditor(b.Get_VCL_Handle(), "Tag").SetValueText("5");
		Assert.Equal(0, edit.Changing);

		// With several components selected the instance is an array, which no native editor serves.
		EditHost both = new EditHost { Instance = new object[] { a, b }, PropertyDescriptor = edit.PropertyDescriptor };
		Assert.Equal(a.Buddy.ToString(), both.PropertyDescriptor.Converter.ConvertTo(both, null, a.Buddy, typeof(string)));
		Assert.Equal(UITypeEditorEditStyle.None, new LocalPropertyEditor().GetEditStyle(both));
	}
}
