/*
 * Checks editors as the property grid drives them: the font-style converter, the alpha colour
 * editor's drop-down and the component collection editor's dialog. EditHost plays the grid and is
 * both the context and the editor service. It answers GetService only for
 * IWindowsFormsEditorService, counts OnComponentChanging calls, and hands each drop-down or dialog
 * to the test's callback, which stands in for the user. A test must set DropDown or Dialog before
 * the editor shows that UI, since the host calls the delegate directly.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Vcl;
using Vcl.Native;
using Xunit;

// The property grid's side of an edit: the context, and the editor service that shows the
// editor's drop-down or dialog (the user's choice is the test's callback).
public class EditHost : ITypeDescriptorContext, IWindowsFormsEditorService
{
	public object Instance { get; set; }
	public PropertyDescriptor PropertyDescriptor { get; set; }
	public IContainer Container { get { return null; } }
	public Action<Control> DropDown;
	public Func<Form, DialogResult> Dialog;

	/// <summary>
	/// Counted so tests can check which edits raised a change notice; each call returns true, which
	/// lets the change go ahead.
	/// </summary>
	public int Changing;
	public bool OnComponentChanging() { Changing++; return true; }
	public void OnComponentChanged() { }
	public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
	public void CloseDropDown() { }
	public void DropDownControl(Control control) { DropDown(control); }
	public DialogResult ShowDialog(Form form) { return Dialog(form); }
}

public class Rack : Widget
{
	/// <summary>
	/// The Parts collection is made once, in the constructor, with the rack as its container.
	/// </summary>
	public Rack(IComponent root) : base(root, true) { Parts = new VclComponentCollectionBase(this, "Parts"); }
	public VclComponentCollectionBase Parts { get; private set; }
}

public class PartsEditor : VclComponentCollectionEditor
{
	public PartsEditor() : base(typeof(VclComponentCollectionBase)) { }

	// What the editor's form does when the user adds a part and closes it.
	public void AddOne(object collection)
	{
		object[] items = GetItems(collection);
		Array.Resize(ref items, items.Length + 1);
		// Adds a Part rather than the editor's default item type, so the test can read
		// Part.FormCount to see when the editor created it.
		items[items.Length - 1] = CreateInstance(typeof(Part));
		SetItems(collection, items);
	}
}

public class DesignerEditorTests
{
	[Fact]
	public void FontStylesWriteAConstructorCallThatMakesThemAgain()
	{
		TypeConverter converter = TypeDescriptor.GetConverter(typeof(FontStyles));
		InstanceDescriptor code = (InstanceDescriptor)converter.ConvertTo(new FontStyles(9), typeof(InstanceDescriptor));
		Assert.Equal(9, ((FontStyles)code.Invoke()).AsInt());
	}

	[Fact]
	public void AlphaColorEditorKeepsTheAlphaOfTheColourPicked()
	{
		EditHost host = new EditHost();
		host.DropDown = control =>
		{
			// The drop-down's first child is the colour list and its second is the alpha track
			// bar. With 128 on the bar and red picked, the result is red at alpha 128, not the
			// blue at 200 that was passed in.
			ListBox colors = (ListBox)control.Controls[0];
			((TrackBar)control.Controls[1]).Value = 128;
			colors.SelectedItem = Color.Red;
		};
		VclAlphaColorEditor editor = new VclAlphaColorEditor();
		Assert.Equal(Color.FromArgb(128, 255, 0, 0), editor.EditValue(host, host, Color.FromArgb(200, Color.Blue)));

		// Nothing picked: the colour comes back as it was.
		host.DropDown = control => { };
		Assert.Equal(Color.Blue, editor.EditValue(host, host, Color.Blue));
	}

	[Fact]
	public void ComponentCollectionEditorMakesPartsThatJoinTheNativeList()
	{
		Component root = new Component();
		new Container().Add(root, "Form14");
		Rack rack = new Rack(root);
		PartsEditor editor = new PartsEditor();
		EditHost host = new EditHost { Instance = rack, PropertyDescriptor = TypeDescriptor.GetProperties(rack)["Parts"] };
		// The dialog callback adds a part while the dialog is open, as a user would, and closes
		// with OK.
		host.Dialog = form => { editor.AddOne(rack.Parts); return DialogResult.OK; };
		editor.EditValue(host, host, rack.Parts);
		Part part = (Part)rack.Parts[0];
		// A FormCount of 1 shows the part was made while IFormCount was 1, during the edit. The
		// IFormCount of 0 afterwards shows the counter is back down.
		Assert.Equal(1, Part.FormCount);
		Assert.Equal(0, Module1.IFormCount);
		Assert.True(part.GetBelongsToComponentCollection());
		// The new part sits first in the native list behind Parts.
		Assert.Equal(part.Get_VCL_Handle(), Access.VCL_GetObjectProperty(rack.Parts.Get_Own_Handle(), "0"));
		rack.Dispose();
	}
}
