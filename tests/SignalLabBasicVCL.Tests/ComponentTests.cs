/*
 * Tests the component layer against the engine: Widget opens a native TWidget either when built or
 * at the end of initialisation, and Root gives a component a named site in a container; the facts
 * check property round trips, the shared root owner, destruction, pen, font and brush values held
 * before opening, state across BeginInit/EndInit and binary data, and the string list.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Vcl;
using Vcl.Native;
using Xunit;

// A component class as the library's callers write them: its sub-properties are parked while
// it has no native object.
public class Widget : VclComponent
{
	public VclFont Font;
	public VclPen Pen;

	/// <summary>
	/// The native object, when asked for, opens before Font and Pen are made; otherwise they hold
	/// their values until EndInit opens it.
	/// </summary>
	public Widget(IComponent root, bool open) : base(root)
	{
		if (open)
			MakeVCLInstance(false);
		Font = new VclFont(this, "Font");
		Pen = new VclPen(this, "Pen");
	}

	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TWidget", false, true); }
	public override bool Get_Has_Storage() { return GetInUpdate(); }
	public VclBinaryData Data { get { return InternalData; } set { InternalData = value; } }
	/// <summary>
	/// The getter hands out fBinaryData while the setter stores the record's Data into
	/// m_BinStorage; the test checks that Data assigned before EndInit is restored.
	/// </summary>
	protected override VclBinaryData InternalData { get { return fBinaryData; } set { m_BinStorage = value.Data; } }
}

public class ComponentTests
{
	static Component Root(string name)
	{
		// Adding to a Container gives the root a Site carrying the name that the root owner later
		// reports.
		Component root = new Component();
		new Container().Add(root, name);
		return root;
	}

	[Fact]
	public void ComponentOpensOnItsRootAndPropertiesReadBack()
	{
		Component root = Root("Form1");
		Widget w = new Widget(root, true), other = new Widget(root, true);
		int h = w.Get_VCL_Handle();
		Access.VCL_SetIntegerProperty(h, "Tag", -5);
		// 0xFFFFFFF0 lies above the int range, so this checks the cardinal path keeps it unsigned.
		Access.VCL_SetCardinalProperty(h, "Mask", 0xFFFFFFF0u);
		Access.VCL_SetStringProperty(h, "Caption", "abc");
		Access.VCL_SetObjectProperty(h, "Buddy", other.Get_VCL_Handle());
		Assert.Equal(-5, Access.VCL_GetIntegerProperty(h, "Tag"));
		Assert.Equal(0xFFFFFFF0u, Access.VCL_GetCardinalProperty(h, "Mask"));
		Assert.Equal("abc", Access.VCL_GetStringProperty(h, "Caption"));
		Assert.Equal(other.Get_VCL_Handle(), Access.VCL_GetObjectProperty(h, "Buddy"));

		// Both share one root owner, named after the root, which goes with the last of them.
		int rootOwner = Module1.VCL_GetRootOwnerHandle(h);
		w.RefreshRootName();
		Assert.Equal(rootOwner, Module1.VCL_GetRootOwnerHandle(other.Get_VCL_Handle()));
		Assert.Equal("Form1", Access.VCL_GetStringProperty(rootOwner, "Name"));
		w.Dispose();
		// After Dispose the test expects VCL_Delete on the old handle to return 0, while the root
		// owner keeps its name until other goes too.
		Assert.Equal(0, Module1.VCL_Delete(h));
		Assert.Equal("Form1", Access.VCL_GetStringProperty(rootOwner, "Name"));
		other.Dispose();
		Assert.Equal(0, Module1.VCL_Delete(rootOwner));
	}

	[Fact]
	public void IntDestroyLeavesNothingForDisposeToDeleteAgain()
	{
		Component root = Root("Form2");
		Widget a = new Widget(root, true);
		a.IntDestroy();
		Assert.Equal(0, a.Get_VCL_Handle());
		// b opens after a's native object is gone; a's later Dispose must leave b untouched, which
		// its unchanged Tag of 9 shows.
		Widget b = new Widget(root, true);
		Access.VCL_SetIntegerProperty(b.Get_VCL_Handle(), "Tag", 9);
		a.Dispose();
		Assert.Equal(9, Access.VCL_GetIntegerProperty(b.Get_VCL_Handle(), "Tag"));
		b.Dispose();
	}

	[Fact]
	public void FontPenAndBrushKeepValuesUntilTheNativeObjectOpens()
	{
		Widget w = new Widget(Root("Form3"), false);
		VclPen pen = new VclPen(Color.Red, PenMode.Xor, PenStyle.Dash, 3);
		w.Pen.Dispose();
		// The pen is copied from a standalone pen while w has no native object, so Width 3 is read
		// from the held value while the handle is still 0.
		w.Pen = new VclPen(w, "Pen", pen);
		w.Font.Name = "Arial";
		Assert.Equal(0, w.Get_VCL_Handle());
		Assert.Equal(3, w.Pen.Width);
		w.BeginInit();
		// Ending initialisation opens the native object and carries the held pen and font values
		// into it.
		w.EndInit();
		int h = w.Get_VCL_Handle();
		Assert.Equal(3, Access.VCL_GetIntegerProperty(h, "Pen.Width"));
		Assert.Equal(Color.Red.ToArgb(), w.Pen.Color.ToArgb());
		Assert.Equal(PenMode.Xor, w.Pen.Mode);
		Assert.Equal(PenStyle.Dash, w.Pen.Style);
		Assert.Equal("Arial", w.Font.Name);

		// Once open, values go straight to the native object.
		w.Font.Size = 14;
		FontStyles styles = w.Font.Style;
		// Style hands back an object whose Bold setter reaches the native font, so Bold reads back
		// true without assigning Style again.
		styles.Bold = true;
		VclBrush brush = new VclBrush(w, "Brush");
		brush.Style = BrushStyle.Cross;
		Assert.Equal(14, Access.VCL_GetIntegerProperty(h, "Font.Size"));
		Assert.True(w.Font.Style.Bold);
		Assert.False(w.Font.Style.Italic);
		Assert.Equal((int)BrushStyle.Cross, Access.VCL_GetIntegerProperty(h, "Brush.Style"));
		Assert.Equal(14, w.Font.GetFont().SizeInPoints);

		// A copy of an open font keeps its height as it is.
		w.Font.Height = -16;
		Widget other = new Widget(Root("Form3"), true);
		Assert.Equal(-16, new VclFont(other, "Font", w.Font).Height);
		w.Dispose();
		other.Dispose();
	}

	[Fact]
	public void StateSurvivesNestedInitAndBinaryData()
	{
		Component root = Root("Form4");
		Widget w = new Widget(root, true);
		Access.VCL_SetStringProperty(w.Get_VCL_Handle(), "Caption", "kept");
		w.Font.Size = 11;
		w.BeginInit();
		w.BeginInit();
		w.Font.Height = -15;
		w.EndInit();
		// The inner EndInit leaves the object closed; only the outermost one reopens it, with
		// Caption, size and height kept.
		Assert.Equal(0, w.Get_VCL_Handle());
		w.EndInit();
		Assert.Equal("kept", Access.VCL_GetStringProperty(w.Get_VCL_Handle(), "Caption"));
		Assert.Equal(11, w.Font.Size);
		Assert.Equal(-15, Access.VCL_GetIntegerProperty(w.Get_VCL_Handle(), "Font.Height"));

		BinaryFormatter formatter = new BinaryFormatter();
		MemoryStream stream = new MemoryStream();
		// Data makes a BinaryFormatter round trip, and copy opens from it at its EndInit with the
		// same caption and font.
		formatter.Serialize(stream, w.Data);
		stream.Position = 0;
		Widget copy = new Widget(root, false);
		copy.BeginInit();
		copy.Data = (VclBinaryData)formatter.Deserialize(stream);
		copy.EndInit();
		Assert.Equal("kept", Access.VCL_GetStringProperty(copy.Get_VCL_Handle(), "Caption"));
		Assert.Equal(11, copy.Font.Size);
		Assert.Equal(-15, copy.Font.Height);
		w.Dispose();
		copy.Dispose();
	}

	[Fact]
	public void StringsAddDeleteClearAndDispose()
	{
		Strings list = new Strings();
		// Add returns the new item's index, counting from 0.
		Assert.Equal(0, list.Add("one"));
		Assert.Equal(1, list.Add("two"));
		list[0] = "first";
		Assert.Equal(2, list.Count);
		Assert.Equal("first", list[0]);
		list.Delete(0);
		Assert.Equal("two", list[0]);
		list.Clear();
		Assert.Equal(0, list.Count);
		int handle = list.Get_VCL_Handle();
		list.Dispose();
		Assert.Equal(0, Module1.VCL_Delete(handle));

		// A second Dispose deletes nothing: the list given that number next keeps its item.
		Strings next = new Strings();
		next.Add("keep me");
		list.Dispose();
		Assert.Equal(1, next.Count);
		next.Dispose();
	}
}
