/*
 * Drives the pin and pin-list property editors through a DesignSurface rather than a shown
 * property grid. Surface hosts a Sheet root, and the Box and Mixer components join its container.
 * Row stands in for one grid row: it reads text through the property's converter and writes by
 * calling ConvertFrom, so each change must be applied by the converter itself. EditorService hands
 * the drop-down control to a test callback and records dialogs instead of showing them. Click
 * raises a control's Click event through the protected OnClick.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using OpenWire;
using OpenWire.Proxy;
using SignalLabBasicVCL;
using Xunit;

// The property grid's part: a row's context, whose changes go to the host's change service.
class Row : ITypeDescriptorContext
{
	public IComponent Component;
	public PropertyDescriptor Property;
	/// <summary>
	/// The component must be sited, because Container, GetService and both change notices all go
	/// through Component.Site.
	/// </summary>
	public Row(IComponent component, string name) { Component = component; Property = TypeDescriptor.GetProperties(component)[name]; }
	public IContainer Container { get { return Component.Site.Container; } }
	public object Instance { get { return Component; } }
	public PropertyDescriptor PropertyDescriptor { get { return Property; } }
	public object GetService(Type type) { return Component.Site.GetService(type); }
	public bool OnComponentChanging() { ((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanging(Component, Property); return true; }
	public void OnComponentChanged() { ((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanged(Component, Property, null, null); }
	public string Text { get { return Property.Converter.ConvertToString(this, Property.GetValue(Component)); } }
	/// <summary>
	/// The converted value is thrown away, so typing has an effect only through what ConvertFrom
	/// does to the component.
	/// </summary>
	public void Type(string text) { Property.Converter.ConvertFrom(this, null, text); }
}

// The editor service's part: the drop-down and the dialogs go to the test.
class EditorService : IWindowsFormsEditorService, IServiceProvider
{
	public Action<Control> OnDropDown;
	public Form Shown;
	/// <summary>
	/// The callback runs synchronously, so the test inspects and clicks the drop-down before
	/// EditValue returns. OnDropDown must be set before any edit that drops a control down.
	/// </summary>
	public void DropDownControl(Control control) { OnDropDown(control); }
	public void CloseDropDown() { }
	/// <summary>
	/// Records the form and returns Cancel at once, so an edit that opens a dialog never blocks.
	/// </summary>
	public DialogResult ShowDialog(Form form) { Shown = form; return DialogResult.Cancel; }
	/// <summary>
	/// Only the editor service itself is offered; any other request gets null.
	/// </summary>
	public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
}

// A plain root for the design surface.
[Designer(typeof(SheetDesigner), typeof(IRootDesigner))]
public class Sheet : Component { }

/// <summary>
/// Lets DesignSurface accept Sheet as its root. The surface is only used for its services here, so
/// GetView returns null.
/// </summary>
public class SheetDesigner : ComponentDesigner, IRootDesigner
{
	public ViewTechnology[] SupportedTechnologies { get { return new[] { ViewTechnology.Default }; } }
	public object GetView(ViewTechnology technology) { return null; }
}

public class PinDesignTests
{
	static IComponent Surface()
	{
		// The DesignSurface is not kept. Later code reaches the host's container and services
		// through the root's site.
		IDesignerHost host = (IDesignerHost)new DesignSurface(typeof(Sheet)).GetService(typeof(IDesignerHost));
		host.RootComponent.Site.Name = "Form1";
		return host.RootComponent;
	}

	static void Click(Control control)
	{
		// OnClick is protected, so reflection is used to raise Click on a control that is never
		// shown.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
	}

	static T Field<T>(object form, string name)
	{
		// Reads a non-public instance field of the form by its declared name.
		return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	[Fact]
	public void PropertyGridShowsAndEditsPinsAndPinLists()
	{
		IComponent root = Surface();
		Box a = new Box(root, "A"), b = new Box(root, "B");
		Mixer m = new Mixer(root, "M");
		Row sink = new Row(b, "In");
		Assert.Equal("(Disconnected)", sink.Text);
		sink.Type("A.Out");
		Assert.Equal("A.Out", sink.Text);
		// An unknown pin name leaves the existing connection as it was.
		sink.Type("No.Such");
		Assert.True(b.In.IsConnectedTo(a.Out));
		sink.Type("(Disconnected)");
		Assert.False(b.In.IsConnected());
		a.Out.Connect(b.In);
		a.Out.Connect(b.Multi);
		// A source's text counts its sinks, which here are B.In and B.Multi.
		Assert.Equal("2 Connection(s)", new Row(a, "Out").Text);

		// The list row expands to one row per pin and has the grid rebuilt when its count changes.
		Row inputs = new Row(m, "Inputs");
		inputs.Type("2");
		PropertyGrid grid = new PropertyGrid();
		grid.SelectedObject = m;
		// The Inputs row is looked up among the siblings of the grid's selected row.
		GridItem item = grid.SelectedGridItem.Parent.GridItems["Inputs"];
		item.Expanded = true;
		Assert.Equal(new[] { "0", "1" }, item.GridItems.Cast<GridItem>().Select(g => g.Label));
		Assert.Equal("2", inputs.Text);
		grid.SelectedObject = null;
		grid.Dispose();
		// The converter is asked for the list's sub-properties with no grid attached. After the
		// count is then set to 3, the selection service's primary selection is expected to be a
		// VclRefreshDesignerComponent.
		inputs.Property.Converter.GetProperties(inputs, m.Inputs, null);
		inputs.Type("3");
		Assert.Equal(3, ((PinList)m.Inputs).Count);
		ISelectionService selection = (ISelectionService)inputs.GetService(typeof(ISelectionService));
		Assert.IsType<VclRefreshDesignerComponent>(selection.PrimarySelection);
		a.Dispose(); b.Dispose(); m.Dispose();
	}

	[Fact]
	public void SinkPinDropDownConnectsDisconnectsAndOpensTheEditor()
	{
		IComponent root = Surface();
		Box a = new Box(root, "A"), b = new Box(root, "B"), closed = new Box(root, "Z", false);
		Row row = new Row(b, "In");
		UITypeEditor editor = (UITypeEditor)row.Property.GetEditor(typeof(UITypeEditor));
		EditorService service = new EditorService();
		// Counts ComponentChanged notices so the test can check that each edit raises exactly one.
		int changes = 0;
		((IComponentChangeService)row.GetService(typeof(IComponentChangeService))).ComponentChanged += (sender, e) => changes++;
		string[] items = null;
		service.OnDropDown = control =>
		{
			ListBox list = control.Controls.OfType<ListBox>().Single();
			items = list.Items.Cast<string>().ToArray();
			// Picking A.Out and clicking the list commits the choice. The asserts below expect
			// B.In to be wired to A.Out with one change notice.
			list.SelectedItem = "A.Out";
			Click(list);
		};
		editor.EditValue(row, service, b.In);
		// The drop-down offers only source pins of components that have a native object: B.Out is
		// listed, while B.In and the closed Z.Out are not.
		Assert.Contains("B.Out", items);
		Assert.DoesNotContain("B.In", items);
		Assert.DoesNotContain("Z.Out", items);
		Assert.True(b.In.IsConnectedTo(a.Out));
		Assert.Equal(1, changes);
		service.OnDropDown = control => Click(control.Controls.OfType<LinkLabel>().Single(l => l.Text == "(Disconnect)"));
		editor.EditValue(row, service, b.In);
		Assert.False(b.In.IsConnected());
		Assert.Equal(2, changes);
		// Edit... opens the pin editor form as a dialog, which EditorService records and cancels.
		service.OnDropDown = control => Click(control.Controls.OfType<LinkLabel>().Single(l => l.Text == "Edit..."));
		editor.EditValue(row, service, b.In);
		Assert.IsType<VCLOWPinEditorForm>(service.Shown);
		a.Dispose(); b.Dispose(); closed.Dispose();
	}

	[Fact]
	public void PinEditorAppliesTheCheckedPins()
	{
		IComponent root = Surface();
		Box a = new Box(root, "A"), b = new Box(root, "B"), c = new Box(root, "C"), closed = new Box(root, "Z", false);
		a.Out.Connect(b.In);
		// The list leaves out the edited pin itself and the pins of the closed component. It
		// checks the pins already wired to A.Out.
		VCLOWPinEditorForm form = new VCLOWPinEditorForm(a, a.Out, false, false);
		string[] items = form.pinList.Items.Cast<string>().ToArray();
		Assert.DoesNotContain("A.Out", items);
		Assert.DoesNotContain("Z.In", items);
		Assert.True(form.pinList.GetItemChecked(Array.IndexOf(items, "B.In")));
		Assert.False(form.pinList.GetItemChecked(Array.IndexOf(items, "C.In")));
		form.pinList.SetItemChecked(Array.IndexOf(items, "B.In"), false);
		form.pinList.SetItemChecked(Array.IndexOf(items, "C.In"), true);
		// Button.PerformClick does nothing unless the button can be selected, and that needs the
		// form to be shown.
		form.Show();
		// OK applies the difference between the checks and the present wiring, so B.In is dropped
		// and C.In is connected.
		form.okButton.PerformClick();
		Assert.Equal(DialogResult.OK, form.DialogResult);
		Assert.False(a.Out.IsConnectedTo(b.In));
		Assert.True(a.Out.IsConnectedTo(c.In));
		form.Dispose(); a.Dispose(); b.Dispose(); c.Dispose(); closed.Dispose();
	}

	[Fact]
	public void PinListEditorShowsRowsChangesTheCountAndEditsAPin()
	{
		IComponent root = Surface();
		Box a = new Box(root, "A");
		Mixer m = new Mixer(root, "M");
		m.Inputs.Count = 2;
		a.Out.Connect(m.Inputs[0]);
		// A form built with false as its second argument keeps the count box disabled.
		Assert.False(Field<NumericUpDown>(new VCLOWPinListEditorForm(m.Inputs, false), "countUpDown").Enabled);
		VCLOWPinListEditorForm form = new VCLOWPinListEditorForm(m.Inputs, true);
		ListView rows = Field<ListView>(form, "listView");
		// Each row pairs a pin's full name with its source's full name, or with (Disconnected).
		Assert.Equal(new[] { "M.Inputs.0", "A.Out", "M.Inputs.1", "(Disconnected)" }, rows.Items.Cast<ListViewItem>().SelectMany(r => new[] { r.Text, r.SubItems[1].Text }));
		// The rows follow the count box at once, here up to 101. Setting the box back to 2 also
		// sets the pin list's own count.
		Field<NumericUpDown>(form, "countUpDown").Value = 101;
		Assert.Equal(101, rows.Items.Count);
		Field<NumericUpDown>(form, "countUpDown").Value = 2;
		Assert.Equal(2, ((PinList)m.Inputs).Count);

		form.Show();
		// Focusing row 1 and clicking the list picks Inputs.1, the pin the later asserts find
		// edited.
		rows.Items[1].Focused = true;
		Click(rows);
		// The timer is started before the edit button is pressed. It polls every 50 ms for an open
		// pin editor, checks A.Out in it and presses OK. The assertions right after PerformClick
		// count on this happening before that call returns.
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (sender, e) =>
		{
			VCLOWPinEditorForm editor = Application.OpenForms.OfType<VCLOWPinEditorForm>().FirstOrDefault();
			if (editor == null)
				return;
			timer.Stop();
			editor.pinList.SetItemChecked(editor.pinList.Items.IndexOf("A.Out"), true);
			editor.okButton.PerformClick();
		};
		timer.Start();
		Field<Button>(form, "editButton").PerformClick();
		Assert.True(m.Inputs[1].IsConnectedTo(a.Out));
		// The row's source column is refreshed after the edit.
		Assert.Equal("A.Out", rows.Items[1].SubItems[1].Text);
		form.Dispose(); a.Dispose(); m.Dispose();
	}
}
